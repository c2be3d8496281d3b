/*
 * Switches the shared v22_paka.current_mode to 1 when pressed outside FLIR and below a dashboard
 * speed of 320; otherwise it plays this object's own sound and flashes the tint red. Update
 * repaints the sprite every frame from current_mode and the FLIR flag, so the image follows mode
 * changes made elsewhere.
 */
using SOLDANOR;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
    public class GUI_v22_btn_verti : MonoBehaviour
    {

        public Sprite Off_texture;
        public Sprite On_texture;
        public AudioSource v22_packa_audio;
        public Image tex;

        private Color defaultColor;


        // Use this for initialization
        public void Awake()
        {
            // The On sprite set here lasts only until the first Update picks the sprite from
            // current_mode.
            GetComponent<Image>().enabled = true;
            GetComponent<Image>().sprite = On_texture;
            defaultColor = tex.color;
        }

        /// <summary>
        /// The v22_packa_audio click plays before the speed check, so refused presses make it too.
        /// </summary>
        public void V22_BTN_VERTI()
        {
            if (Flir_script.inFlir == false && v22_paka.current_mode != 1)
            {
                v22_packa_audio.GetComponent<AudioSource>().Play();

                if (Dashboard_Gauges_Script.rychlostInt < 320)
                {
                    v22_paka.current_mode = 1;

                }
                else
                {
                    GetComponent<AudioSource>().Play();
                    StartCoroutine(ChangeColor());
                }
            }
        }

        public void Update()
        {
            if (Flir_script.inFlir == false)
            {
                if (v22_paka.current_mode == 1)
                {
                    GetComponent<Image>().sprite = On_texture;
                }
                else
                {
                    GetComponent<Image>().sprite = Off_texture;

                }
            }
            else GetComponent<Image>().sprite = Off_texture;
        
    }

        /// <summary>
        /// Restores the colour that Awake captured, two seconds after turning red.
        /// </summary>
        public IEnumerator ChangeColor()
        {
            
                tex.color = Color.red;
            
            yield return new WaitForSeconds(2);
            tex.color = defaultColor;

            yield return null;
        }
    }
}
