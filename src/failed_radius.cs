/*
 * Runs a trigger zone with static flags that other scripts can read. The player entering sets
 * spotted and destroys the zone after one second. A "gun_explosion(Clone)" entering sets each of
 * four fired flags that is clear and starts a timer. The timers clear their flags after 8, 7, 8.5
 * and 9.5 seconds and set odpocitano.
 */
using System.Collections;
using UnityEngine;

public class failed_radius : MonoBehaviour
{
    public static bool spotted;
    public GameObject player;
    public static bool fired;
    public static bool fired2;
    public static bool fired3;
    public static bool fired4;
    public static bool odpocitano;

    /// <summary>
    /// Static fields outlive this object and any level load, so Start resets them all.
    /// </summary>
    public void Start()
    {
        spotted = false;
        fired = false;
        fired2 = false;
        fired3 = false;
        fired4 = false;
        odpocitano = false;
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == player)
        { spotted = true;
            StartCoroutine(Delay());
        }

        if (other.gameObject.name == "gun_explosion(Clone)")
        {
            if (fired == false)
            {
                fired = true;
                // Destroying the object also stops its coroutines, so timers still pending when
                // the zone is destroyed never clear their flags.
                StartCoroutine(AfterFire());
                print("VYBUCH !!!!!!!!!!!!!!!!!!!");
            }
            if (fired2 == false)
            {
                // The Wait coroutines run alongside and delay nothing; AfterFire2 starts in the
                // same call.
                StartCoroutine(Wait2());
                fired2 = true;
                StartCoroutine(AfterFire2());
            }
            if (fired3 == false)
            {
                StartCoroutine(Wait3());
                fired3 = true;
                StartCoroutine(AfterFire3());
            }
            // An explosion at 0 seconds sets all four flags. A second explosion at 3 seconds
            // changes nothing. One at 7.5 seconds restarts only fired2's timer.
            if (fired4 == false)
            {
                StartCoroutine(Wait4());
                fired4 = true;
                StartCoroutine(AfterFire4());
            }
        }
    }

    public IEnumerator Delay()
    {
        yield return new WaitForSeconds(1f);
        Destroy(gameObject);
    }

    public IEnumerator Wait2()
    {
        yield return new WaitForSeconds(0.5f);
    }

    public IEnumerator Wait3()
    {
        yield return new WaitForSeconds(0.8f);
    }

    public IEnumerator Wait4()
    {
        yield return new WaitForSeconds(1.1f);
    }

    public IEnumerator AfterFire()

    {
        yield return new WaitForSeconds(8f);
        fired = false;
        odpocitano = true;
print ("");
    }

public IEnumerator AfterFire2()
    {
        yield return new WaitForSeconds(7f);
        fired2 = false;
        odpocitano = true;
    }

    public IEnumerator AfterFire3()
    {
        yield return new WaitForSeconds(8.5f);
        fired3 = false;
        odpocitano = true;
    }

    public IEnumerator AfterFire4()
    {
        yield return new WaitForSeconds(9.5f);
        fired4 = false;
        odpocitano = true;
    }
}
