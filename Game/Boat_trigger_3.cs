using UnityEngine;

[System.Serializable]
public class Boat_trigger_3 : MonoBehaviour
{
    public GameObject coll;     // kolize se spravnou lodi
    public GameObject boat1;
    public GameObject boat_chopper;
    public static bool splneno = false; // kolize s tou lodi, mlize se s ni manipulovat


    public void Start()
    {
        boat_chopper.active = false;
        boat1.active = true;
        splneno = false;
        sandEffect.bez_nakladu = true;
    }


    public void OnTriggerEnter(Collider other)
    {
        if (Complete_mission_20.hooked == false)
        {
            if (other.gameObject == coll)
            {
                splneno = true;

                sandEffect.bez_nakladu = false;
                if (target_waypoint.missionNr == 20)
                {
                    target_waypoint.waypoint3_reached = true;
                    target_waypoint.waypoint_nr = (4);
                }

                boat1.active = false;
                boat_chopper.active = true;

                Complete_mission_20.hooked = true;

                Destroy(this.gameObject);     // zniceni triggeru, at muzu pouzit i jiný další trigger v missionApplication

            }
        }
            


    }
}
