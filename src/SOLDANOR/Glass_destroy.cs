using UnityEngine;

namespace SOLDANOR{
public class Glass_destroy : MonoBehaviour {
	
    // Use this for initialization
    public void  Awake (){
    	
    	
    	
    }

    // Update is called once per frame
    public void Update () {
        // Removes the glass once the water surface has marked the helicopter under water, checked every frame.
        if (more_collider.underwater) {
        	Destroy(gameObject);
        }
    }
}}
