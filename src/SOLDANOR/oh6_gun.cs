using UnityEngine;

namespace SOLDANOR {
/// <summary>
/// Fires a pair of bullets from left and right spawn points while GUI_gun.shooting is set and
/// ammunition remains, at most once per weapon_Fire_Delay seconds. Each shot clones the bullet
/// prefab twice, pushes the clones with physics forces, spawns muzzle flashes at outer or cockpit
/// points depending on Flir_script.inCockpit, plays the gun sound and takes one from the static
/// bullet_amount. A timer grows by deltaTime every frame and is cleared by each shot.
/// </summary>
public class oh6_gun : MonoBehaviour {
    public float fireRate = 0.1f;

    /// <summary>
    /// Minimum time between shots. At 60 frames per second the timer passes 0.07 after five frames,
    /// about 0.083 s, so a pair fires every fifth frame, about 12 pairs a second.
    /// </summary>
    private float weapon_Fire_Delay = 0.07f;

    private float weapon_Fire_Timer;

    public Transform bulletPrefab;

    //Transform of muzzle flash effect prefab
    public Transform machine_gun_effect;


    float nextFire;

    public int savedTime;

    //Transform of bullet's clone
    Transform bulletL;
    Transform bulletR;



    // spawnPoint
    public GameObject rocket_spawnPointL;
    public GameObject rocket_spawnPointR;

    public GameObject rocket_spawnPointL_Cockpit;
    public GameObject rocket_spawnPointR_Cockpit;

    //Sounds
    public AudioSource gunSound;

    /// <summary>
    /// Static and reset to 2000 in Awake. It drops by one per pair, so 2000 pairs, or 4000 bullets,
    /// can be fired.
    /// </summary>
    public static int bullet_amount;


    // Use this for initialization
    void Start()
    {

        // If no sound is assigned in the inspector, Start uses the AudioSource on the object named
        // "body".
        if (!gunSound)
        {
            gunSound = GameObject.Find("body").GetComponent<AudioSource>();
        }
    }



    void Awake()
    {
        bullet_amount = 2000;
    }
    // Update is called once per frame
    void Update()
    {

        // The timer keeps growing while not shooting, so the first pair after a new press fires at
        // once.
        if (GUI_gun.shooting && weapon_Fire_Timer >= weapon_Fire_Delay && (bullet_amount > 0))
        {

            bulletL = Instantiate(bulletPrefab, rocket_spawnPointL.transform.position, rocket_spawnPointL.transform.rotation);
            bulletR = Instantiate(bulletPrefab, rocket_spawnPointR.transform.position, rocket_spawnPointR.transform.rotation);
            // Add force to the cloned object in the object's front axis
            bulletL.GetComponent<Rigidbody>().AddForce(transform.forward * 1500);
            // Both forces act along this object's forward axis, not the spawn points' axes; the
            // right bullet gets 2000 against 1500 for the left.
            bulletR.GetComponent<Rigidbody>().AddForce(transform.forward * 2000);

            //Create flash effect alongside the bullet
            if (Flir_script.inCockpit == false)
            {
                Instantiate(machine_gun_effect, rocket_spawnPointL.transform.position, rocket_spawnPointL.transform.rotation);
                Instantiate(machine_gun_effect, rocket_spawnPointR.transform.position, rocket_spawnPointR.transform.rotation);
            }
            else
            {
                Instantiate(machine_gun_effect, rocket_spawnPointL_Cockpit.transform.position, rocket_spawnPointL_Cockpit.transform.rotation);
                Instantiate(machine_gun_effect, rocket_spawnPointR_Cockpit.transform.position, rocket_spawnPointR_Cockpit.transform.rotation);
            }



            weapon_Fire_Timer = 0.0f;

            if (gunSound != null)
            {

                // Play restarts the clip on every shot.
                gunSound.Play();
            }

            bullet_amount--;
            weapon_Fire_Timer = 0.0f; //reset delay timer
        }

        // Added after the check, so the time of the firing frame counts toward the next delay.
        weapon_Fire_Timer += Time.deltaTime; //increment delay timer
    }
}
}
