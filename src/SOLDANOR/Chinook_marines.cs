/*
 * In third-person view on missions 15 and 21, shows Marines_sit after a trigger_landing_in flag is
 * set and until the matching trigger_landing flag is set. Otherwise it hides it.
 */
using UnityEngine;

namespace SOLDANOR;

public class Chinook_marines : MonoBehaviour
{
	public GameObject Marines_sit;

	public void Update()
	{
		if (!Flir_script.inThird)
		{
			return;
		}
		if (target_waypoint.missionNr == 15 || target_waypoint.missionNr == 21)
		{
			// The _21 pair is checked first, so once trigger_landing_in_21 has fired, the plain
			// pair is ignored. Outside third-person view or on other missions, Marines_sit keeps
			// whatever state it had.
			if (trigger_landing_in_21.splneno)
			{
				if (!trigger_landing_21.splneno)
				{
					Marines_sit.active = true;
				}
				else
				{
					Marines_sit.active = false;
				}
			}
			else if (trigger_landing_in.splneno)
			{
				if (!trigger_landing.splneno)
				{
					Marines_sit.active = true;
				}
				else
				{
					Marines_sit.active = false;
				}
			}
			else
			{
				Marines_sit.active = false;
			}
		}
	}
}
