/*
 * Shows a timed capture message with a sound once the current mission's capture condition holds.
 * Mission 2 needs all three uaz renderers hidden and the mission not failed; while the renderers
 * stay hidden, Stop is sent to the VIP car's iMove every frame. Mission 6 needs both uaz objects
 * gone and all five terrorists carrying a Rigidbody. The show flag lets Delay start only once.
 * Delay waits 2 seconds, plays the audio, shows and fades the texture, hides it 7 seconds later
 * and writes 0 to mission_complete.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
    public class Land_capture : MonoBehaviour
    {
        public bool show;
        public GameObject uaz1;
        public GameObject uaz2;
        public GameObject uaz3;
        public GameObject vip_car;
        public GameObject[] terrorist;
        void Awake()
        {
            show = false;
            GetComponent<GUITexture>().enabled = false;
        }

        void Update()
        {
            //activate capture message
            if (target_waypoint.missionNr == 2)
            {
                if (!uaz1.GetComponent<Renderer>().enabled && !uaz2.GetComponent<Renderer>().enabled && !uaz3.GetComponent<Renderer>().enabled)
                {
                    vip_car.GetComponent<iMove>().SendMessage("Stop");
                    if (!show && !Mission_failed.missionFailed)
                    {
                        show = true;
                        StartCoroutine(Delay()); // zobraz zpravu do n sekund
                    }
                }
            }
            else if (target_waypoint.missionNr == 6)
            {

                // The terrorist array must hold at least five entries. uaz1 == null also becomes
                // true once the object is destroyed, through Unity's overloaded equality.
                if (uaz1 == null && uaz2 == null && terrorist[0].GetComponent<Rigidbody>() != null && terrorist[1].GetComponent<Rigidbody>() != null && terrorist[2].GetComponent<Rigidbody>() != null && terrorist[3].GetComponent<Rigidbody>() != null && terrorist[4].GetComponent<Rigidbody>() != null && !show)
                {
                    show = true;
                    StartCoroutine(Delay()); // zobraz zpravu do n sekund
                }
            }
        }


        public IEnumerator Delay()
        {
            //show capture message
            yield return new WaitForSeconds(2);
            GetComponent<AudioSource>().Play();
            GetComponent<GUITexture>().enabled = true;
            yield return StartCoroutine(Fade(1, 0, 2)); // fade text
            yield return null;
            yield return new WaitForSeconds(7);
            GetComponent<GUITexture>().enabled = false;
            PlayerPrefs.SetInt("mission_complete", 0);
            yield return null;
        }

        public IEnumerator Fade(float startLevel, float endLevel, float duration)
        {
            // t rises by deltaTime·0.25/duration per frame, so the fade lasts 4 × duration
            // seconds: the (1, 0, 2) call takes about 8 seconds. Only the alpha channel is
            // rewritten each frame.
            float speed = 0.25f / duration;
            for (float t = 0; t < 1; t += Time.deltaTime * speed)
            {
                Color cachedAlphaLevel = GetComponent<GUITexture>().color;
                cachedAlphaLevel.a = Mathf.Lerp(startLevel, endLevel, t);

                GetComponent<GUITexture>().color = cachedAlphaLevel;
                yield return null;
            }

        }
    }
}
