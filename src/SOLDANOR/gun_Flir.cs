using UnityEngine;

namespace SOLDANOR { 
/// <summary>
/// Shows gun only while in the targeting-camera view. Awake hides it until the first Update.
/// </summary>
public class gun_Flir : MonoBehaviour {

	public GameObject gun;
	// Use this for initialization
	public void Awake () {
		gun.active=false;
	}
	
	// Update is called once per frame
	public void Update () {
		if(Flir_script.inFlir == true){
			gun.active=true;}
		if(Flir_script.inFlir == false){
			gun.active=false;}

	}
}
}
