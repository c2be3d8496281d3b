/*
 * Keeps the static zoomIn true while a Player-tagged collider is inside this trigger; Awake resets
 * it to false.
 */
using UnityEngine;

public class radar_zoom : MonoBehaviour {
 public static bool zoomIn;
 
	// Use this for initialization
	public void Awake () {

zoomIn = false;
	}
	
	public void OnTriggerEnter (Collider other) {
 
  if(other.gameObject.tag == "Player")
  zoomIn = true;
 }
 
 public void OnTriggerExit(Collider other){
  
  if(other.gameObject.tag == "Player")
  zoomIn = false;
 }
}
