/*
 * Shows a rescue message once Complete_mission_5.splneno is set, provided the mission has not
 * failed and the helicopter has not crashed. The show flag limits Delay to a single run. Delay
 * waits 2 seconds, plays the sound, shows and fades the texture, hides it 7 seconds later and
 * writes 0 to mission_complete.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
    public class Land_rescue : MonoBehaviour
    {
        public bool show;

        void Awake()
        {
            show = false;
            GetComponent<GUITexture>().enabled = false;
        }

        void Update()
        {
            //activate rescue msg 
            if (!Mission_failed.missionFailed)
            {

                if (Complete_mission_5.splneno && !helicopter_script.crashedHelicopter && !show)
                {
                   
                    show = true;
                    StartCoroutine(Delay()); // zobraz zpravu do n sekund
                }
            }
        }


        public IEnumerator Delay()
        {
            //show rescue msg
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
            // Alpha moves from startLevel to endLevel over 4 × duration seconds, about 8 seconds
            // for the (1, 0, 2) call.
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
