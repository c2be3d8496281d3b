/*
 * Shows the waiting marines when an object named "trigger" enters this collider. Once
 * trigger_landing_vip.splneno is set, it hides soldier1 to soldier6 one after another.
 */
using UnityEngine;
using System.Collections;

namespace SOLDANOR {
	public class marine_triger : MonoBehaviour{
		public GameObject marines_waiting;
		
		public GameObject soldier1;
		public GameObject soldier2;
		public GameObject soldier3;
		public GameObject soldier4;
		public GameObject soldier5;
		public GameObject soldier6;
		
		public void Start () {
			marines_waiting.active = false;
		}
		
		public void Update () {
			// A new Vyloz chain starts on every frame while splneno is true; later chains only
			// hide the same objects again.
			if(trigger_landing_vip.splneno){
				StartCoroutine(Vyloz());
			}
		}
		
		public void OnTriggerEnter(Collider other){
			if(other.gameObject.name == "trigger"){
				marines_waiting.active = true;
				
			}
		}
		
		/// <summary>
		/// Chain timing: soldier1 goes at 1 s and each next soldier 0.5 s later, so soldier6 goes
		/// at 3.5 s.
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
		}
	}
}
