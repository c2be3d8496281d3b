/*
 * Shows a note when entering_trigger raises show_note. Update clears the flag and starts a timed
 * sequence: wait 2 seconds, show the GUITexture, fade its alpha from 1 to 0, wait 2 seconds, then
 * hide it. The sequence uses tex_out in place of tex once Complete_mission_28.splneno is set.
 */
using System.Collections;
using UnityEngine;

namespace SOLDANOR
{
public class entering_note : MonoBehaviour
{
public Texture2D tex;
public Texture2D tex_out;

public void Start()
{
   GetComponent<GUITexture>().enabled = false;
    GetComponent<GUITexture>().texture = tex;
}

public void Update()
{
if (entering_trigger.show_note == true)
{
// Clearing the flag at once starts the sequence only once per raise.
entering_trigger.show_note = false;
if (Complete_mission_28.splneno == true)
{StartCoroutine(Delay_out());}
else{StartCoroutine(Delay());}
}

}

public IEnumerator Delay()
    {
        yield return new WaitForSeconds(2f);
       GetComponent<GUITexture>().enabled = true;
       yield return StartCoroutine(Fade(1f, 0f, 2f));
        yield return null;
        // Update cleared show_note as it started this; it is cleared again after the fade.
        entering_trigger.show_note = false;
        yield return new WaitForSeconds(2f);
        GetComponent<GUITexture>().enabled = false;
        yield return null;
    }

public IEnumerator Delay_out()
    {
        yield return new WaitForSeconds(2f);
        GetComponent<GUITexture>().texture = tex_out;
       GetComponent<GUITexture>().enabled = true;
       yield return StartCoroutine(Fade(1f, 0f, 2f));
        yield return null;
        entering_trigger.show_note = false;
        yield return new WaitForSeconds(2f);
        GetComponent<GUITexture>().enabled = false;
        yield return null;
    }

    public IEnumerator Fade(float startLevel, float endLevel, float duration)
        {
        // The step per second is 0.25 divided by duration, so a duration of 2 gives 0.125 per
        // second. The fade therefore runs about 8 seconds, not 2.
        float speed = 0.25f / duration;
    for (float t = 0.0f; t < 1.0f; t += Time.deltaTime * speed)
        {
            var color = GetComponent<GUITexture>().color;
            // Alpha follows t from startLevel to endLevel, stopping just short of endLevel when t
            // passes 1.
            color.a = Mathf.Lerp(startLevel, endLevel, t);
            GetComponent<GUITexture>().color = color;
            yield return null;
        }
    }
}
}
