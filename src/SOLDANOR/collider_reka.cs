/*
 * Holds inspector references and a shared static water_land flag, with no behaviour of its own.
 */
using UnityEngine;

namespace SOLDANOR{
	public class collider_reka : MonoBehaviour {


		public GameObject player_Helicopter;
        public static bool water_land;
		public GameObject achievement_audio;

			
		}
}
