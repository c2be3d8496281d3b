using UnityEngine;

namespace SOLDANOR
{
	/// <summary>
	/// Sniper rifle: casts a ray forward and shares the hit through static fields that targets
	/// read.
	/// </summary>
	public class Sniper_gun : MonoBehaviour {

		public static RaycastHit hit;
		public GameObject sniper_gun_icon;
		
		public static bool shoot;
		public static bool reload;
		
		// Use this for initialization
		public void Start() {
			
			shoot = false;
			reload = false;
		}
		
		// Update is called once per frame
		public void Update() {
		
			if(sniper_gun_icon.active && GUI_gun_sniper.shooting)
			{
				shoot = true;
				sniper_gun_icon.active = false;
				
				Reload();
			}
			
			//cast ray
			if(shoot)
			{
				// Repeats each frame while shoot is set, so hit follows the gun until a target
				// clears shoot.
				Physics.Raycast(transform.position,transform.forward, out hit);
			}
		}
		
		public void Reload()
		{
			sniper_gun_icon.active = true;
		}
	}
}
