using UnityEngine;

namespace SOLDANOR
{
	/// <summary>
	/// Sniper fire button holding the static shooting flag between press and release.
	/// </summary>
	public class GUI_gun_sniper : MonoBehaviour
	{
		public static bool shooting;

		public void Awake()
		{
			shooting = false;
		}

		public void GunStart()
		{
			shooting = true;
		}

		public void GunStop()
		{
			shooting = false;
		}
	}
}
