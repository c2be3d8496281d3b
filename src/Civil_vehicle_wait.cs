using System.Collections;
using UnityEngine;

public class Civil_vehicle_wait : MonoBehaviour
{
	private iMove imoveScript;

	public float waiting_time;

	private void Start()
	{
		// Keeps the vehicle still for waiting_time seconds, then turns movement on. An iMove
		// component must be on the same object.
		imoveScript = ((Component)this).GetComponent<iMove>();
		((Behaviour)imoveScript).enabled = false;
		((MonoBehaviour)this).StartCoroutine(Wait());
	}

	public IEnumerator Wait()
	{
		yield return (object)new WaitForSeconds(waiting_time);
		((Behaviour)imoveScript).enabled = true;
		yield return null;
	}
}
