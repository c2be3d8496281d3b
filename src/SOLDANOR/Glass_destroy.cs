using UnityEngine;

namespace SOLDANOR{
public class Glass_destroy : MonoBehaviour {
	
    // Use this for initialization
    public void  Awake (){
    	
    	
    	
    }

    // Update is called once per frame
    public void Update () {
        // Removes the glass once podVodou is set, checked every frame.
        if (helicopter_script.podVodou) {
        	Destroy(gameObject);
        }
    }
}}
