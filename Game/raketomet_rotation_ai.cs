/*
 * Turns a launcher toward its target and launches a rocket while rocket_radius.inRadius is set and
 * the helicopter has not crashed. The target is written into the shared
 * raketomet_rotation.rocket_target, and the shared fired flag limits launching to one rocket until
 * it is cleared.
 */
using UnityEngine;

public class raketomet_rotation_ai : MonoBehaviour
{

    public Transform target;

    public float damp = 1;

    public Transform rocketPrefab;
    public int savedTime;

    public int curtarget;

    public void Update()
    {

        Quaternion rotation = new Quaternion();

        if (rocket_radius.inRadius && helicopter_script.crashedHelicopter == false)
        {

            if (target)
                raketomet_rotation.rocket_target = target.transform;

            if (raketomet_rotation.rocket_target)
            {

                rotation = Quaternion.LookRotation(raketomet_rotation.rocket_target.position - this.transform.position);

                // Interpolates by deltaTime times damp, so with damp 1 at 60 fps it covers about
                // 1.7 percent of the remaining angle per frame.
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, Time.deltaTime * damp);

                Shoot();
            }

        }
    }

    public void Shoot()
    {

        if (raketomet_rotation.fired == false) { 
			// The rocket starts at the child named "spawnPoint" with no rotation, whatever way the
			// launcher faces.
			Transform rocket = (Transform)Instantiate( rocketPrefab, this.transform.Find( "spawnPoint").transform.position, Quaternion.identity );
            raketomet_rotation.fired = true;
        }
    }
}
