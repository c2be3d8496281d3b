/*
 * Drives one missile mesh from Create_missile.helfire_number on a check run 0.25 s after every
 * frame. A refuel at count 8 shows it and sets Hellfire_destroy.all_hellfires_refill, a shot
 * leaving 6 hides it, and count 0 hides it and clears that flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SOLDANOR
{
    public class Hellfire_destroy_1 : MonoBehaviour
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

                // Count 6 alone is not enough: justFired and the shared flag must also be set when
                // the delayed check runs.
                if (Hellfire_destroy.all_hellfires_refill && Create_missile.justFired && Create_missile.helfire_number == 6)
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
