using UnityEngine;

public class ambient_reset : MonoBehaviour {

	// Use this for initialization
	public void Start () {
        RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Color.white,  1f * Time.deltaTime);
		// This constant overwrites the lerp above, so ambient ends at 0.15 grey.
		RenderSettings.ambientLight = new Color(0.15f, 0.15f, 0.15f, 1f);
	}
	
	// Update is called once per frame
	public void Update () {
		// Reapplied every frame so other scripts cannot change the ambient colour for long.
		RenderSettings.ambientLight = new Color(0.15f, 0.15f, 0.15f, 1f);
	}
}
