/*
 * Keeps a single music object alive across scene loads: any later copy destroys itself in Awake.
 * Update destroys it once variables_reset.musicPlay is false, and Menu_controls.stopMusic forces
 * that flag false.
 */
using UnityEngine;

namespace SOLDANOR
{
	public class music : MonoBehaviour
	{
		static music instance;

		public static music GetInstance()
		{
			return instance;
		}

		public void Awake()
		{
			// Runs in every Awake, duplicates included, before the duplicate check.
			Menu_controls.stopMusic = false;
			if (instance != null && instance != this)
			{
				Destroy(gameObject);
				return;
			}
			instance = this;
			DontDestroyOnLoad(gameObject);
		}

		public void Update()
		{
			if(Menu_controls.stopMusic==true)
			{
				variables_reset.musicPlay = false;
			}


			if(!variables_reset.musicPlay)
			{
				Destroy(gameObject);
				return;
			}
			instance = this;
		}
	}
}
