/*
 * Shows this object's UI Image only while the game is unpaused and Flir_script.inFlir is true;
 * pausing always hides it.
 */
using UnityEngine;
namespace SOLDANOR
{
	public class DTV_napis : MonoBehaviour
	{
		public void Update()
		{

if(Pause_script.pauseValue == false)
{
    if (Flir_script.inFlir == true)
    {
GetComponent<UnityEngine.UI.Image>().enabled = true;
    }

if (Flir_script.inFlir == false)
{
    GetComponent<UnityEngine.UI.Image>().enabled = false;
}
}
else
{
GetComponent<UnityEngine.UI.Image>().enabled = false;
}
		}
	}
}
