using UnityEngine;

[System.Serializable]
public class Boat_trigger_4 : MonoBehaviour
{
    public GameObject coll;     // kolize se spravnou lodi
    public GameObject boat2;
    public GameObject boat_chopper;
    public static bool splneno = false; // kolize s tou lodi, mlize se s ni manipulovat
    public static bool inTrigger = false;

    public void Start()
    {
        boat_chopper.active = false;
        boat2.active = false;
        splneno = false;
        inTrigger = false;
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == coll)
        {
            splneno = true;
            sandEffect.bez_nakladu = true;
            if (target_waypoint.missionNr == 20)
            {
                target_waypoint.waypoint4_reached = true;
                target_waypoint.waypoint_nr = (5);
            }
                

            boat2.active = false;
            boat_chopper.active = true;

            Complete_mission_20.hooked = false;

            Destroy(this.gameObject);     // zniceni triggeru, at muzu pouzit i jiný další trigger v missionApplication
           

        }


    }
}
