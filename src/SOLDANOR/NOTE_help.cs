/*
 * Shows the attached UI Image only while help_button.show_help is true; Restore_NOTE clears that
 * flag, so the image hides on the next Update.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SOLDANOR
{
	public class NOTE_help : MonoBehaviour 
	{
		public Sprite tex;
		
		public void Restore_NOTE()
		{
			help_button.show_help = false;
		}
		
		public void Update()
		{
			if(help_button.show_help == true)
			{
				GetComponent<Image>().enabled = true;
			}
			else
			{
				GetComponent<Image>().enabled = false;
			}
		}
	}
}
