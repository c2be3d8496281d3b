/*
 * Moves six marines out and back in. While Rope_trigger.rescuing is set, the Vyloz chain hides
 * soldier1 to soldier6 one by one. Once trigger_landing_vip.splneno is set, the Naloz chain shows
 * them again and hides the matching wait_soldier objects. Each step waits, acts, then starts the
 * next coroutine.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR {
	public class marine_triger_in : MonoBehaviour{
		public GameObject soldier1;
		public GameObject soldier2;
		public GameObject soldier3;
		public GameObject soldier4;
		public GameObject soldier5;
		public GameObject soldier6;
		
		/// <summary>
		/// Set only by the last unload step, so Update keeps starting unload chains until about 3.5
		/// seconds after rescuing turns on. nalozeno works the same way for loading.
		/// </summary>
		private bool vylozeno;
		private bool nalozeno;
		
		public GameObject wait_soldier1;
		public GameObject wait_soldier2;
		public GameObject wait_soldier3;
		public GameObject wait_soldier4;
		public GameObject wait_soldier5;
		public GameObject wait_soldier6;
		
		public void Start () {
			soldier1.active = true;
			soldier2.active = true;
			soldier3.active = true;
			soldier4.active = true;
			soldier5.active = true;
			soldier6.active = true;
		}
		
		/// <summary>
		/// The two checks are independent, so unload and load chains can both start in one frame if
		/// both flags are on.
		/// </summary>
		public void Update () {
			if(Rope_trigger.rescuing && !vylozeno){
				StartCoroutine(Vyloz());
			}
			if(trigger_landing_vip.splneno && !nalozeno){
				StartCoroutine(Naloz());
			}
		}
		
		/// <summary>
		/// The first step waits 1 s and each later step 0.5 s: soldier1 goes at 1 s, and soldier6
		/// at 1 + 5*0.5 = 3.5 s.
		/// </summary>
		public IEnumerator Vyloz () {
			yield return new WaitForSeconds (1);
			soldier1.active = false;
			StartCoroutine (Vyloz2());
		}
		
		public IEnumerator Vyloz2 () {
			yield return new WaitForSeconds (0.5f);
			soldier2.active = false;
			StartCoroutine (Vyloz3());
		}
		
		public IEnumerator Vyloz3 () {
			yield return new WaitForSeconds (0.5f);
			soldier3.active = false;
			StartCoroutine (Vyloz4());
		}
		
		public IEnumerator Vyloz4 () {
			yield return new WaitForSeconds (0.5f);
			soldier4.active = false;
			StartCoroutine (Vyloz5());
		}
		
		public IEnumerator Vyloz5 () {
			yield return new WaitForSeconds (0.5f);
			soldier5.active = false;
			StartCoroutine (Vyloz6());
		}
		
		public IEnumerator Vyloz6 () {
			yield return new WaitForSeconds (0.5f);
			soldier6.active = false;
			vylozeno = true;
		}
		
		public IEnumerator Naloz () {
			yield return new WaitForSeconds (1);
			// Each load step swaps one waiting marine for the matching marine in the vehicle.
			soldier1.active = true;
			wait_soldier1.active = false;
			StartCoroutine (Naloz2());
		}
		
		public IEnumerator Naloz2 () {
			yield return new WaitForSeconds (0.5f);
			soldier2.active = true;
			wait_soldier2.active = false;
			StartCoroutine (Naloz3());
		}
		
		public IEnumerator Naloz3 () {
			yield return new WaitForSeconds (0.5f);
			soldier3.active = true;
			wait_soldier3.active = false;
			StartCoroutine (Naloz4());
		}
		
		public IEnumerator Naloz4 () {
			yield return new WaitForSeconds (0.5f);
			soldier4.active = true;
			wait_soldier4.active = false;
			StartCoroutine (Naloz5());
		}
		
		public IEnumerator Naloz5 () {
			yield return new WaitForSeconds (0.5f);
			soldier5.active = true;
			wait_soldier5.active = false;
			StartCoroutine (Naloz6());
		}
		
		public IEnumerator Naloz6 () {
			yield return new WaitForSeconds (0.5f);
			soldier6.active = true;
			wait_soldier6.active = false;
			nalozeno = true;
		}
	}
}
