/*
 * Seven seated soldier models are shown at start. Once the object named Collider is inside with
 * gate_v22.gearIsOn false, a chain of coroutines swaps each seated model for its standing one and
 * detaches it. splneno latches this and moves the waypoint marker to 4. shownote is raised on
 * entry.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

namespace SOLDANOR
{
	public class trigger_landing_in_31 : MonoBehaviour {
		public Collider coll;
		/// <summary>
		/// Static, so other scripts can read it. Start resets it because statics keep their value
		/// across scene loads.
		/// </summary>
		public static bool splneno = false;
		public GameObject soldier1;
		public GameObject soldier2;
		public GameObject soldier3;
		public GameObject soldier4;
		public GameObject soldier5;
		public GameObject soldier6;
		public GameObject soldier7;
		public GameObject SIT_soldier1;
		public GameObject SIT_soldier2;
		public GameObject SIT_soldier3;
		public GameObject SIT_soldier4;
		public GameObject SIT_soldier5;
		public GameObject SIT_soldier6;
		public GameObject SIT_soldier7;
		public static bool shownote;
		public bool release_parachute;
		// Use this for initialization
		public void Start () {
			splneno = false;
			// Standing soldiers stay hidden until their turn comes. Their seated counterparts are
			// visible instead.
			soldier1.active = false;
			soldier2.active = false;
			soldier3.active = false;
			soldier4.active = false;
			soldier5.active = false;
			soldier6.active = false;
			soldier7.active = false;
			SIT_soldier1.active = true;
			SIT_soldier2.active = true;
			SIT_soldier3.active = true;
			SIT_soldier4.active = true;
			SIT_soldier5.active = true;
			SIT_soldier6.active = true;
			SIT_soldier7.active = true;
			shownote = false;
			release_parachute = false;
		}
		
		// Update is called once per frame
		public void Update () {
		}
		
		public void OnTriggerEnter(Collider other)
		{
			if (other.gameObject.name == "Collider") {
				shownote = true;
		}
		}
		
		public void OnTriggerStay(Collider other)
		{
			if (gate_v22.gearIsOn == false) {
				if (splneno == false) {
					if (other.gameObject.name == "Collider"){
						// Set before starting the coroutine, so later physics steps in the trigger
						// do not start a second chain.
						splneno = true;
						StartCoroutine(Vyloz ());
						target_waypoint.waypoint3_reached = true;
						target_waypoint.waypoint_nr = 4;
					}
				}
			}
		}
		
		/// <summary>
		/// Each step starts the next after its wait. Soldier 1 appears 1 s after the first
		/// qualifying physics step, soldier 2 at 1.5 s, and soldier 7 at 4 s.
		/// </summary>
		public IEnumerator Vyloz () {
			yield return new WaitForSeconds(1f);
			// Clearing the parent stops the soldier from following the object that held it before
			// it is shown.
			soldier1.transform.parent = null;
			soldier1.active = true;
			SIT_soldier1.active = false;
			StartCoroutine(Vyloz2());
		}
		
		public IEnumerator Vyloz2 () {
			yield return new WaitForSeconds(0.5f);
			soldier2.transform.parent = null;
			soldier2.active = true;
			SIT_soldier2.active = false;
			StartCoroutine(Vyloz3());
		}
		
		public IEnumerator Vyloz3 () {
			yield return new WaitForSeconds(0.5f);
			soldier3.transform.parent = null;
			soldier3.active = true;
			SIT_soldier3.active = false;
			StartCoroutine(Vyloz4());
		}
		
		public IEnumerator Vyloz4 () {
			yield return new WaitForSeconds(0.5f);
			soldier4.transform.parent = null;
			soldier4.active = true;
			SIT_soldier4.active = false;
			StartCoroutine(Vyloz5());
		}
		
		public IEnumerator Vyloz5 () {
			yield return new WaitForSeconds(0.5f);
			soldier5.transform.parent = null;
			soldier5.active = true;
			SIT_soldier5.active = false;
			StartCoroutine(Vyloz6());
		}
		
		public IEnumerator Vyloz6 () {
			yield return new WaitForSeconds(0.5f);
			soldier6.transform.parent = null;
			soldier6.active = true;
			SIT_soldier6.active = false;
			StartCoroutine(Vyloz7());
		}
		
		public IEnumerator Vyloz7 () {
			yield return new WaitForSeconds(0.5f);
			soldier7.transform.parent = null;
			soldier7.active = true;
			SIT_soldier7.active = false;
		}
	}
}
