/*
 * Drives two HUD objects from the static targeting state in target_helfires and records, in static
 * flags read by mission scripts, which of three targets have been laser-marked. Update shows
 * target_lock while unlocked and target_unlock while locked, and hides both when paused or when
 * Flir_script.inThird is true. TargetLock and TargetLockLaseerOnly play a click when a click
 * source is assigned.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{

	public class GUI_target_switch : MonoBehaviour
	{

		public GameObject target_lock;
		public GameObject target_unlock;
		public bool Laser_only;
		public static bool target1_marked;
		public static bool target2_marked;
		public static bool target3_marked;
		public AudioSource Click_sound;
		public AudioSource Laser_audioSource;
	
		public static bool target_switched = false;

		public void Awake()
		{
			target_switched = false;
			// For mission 25 all three targets start out marked.
			if (target_waypoint.missionNr == 25)
			{
				target1_marked = true;
				target2_marked = true;
				target3_marked = true;
			}
			else
			{
				target1_marked = false;
				target2_marked = false;
				target3_marked = false;
			}
		}
		public void Start()
		{
			// When no object of that name exists, Laser_audioSource keeps whatever was assigned in
			// the Inspector.
			if (GameObject.Find ("GUI_Helfire_Artillery") != null)
			{
				Laser_audioSource = GameObject.Find ("GUI_Helfire_Artillery").GetComponent<AudioSource>();
			}
		}

		public void Update ()
		{
			if (!Pause_script.pauseValue)
			{
				if (!Flir_script.inThird)
				{
					target_lock.active = true;
					target_unlock.active = false;
	
					if (!target_helfires.locked)
					{
						target_lock.active = true;
						target_unlock.active = false;
					}
					else
					{
						target_lock.active = false;
						target_unlock.active = true;
					}
				}
				else
				{
					target_lock.active = false;
					target_unlock.active = false;
				}
			}
			else
			{
				target_lock.active = false;
				target_unlock.active = false;
			}
		}

		public void TargetLockLaseerOnly()
		{
			if (target_helfires.target1)
			{
				target1_marked = true;
				if (Laser_audioSource)
				{
					Laser_audioSource.GetComponent<AudioSource>().Play();
				}
			}
			if (target_helfires.target2)
			{
				target2_marked = true;
				if (Laser_audioSource)
				{
					Laser_audioSource.GetComponent<AudioSource>().Play();
				}
			}
			if (target_helfires.target3)
			{
				target3_marked = true;
				if (Laser_audioSource)
				{
					Laser_audioSource.GetComponent<AudioSource>().Play();
				}				
			}
			if (Click_sound)
			{
				Click_sound.GetComponent<AudioSource>().Play();
			}
		
		}

		public void TargetLock()
		{
			// Toggles the lock: from fully unlocked it sets a temporary lock, and from any other
			// state, temporary or full, it clears both flags.
			if (target_helfires.tempLocked == false && target_helfires.locked == false)
			{
				target_helfires.tempLocked = true;
			}
			else
			{
				target_helfires.tempLocked = false;
				target_helfires.locked = false;
			}
			if (Click_sound)
			{
				Click_sound.GetComponent<AudioSource>().Play();
			}
		}

		public IEnumerator DelayUp()
		{
			yield return new WaitForSeconds(1.0f);
			yield return null;
		}
		public IEnumerator DelayNull()
		{
			// curtarget is cleared before the wait, as soon as the coroutine starts.
			target_helfires.curtarget = 0;
			yield return new WaitForSeconds(1.0f);
			yield return null;
		}

	}

}
