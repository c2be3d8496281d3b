/*
 * Shows or hides one missile mesh from the shared Create_missile.helfire_number, on a check that
 * runs 0.25 s after each frame. A refuel at count 8 shows it, the shot leaving 7 hides it, and
 * count 0 hides it. It owns the static all_hellfires_refill flag that the numbered siblings also
 * read and write.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SOLDANOR
{
    public class Hellfire_destroy : MonoBehaviour
    {
        public static bool all_hellfires_refill;

        public void Awake()
        {
            all_hellfires_refill = true;
        }

        public void Update()
        {
            // A new coroutine starts every frame, so several checks are always pending.
            StartCoroutine(Check());
        }

        public IEnumerator Check()
        {
            yield return new WaitForSeconds(0.25f);

            

                if (Fuel.refuel && Create_missile.helfire_number == 8)
                {
                    GetComponent<Renderer>().enabled = true;
                    all_hellfires_refill = true;
                }

                if (all_hellfires_refill && Create_missile.justFired && Create_missile.helfire_number == 7)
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
