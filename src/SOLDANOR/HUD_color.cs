/*
 * Places a GUITexture button in the cockpit view that cycles the shared hudColor index 1→2→3→1
 * when clicked. Other scripts read hudColor each frame to tint their renderers green, red or
 * yellow.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class HUD_color : MonoBehaviour
    {
    
        public Texture2D hudIcon;
        public static int hudColor = 1;
        public static bool changeFlirColor = false;
    
        public int barva = 1;
    
        public void Start ()
        {
            // Screens wider than 2000 pixels get double the position and size: 880,440 at 120×120
            // instead of 440,220 at 60×60.
            if (Screen.width > 2000){
                Rect inset = GetComponent<GUITexture>().pixelInset;
                inset.x = 880 ;
                inset.y = 440 ;
                inset.width = 120 ;
                inset.height = 120 ;
                GetComponent<GUITexture>().pixelInset = inset;
    	
            } else {
                Rect inset = GetComponent<GUITexture>().pixelInset;
                inset.x = 440 ;
                inset.y = 220 ;
                inset.width = 60;
                inset.height = 60 ;
                GetComponent<GUITexture>().pixelInset = inset;}	
        }
    
        public void  Awake (){
            GetComponent<GUITexture>().texture = hudIcon;
            GetComponent<GUITexture>().enabled = false;
            // Resets the static index to green on each load, because static fields outlive the
            // scene.
            hudColor = 1;
        }
    
    
        public void  Update (){
    
            // Outside cockpit view or while paused the button is hidden and ignores clicks, and
            // hudColor keeps its last value.
            if (Flir_script.inCockpit == true && Pause_script.pauseValue == false){
            	
                GetComponent<GUITexture>().enabled = true;
            	
                GetComponent<GUITexture>().texture = hudIcon;
            	
                //HUD colour change
                if (Input.GetMouseButtonDown(0)){
                    if (GetComponent<GUITexture>().HitTest(Input.mousePosition)) {
                        // The checks read hudColor, not barva, so one click moves only one step.
                        // From 1, barva becomes 2, and the later checks still see hudColor 1.
                        if (hudColor == 1) barva = 2;
                        if (hudColor == 2) barva = 3;
                        if (hudColor == 3) barva = 1;
                    }
                }
                        
            	// Copied every visible frame, so barva holds the real choice. For example,
            	// clicking at hudColor 3 sets barva to 1, and this line then makes hudColor 1.
            	hudColor = barva;
            } else {
                GetComponent<GUITexture>().enabled = false;}
    
        }
    }
}
