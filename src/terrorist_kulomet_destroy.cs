using UnityEngine;

public class terrorist_kulomet_destroy : MonoBehaviour {
	public GameObject ter;
	
	// Update is called once per frame
	void Update () {
		// When ter no longer has a Rigidbody, this object is destroyed too.
		if (!ter.GetComponent<Rigidbody>()) {
			Destroy (gameObject);
		}
	}
}
