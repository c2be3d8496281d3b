using UnityEngine;

namespace SOLDANOR {
/// <summary>
/// Icon button that toggles the shared other_Sims flag, which opens and closes the other-sims panel.
/// </summary>
public class OtherSims : MonoBehaviour {

	public static bool other_Sims;

	public void Awake () {
		other_Sims = false;
	}

	public void Update () {
		if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
		{
			other_Sims = !other_Sims;
		}
	}
}
}
