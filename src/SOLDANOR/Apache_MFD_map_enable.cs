/*
 * Each frame, shows the MFD map object only while the static inCockpit flag is set.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class Apache_MFD_map_enable : MonoBehaviour
	{
		public GameObject mfd_map;

		public void Update()
		{
			if(Flir_script.inCockpit == true)
			{
				mfd_map.active = true;
			}
			else
			{
				mfd_map.active = false;
			}
		}
	}
}
