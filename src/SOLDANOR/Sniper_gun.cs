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
				
				//cast ray
				// Once a shot, so hit stays where the round was aimed until the target it hit clears shoot.
				Physics.Raycast(transform.position,transform.forward, out hit);
				// The icon shows again, ready to fire, a second after the shot.
				Invoke("Reload", 1f);
			}
		}
		
		public void Reload()
		{
			sniper_gun_icon.active = true;
		}
	}
}
