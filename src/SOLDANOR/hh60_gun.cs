/*
 * Fires the helicopter gun while GUI_gun_UH60.shooting is set. It spawns a bullet and a muzzle
 * effect at most once per 0.07 s and takes two rounds per shot from a shared 2500-round counter.
 * Each frame it first shows all child objects in FLIR view and hides them otherwise. In FLIR the
 * bullet spawns at spawnPoint_L with the Flir_camera's rotation and is pushed along this object's
 * forward. Outside FLIR it spawns at spawnPointOutFlir and is pushed along that point's forward.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class hh60_gun : MonoBehaviour
    {


        public Transform bulletPrefab;
        public Transform machine_gun_effect;

        public float fireRate = 0.1f;

        public int savedTime;
        /// <summary>
        /// Static, so all instances and other scripts share one count, and each Awake resets it to
        /// 2500.
        /// </summary>
        public static int bullet_amount;
        private float nextFire;

        public GameObject minigun;
        private float weapon_Fire_Timer;
        public Transform parentTransform;
        private float weapon_Fire_Delay = 0.07f;

        public void Awake()
        {
            bullet_amount = 2500;
            minigun = GameObject.Find("Flir_camera");
            parentTransform = gameObject.transform;
        }

        public void Update()
        {
            if (Flir_script.inFlir == true)
            {


                for (int i = 0; i < parentTransform.childCount; i++)
                {
                    parentTransform.GetChild(i).gameObject.SetActive(true);

                }
            }
            else
            {

                for (int i = 0; i < parentTransform.childCount; i++)
                {
                    parentTransform.GetChild(i).gameObject.SetActive(false);

                }
            }
            // The timer gains Time.deltaTime every frame and resets on each shot. At 60 fps, about
            // 0.0167 s per frame, reaching 0.07 s takes 5 frames, which gives about 12 shots and
            // 24 rounds a second.
            if (GUI_gun_UH60.shooting && weapon_Fire_Timer >= weapon_Fire_Delay && bullet_amount > 0)
            {

                Transform shot_bullet = null;

                if (Flir_script.inFlir == true)
                {
                    shot_bullet = Instantiate(bulletPrefab, GameObject.Find("spawnPoint_L").transform.position, minigun.transform.rotation);

                    // The push here is 1500 along this object's forward; outside FLIR it is 1000
                    // along the spawn point's forward.
                    shot_bullet.GetComponent<Rigidbody>().AddForce(transform.forward * 1500);
                    Instantiate(machine_gun_effect, GameObject.Find("spawnPoint_L").transform.position, GameObject.Find("spawnPoint_L").transform.rotation);
                }
                else
                {
                    shot_bullet = Instantiate(bulletPrefab, GameObject.Find("spawnPointOutFlir").transform.position, GameObject.Find("spawnPointOutFlir").transform.rotation);
                    shot_bullet.GetComponent<Rigidbody>().AddForce(GameObject.Find("spawnPointOutFlir").transform.forward * 1000);
                    Instantiate(machine_gun_effect, GameObject.Find("spawnPointOutFlir").transform.position, GameObject.Find("spawnPointOutFlir").transform.rotation);
                }



                weapon_Fire_Timer = 0f;
                GetComponent<AudioSource>().Play();
                // At two rounds per shot, the 2500-round start allows 1250 shots before the count
                // reaches 0 and firing stops.
                bullet_amount = bullet_amount - 2;
                weapon_Fire_Timer = 0f;
            }
            weapon_Fire_Timer += Time.deltaTime;
        }


    }
}
