/*
 * Writes the current altitude into the attached TextMesh each frame, as a bare number for Apache
 * or ka50 and as "ALT: n ft" otherwise.
 */
using UnityEngine;

namespace SOLDANOR
{
public class text_vyska_cockpit : MonoBehaviour {

	public TextMesh Text;
	public static string vyska;

	void Start () 
	{
		Text = gameObject.GetComponent<TextMesh>();
	}
	
	void Update () 
	{
			if(Flir_script.Apache || Flir_script.ka50 )
			{
				vyska = string.Empty + Dashboard_Gauges_Script.vyskaInt;
				Text.text = vyska;
			}
			else 
			{		
				vyska = "ALT: "+Dashboard_Gauges_Script.vyskaInt + " ft";	
				Text.text = vyska;
			}
		}
	}
}
