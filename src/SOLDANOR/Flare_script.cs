/*
 * Launches flares in pairs from a spawn point found by name. FlareStart spawns one right and one
 * left prefab and takes 2 from a static count that all instances share. Launching stops once the
 * helicopter has crashed or the count reaches 0, which happens after 30 calls from the starting
 * 60.
 */
using UnityEngine;
namespace SOLDANOR
{
    public class Flare_script : MonoBehaviour
    {
        public GameObject flare_prefab_right;
        public GameObject flare_prefab_left;
        public GameObject spawnPoint;

        public static bool flare_launch;
        public static int flare_number = 60;

		public void Start()
        {
            flare_number = 60;
        }
		
public void Awake() {
spawnPoint = GameObject.Find("rotor_down");
// Falls back to an object named Collider when rotor_down is absent; Awake replaces any spawn point
// set in the inspector.
if (spawnPoint == null) { spawnPoint = GameObject.Find("Collider"); }
		}
		
public void FlareStart()
        {
if(helicopter_script.crashedHelicopter == false)
{
            if (flare_number > 0)
            {
                flare_launch = true;

                if (flare_launch == true)
                {
                    Instantiate(flare_prefab_right, spawnPoint.transform.position, spawnPoint.transform.rotation);
                    Instantiate(flare_prefab_left, spawnPoint.transform.position, spawnPoint.transform.rotation);
                    flare_number -= 2;
                    flare_launch = false;
                }
            }
}
        }

    }
}
