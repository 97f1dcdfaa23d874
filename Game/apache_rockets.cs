/*
 * Fires a left and a right rocket together whenever GUI_rockets.shooting is set, the fire delay
 * has passed and rockets remain, then clears the flag. The count is static and is set in Awake
 * from the PlayerPrefs vehicle string, with default_amount keeping the starting load.
 */
using UnityEngine;

[System.Serializable]
public class apache_rockets : MonoBehaviour
{
    public float fireRate = 0.1f;
    private float nextFire = 0.0f;

    public Transform bulletPrefab;
    public float weapon_Fire_Delay = 1f;

    private float weapon_Fire_Timer;
    private Transform bulletL;
    private Transform bulletR;

    public GameObject rocket_spawnPointL;
    public GameObject rocket_spawnPointR;

    public int savedTime;
    [System.NonSerialized]
    public static int bullet_amount;

    [System.NonSerialized]
    public static int default_amount;

    public virtual void Awake()
    {
        // Any other or missing vehicle string falls back to 38, the same as apache.
        if(PlayerPrefs.GetString("vehicle") == "apache") bullet_amount = 38; 
        else if(PlayerPrefs.GetString("vehicle") == "mi24") bullet_amount = 80;
        else if(PlayerPrefs.GetString("vehicle") == "kiowa") bullet_amount = 7;
        else if(PlayerPrefs.GetString("vehicle") == "tiger") bullet_amount = 24;
        else bullet_amount = 38;  

        default_amount = bullet_amount;     
    }

    public virtual void Update()
    {
        if (GUI_rockets.shooting == true && !(weapon_Fire_Timer < weapon_Fire_Delay) && bullet_amount > 0)
        {
                bulletL = (Transform)Instantiate(bulletPrefab, rocket_spawnPointL.transform.position, rocket_spawnPointL.transform.rotation);
                bulletR = (Transform)Instantiate(bulletPrefab, rocket_spawnPointR.transform.position, rocket_spawnPointR.transform.rotation);
 
                bulletL.rigidbody.AddForce(transform.forward * 7000);
                // The right rocket is pushed harder, 7900 against 7000, with both pushes along
                // this object's forward.
                bulletR.rigidbody.AddForce(transform.forward * 7900);

                weapon_Fire_Timer = 0;
                // One count is spent per salvo, so apache's 38 gives 38 pairs.
                bullet_amount--;

            weapon_Fire_Timer = 0;
            GUI_rockets.shooting = false;
            
        }

        weapon_Fire_Timer += Time.deltaTime;
    }
}
