/*
 * Swaps this material's "Color" between a fixed green, shown in the cockpit view, and the value
 * read at Start.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class _GreenColorTex_Road : MonoBehaviour
	{
		public Color color;
		
		public void Start ()
		{
			color = GetComponent<Renderer>().material.GetColor("Color");
		}
		
		public void Update ()
		{
			// When noc is false, the material keeps whatever tint it last had.
			if (Texture_change.noc)
			{
				if (Flir_script.inCockpit)
				{
					GetComponent<Renderer>().material.SetColor("Color",new Color(0.1f,0.6f,0,1));
				}else
				{
					GetComponent<Renderer>().material.SetColor("Color",color);
				}
			}
		}
	}
}
