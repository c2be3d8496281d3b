using UnityEngine;

namespace SOLDANOR{
/// <summary>
/// No behaviour; Awake and Update are empty.
/// </summary>
public class GUI_cockpit : MonoBehaviour {
	
	
    // Use this for initialization
    public void  Awake (){
    	
    	
    }

    // Update is called once per frame
    public void Update () {
        
    }
}}
