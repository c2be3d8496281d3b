/*
 * Shows a game-over image after the helicopter crashes and restarts the current level when the
 * image is tapped. Awake hides the legacy GUITexture and adjusts its pixel inset for the screen
 * width. Update waits for helicopter_script.crashedHelicopter and shows the image after two
 * seconds through Delay. A click inside the image stores the level name in Menu_controls.temp_load
 * and then loads "temp_scene".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SOLDANOR
{
    public class GUI_GameOver : MonoBehaviour
    {
        public Texture2D gameOverTexture;

        public static bool gameOver;

        public void Awake()
        {
            gameOver = false;
            GetComponent<GUITexture>().texture = gameOverTexture;
            GetComponent<GUITexture>().enabled = false;

            // Wide screens enlarge the inset: a width of exactly 2436 scales by 1.7, other widths
            // over 2000 scale by 2, and then y is pinned; for example, an inset at x -100 with
            // width 200 becomes x -170 with width 340 at 2436.
            if (Screen.width > 2000)
            {
                if (Screen.width == 2436)
                {
                    GetComponent<GUITexture>().pixelInset = new Rect(GetComponent<GUITexture>().pixelInset.x * 1.7f, GetComponent<GUITexture>().pixelInset.y, GetComponent<GUITexture>().pixelInset.width * 1.7f, GetComponent<GUITexture>().pixelInset.height * 1.7f);
                    GetComponent<GUITexture>().pixelInset = new Rect(GetComponent<GUITexture>().pixelInset.x, -510f, GetComponent<GUITexture>().pixelInset.width, GetComponent<GUITexture>().pixelInset.height);
                }
                else
                {
                    GetComponent<GUITexture>().pixelInset = new Rect(GetComponent<GUITexture>().pixelInset.x * 2f, GetComponent<GUITexture>().pixelInset.y, GetComponent<GUITexture>().pixelInset.width * 2f, GetComponent<GUITexture>().pixelInset.height * 2f);
                    GetComponent<GUITexture>().pixelInset = new Rect(GetComponent<GUITexture>().pixelInset.x, -600f, GetComponent<GUITexture>().pixelInset.width, GetComponent<GUITexture>().pixelInset.height);
                }
            }
            else
            {
                // Narrower screens keep their size and only move y to -300.
                GetComponent<GUITexture>().pixelInset = new Rect(GetComponent<GUITexture>().pixelInset.x, -300f, GetComponent<GUITexture>().pixelInset.width, GetComponent<GUITexture>().pixelInset.height);
            }

            // simLevel is raised by GUI_rotor.Awake; when it is already true here, a crash flag
            // left over from before is cleared.
            if (GUI_rotor.simLevel == true)
            {
                helicopter_script.crashedHelicopter = false;
            }
        }

        public void Update()
        {
            if (helicopter_script.crashedHelicopter == true)
            {
                if (GetComponent<GUITexture>().enabled == false)
                {
                    // The image stays hidden during the wait, so a new Delay starts every frame
                    // until the first one finishes and enables it.
                    StartCoroutine(Delay());
                }

                // HitTest checks the mouse position against the texture's screen rect, so only a
                // click on the image restarts.
                if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
                {
                    Menu_controls.temp_load = Application.loadedLevelName;
                    Application.LoadLevel("temp_scene");
                }
            }
            else
            {
                GetComponent<GUITexture>().enabled = false;
            }
        }

        public IEnumerator Delay()
        {
            yield return new WaitForSeconds(2f);
            GetComponent<GUITexture>().enabled = true;
        }
    }
}
