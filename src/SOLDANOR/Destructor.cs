/*
 * Destroys this object timeOut seconds after Awake and clears Create_missile.justFired at that
 * moment, first detaching the children when asked so they outlive it.
 */
using UnityEngine;
namespace SOLDANOR
{
	/// <summary>
	/// Destructor.
	/// </summary>
	public class Destructor : MonoBehaviour
	{
		public bool detachChildren = false;
		public float timeOut = 1.0f;
		
		public void Awake()
		{
			Invoke("DestroyNow", timeOut);
		}
		
		public void DestroyNow()
		{
			if (detachChildren)
			{
				transform.DetachChildren();
			}
Create_missile.justFired = false;
			DestroyObject(gameObject);
		}
		
	}
}
