/*
 * Computes dashboard gauge values each frame and publishes them through statics. A downward
 * raycast from just below the player gives the ground distance behind vyskaInt. Rigidbody speed
 * gives rychlostInt, and rotor velocity gives rpmInt in the sim level. Fuel's timer and quantity
 * give the ratio fYz, which Fuel also reads. When that ratio hits 20 or 10, the bingo prefab is
 * spawned once.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Dashboard_Gauges_Script : MonoBehaviour
    {
        public GUISkin myGUIskin;
        public GUISkin cockpitSkin;
        public GUISkin cockpitSkinRED;
        public GUISkin flirSkin;
        public static bool Airshow = false;

        public float rpmFloat = 0f;
        public static int rpmInt = 0;
        public GameObject player_gameobject;
        public GameObject kulomet;
        public GameObject bingo_prefab;
        public static bool bingo;
        public LayerMask myLayerMask;


        private float helicopter_throttle = 0.0f;
        public bool gaugesOn;
        public GameObject gaugesPrefab;

        public static RaycastHit groundHit = new RaycastHit();
        public float fX = 0.0f;
        public float fXz;
        public float fY = 0.0f;
        public static float fYz = 0.0f;

        public static int vyskaInt = 0;
        public static int rychlostInt = 0;
        public bool retina;

        public void Start()
        {
			QualitySettings.antiAliasing = 0;

			// Screens wider than 2000 pixels set retina; antialiasing is switched off first.
			if (Screen.width > 2000)
			{
				retina = true;
			} 
			else 
			{
				retina = false;
			}
        }

        public void Awake()
        {
            gaugesOn = true;
            useGUILayout = false;
            bingo = false;
            // All bits are set except layers 29 and 2, so the ground raycast passes through
            // objects on those layers.
            myLayerMask = ~((1 << 29) | (1 << 2));

            if (GUI_rotor.simLevel == true)
            {
                helicopter_throttle = helicopter_script.rotor_Velocity;
            }
        }

        public void Update()
        {
            Physics.Raycast(player_gameobject.transform.position - Vector3.up, -Vector3.up, out groundHit, Mathf.Infinity, myLayerMask);


            fY = Fuel.timerGui;
            fX = Fuel.Fuel_quantity / 100f;
            fXz = 1f;
            // fXz is 1, so fYz is timerGui divided by one hundredth of Fuel_quantity: with
            // Fuel_quantity 200000 and timerGui 40000, fYz is 40000 / 2000 = 20.
            fYz = fY * fXz / fX;
            // Only an exact match spawns the prefab, and the bingo latch, cleared in Awake, limits
            // it to one spawn.
            if (fYz == 20f || fYz == 10f)
            {
                if (!bingo)
                {
                    Instantiate(bingo_prefab);
                    bingo = true;
                }
            }
            useGUILayout = false;
            if (GUI_rotor.simLevel == true)
            {
                helicopter_throttle = helicopter_script.rotor_Velocity;
                rpmFloat = helicopter_script.rotor_Velocity * 100f;
                rpmInt = Mathf.RoundToInt(rpmFloat);
            }
            if (!helicopter_script.crashedHelicopter
                && !Pause_script.pauseValue
                && !helicopter_script.crashedHelicopter
                && !GUI_GameOver.gameOver
                && !Flir_script.inFlir
                && Flir_script.inThird)
            {
                fY = Fuel.timerGui;
                fX = Fuel.Fuel_quantity / 100f;
                fXz = 1f;
                fYz = fY * fXz / fX;
            }

            vyskaInt = Mathf.RoundToInt(groundHit.distance * 3.281f);

            // Speed is the rigidbody's velocity magnitude times 3, rounded to an integer.
            rychlostInt = Mathf.RoundToInt(player_gameobject.GetComponent<Rigidbody>().velocity.magnitude * 3.0f);
        }
    }
}
