using UnityEngine;

namespace SOLDANOR
{
/// <summary>
/// Spawns dust below the helicopter when it hovers low with the rotor turning and carries no load.
/// </summary>
public class Sand_Effect : MonoBehaviour {
	public bool ignore;
	public static bool bez_nakladu = true;
	public GameObject sandEffect;
	public RaycastHit groundHit = new RaycastHit ();
	public void Awake()
	{
		ignore = false;
		Physics.Raycast (transform.position - Vector3.up, -Vector3.up, out groundHit);
	}
	// Update is called once per frame
	public void Update () 
	{
		if (Pause_script.pauseValue == false && bez_nakladu) 
		{
		
			Physics.Raycast (transform.position - Vector3.up, -Vector3.up, out groundHit);
			// Needs a ground hit, third-person view, rotor above 0.2 and ground within 10 units; a new
			// effect is spawned every such frame.
			if (groundHit.collider != null && Flir_script.inThird && helicopter_script.rotor_Velocity > 0.2f && groundHit.distance < 10 &&
			    !helicopter_script.crashedHelicopter)
			{
				Instantiate(sandEffect, groundHit.point , transform.rotation);
			}
			// Resets the stored point, so a missed ray on the next frame does not reuse the old
			// ground position.
			groundHit.point = transform.position;
		}
	}
}
}
