/*
 * Shows a refuel button only while Refuel_Script reports the helicopter inside the refuel
 * collider. Pressing it plays a click, raises shared flags, and restores fuel, flares and the
 * ammunition counts of the listed weapons.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
    public class Refuel_button_script : MonoBehaviour
    {
    
        public Sprite refuelBtn;
        public AudioClip audioClick;
        public static bool refuelBtnPressed = false;
    
        public GameObject achievement_audio;
        public static int leaderBoard;
        public static bool refueled=false;
        public static bool refuel_achievement = false;
    
        public void  Awake (){
            // Clears the press and refuel flags on load so static state from an earlier scene does
            // not carry over.
            refuelBtnPressed = false;
            Fuel.refuel = false;
        }
    
        public void  Refuel_BTN (){
        
            GetComponent<AudioSource>().Play();
			
            refuelBtnPressed = true;
            Fuel.refuel = true;
            // Flares and the oh6 and uh60 guns get fixed refills. The apache weapons and missiles
            // restore from their own default fields.
            Flare_script.flare_number = 60;
            oh6_gun.bullet_amount = 2000;
            uh60_gun.bullet_amount = 1500;
            apache_gun.bullet_amount = apache_gun.defaultBullet_amount;
            apache_rockets.bullet_amount = apache_rockets.default_amount;
            Create_missile.helfire_number = Create_missile.default_amount;
            // Nothing in this class resets refueled or repaired once they are set here.
            refueled = true;
            Rotor_Destruction_Script.repaired = true;
        }
        public void  Update (){
            if (Refuel_Script.inRefuelCollider == true){
                GetComponent<Image>().enabled = true;
                GetComponent<Image>().sprite = refuelBtn;
            } else {
                GetComponent<Image>().enabled = false;
                // Leaving the collider also clears refuelReady in Refuel_Script.
                Refuel_Script.refuelReady = false;
            }
        }
    }
}
