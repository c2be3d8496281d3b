/*
 * Drives the last missile mesh of the eight-count set, checked 0.25 s after each frame. A refuel
 * at count 8 shows it and sets Hellfire_destroy.all_hellfires_refill, and count 0 hides it and
 * clears the flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SOLDANOR
{
    public class Hellfire_destroy_7 : MonoBehaviour
    {

        public void Update()
        {
            StartCoroutine(Check());
        }

        public IEnumerator Check()
        {
            yield return new WaitForSeconds(0.25f);



            if (Fuel.refuel && Create_missile.helfire_number == 8)
            {
                GetComponent<Renderer>().enabled = true;
                Hellfire_destroy.all_hellfires_refill = true;
            }

            // Count 0 with justFired and the flag set hides the mesh here; the next branch hides
            // it at count 0 in any case.
            if (Hellfire_destroy.all_hellfires_refill && Create_missile.justFired && Create_missile.helfire_number == 0)
            {
                GetComponent<Renderer>().enabled = false;
            }

            if (Create_missile.helfire_number == 0)
            {
                Hellfire_destroy.all_hellfires_refill = false;
                GetComponent<Renderer>().enabled = false;
            }



            yield return null;
        }
    }
}
