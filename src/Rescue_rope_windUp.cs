using UnityEngine;

public class Rescue_rope_windUp : MonoBehaviour {
 public GameObject[] chains;
 
	// Use this for initialization
	public void Start () {
	 

	}
	
	// Update is called once per frame
	public void Update () {
  
  if (Rescue_trigger.rescuing) {
   // Moves 10 units per second up in local space while rescuing.
   transform.Translate(Vector3.up * Time.deltaTime*10);
  }
  
  
	}
}
