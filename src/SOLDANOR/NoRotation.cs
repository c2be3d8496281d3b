/*
 * Each frame copies helicopter_script.zHeli and xHeli into the raw z and x components of this
 * object's rotation quaternion, keeping y and w.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class NoRotation : MonoBehaviour 
	{
		public void Update()
		{
			Quaternion rotation = transform.rotation;
			rotation.z = helicopter_script.zHeli;
			rotation.x = helicopter_script.xHeli;
			transform.rotation = rotation;
		}
	}
}
