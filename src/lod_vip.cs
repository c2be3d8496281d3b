using UnityEngine;

/// <summary>
/// Latches splneno once all four entries carry a Rigidbody. It resets only when Start runs again.
/// </summary>
public class lod_vip : MonoBehaviour {
	
	public GameObject[] enemy;
	
	public static bool splneno;
	// Use this for initialization
	public void Start () {
		splneno = false;
	}
	
	// Update is called once per frame
	public void Update () {
		if (splneno == false) {
			// The array needs at least four entries.
			if(enemy[0].GetComponent<Rigidbody>() != null && enemy[1].GetComponent<Rigidbody>() != null && enemy[2].GetComponent<Rigidbody>() != null && enemy[3].GetComponent<Rigidbody>() != null) {
				splneno = true;
			}else {
				splneno = false;
			}
		}
	}
}
