/*
 * Drives the first mesh of a two-count set with its own static all_hellfires_refill flag, which
 * Hellfire_destroy_kiowa_1 also uses. On a check run 0.25 s after every frame, a refuel at count 2
 * shows the mesh, the shot leaving 1 hides it, and count 0 hides it and clears the flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SOLDANOR
{
    public class Hellfire_destroy_kiowa : MonoBehaviour
    {
        /// <summary>
        /// Set true in Awake, so it starts true whenever this component loads.
        /// </summary>
        public static bool all_hellfires_refill;

        public void Awake()
        {
            all_hellfires_refill = true;
        }

        public void Update()
        {
            StartCoroutine(Check());
        }

        public IEnumerator Check()
        {
            yield return new WaitForSeconds(0.25f);



            if (Fuel.refuel && Create_missile.helfire_number == 2)
            {
                GetComponent<Renderer>().enabled = true;
                all_hellfires_refill = true;
            }

            if (all_hellfires_refill && Create_missile.justFired && Create_missile.helfire_number == 1)
            {
                GetComponent<Renderer>().enabled = false;
            }

            if (Create_missile.helfire_number == 0)
            {
                all_hellfires_refill = false;
                GetComponent<Renderer>().enabled = false;
            }



            yield return null;
        }
    }
}
