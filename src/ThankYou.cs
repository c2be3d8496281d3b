/*
 * Keeps a GUITexture hidden from Awake on; Delay, when run as a coroutine, shows it after 2
 * seconds and hides it again 5 seconds later.
 */
using UnityEngine;
using System.Collections;

public class ThankYou : MonoBehaviour
{
    public IEnumerator Delay()
    {
        yield return new WaitForSeconds(2.0f);
        GetComponent<GUITexture>().enabled = true;
        yield return new WaitForSeconds(5.0f);
        GetComponent<GUITexture>().enabled = false;
		yield return null;
    }

    public void Awake()
    {
        GetComponent<GUITexture>().enabled = false;
    }
}
