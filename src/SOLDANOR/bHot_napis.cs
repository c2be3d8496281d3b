/*
 * Each frame, hides this image while DTV mode is on and shows it otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	public class bHot_napis : MonoBehaviour {

		public void Update()
		{
			if(DTV_script.dtvOn == true)
			{
				GetComponent<Image>().enabled = false;
			}
			else
			{
				GetComponent<Image>().enabled = true;
			}
		}
	}
}
