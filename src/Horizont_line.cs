using UnityEngine;

public class Horizont_line : MonoBehaviour
{
	public void Awake()
	{
		this.posX = base.transform.position.x;
		this.posZ = base.transform.position.z;
		this.player = GameObject.Find("_HUD_line");
	}

	public void Update()
	{
		// Copies the _HUD_line's roll; it is skipped at exactly zero.
		if (this.player.transform.eulerAngles.z != 0f)
		{
			Vector3 eulerAngles = base.transform.eulerAngles;
			eulerAngles.z = this.player.transform.eulerAngles.z;
			base.transform.eulerAngles = eulerAngles;
		}
		// Visibility follows the _HUD_line object's active state.
		if (this.player.active)
		{
			base.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			base.GetComponent<Renderer>().enabled = false;
		}
	}

	private GameObject player;

	public float posX;

	public float posZ;
}
