/*
 * Makes a soldier react when something enters this trigger, which sits two levels below the
 * soldier's root object. Awake caches the root's Animator and iMove, along with the iMove speed
 * that the coroutines restore. A listed projectile either drops the soldier (Delay) or sends it
 * running (Delay_Run), driven by Animator bools and, for walking soldiers, by iTween and path
 * speed; anything else destroys the root. Destruct_soldier.walk on the parent selects the walking
 * branch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace SOLDANOR
{
	public class terrorist_trigger : MonoBehaviour
	{
		public void Awake()
		{
			anim = transform.parent.parent.gameObject.GetComponent<Animator>();
			// Without iMove, the flag stays false and default_speed is never taken; Update and the
			// final StartMove calls check this flag.
			if (transform.parent.parent.gameObject.GetComponent<iMove>() == null)
			{
				Does_have_iMove = false;
				return;
			}
			Does_have_iMove = true;
			iMove_Script = transform.parent.parent.gameObject.GetComponent<iMove>();
			default_speed = iMove_Script.speed;
		}

		
		public void OnTriggerEnter(Collider other)
		{
			// Names are compared exactly, both with and without the (Clone) suffix that Unity adds
			// to instantiated copies.
			if (other.gameObject.name == "machine_gun_bullet(Clone)" || other.gameObject.name == "machine_gun_bullet" || other.gameObject.name == "machine_gun_bullet_UH60(Clone)" || other.gameObject.name == "machine_gun_bullet_UH60" || other.gameObject.name == "missile(Clone)" || other.gameObject.name == "missile" || other.gameObject.name == "hydra(Clone)" || other.gameObject.name == "hydra" || other.gameObject.name == "AS_Bullet(Clone)" || other.gameObject.name == "AS_Bullet" || other.gameObject.name == "missile_artillery(Clone)" || other.gameObject.name == "missile_artillery" || other.gameObject.name == "srapnel" || other.gameObject.name == "srapnel(Clone)")
			{
				if (anim != null)
				{
					if (zalehavaci)
					{
						anim.SetBool("down", true);
						if (transform.parent.gameObject.GetComponent<Destruct_soldier>().walk)
						{
							// Pausing iTween on the parent freezes its tween while the soldier
							// lies down, and Delay resumes it afterwards.
							iTween.Pause(transform.parent.gameObject);
							anim.SetBool("walk", false);
						}
						StartCoroutine(Delay());
					}
					else
					{
						anim.SetBool("run", true);
						if (transform.parent.gameObject.GetComponent<Destruct_soldier>().walk)
						{
							anim.SetBool("walk", false);
						}
						StartCoroutine(Delay_Run());
					}
				}
			}
			else
			{
				// Any collider whose name is not listed destroys the whole root object, including
				// this trigger.
				Destroy(transform.parent.parent.gameObject);
			}
		}

		
		public void Update()
		{
			// Runs every frame while the root has a Rigidbody, so iMove is stopped again each
			// frame, even after the coroutines call StartMove.
			if (transform.parent.parent.gameObject.GetComponent<Rigidbody>() != null && Does_have_iMove)
			{
				iMove_Script.Stop();
			}
		}

		
		public IEnumerator Delay()
		{
			if (transform.parent.gameObject.GetComponent<Destruct_soldier>().walk)
			{
				iMove_Script.speed = 0f;
				yield return new WaitForSeconds(doba_zalehnuti);
				iMove_Script.speed = default_speed;
				anim.SetBool("down", false);
				anim.SetBool("stand", true);
				// Waiting one frame keeps stand true for a frame before it is cleared and walk is
				// set.
				yield return null;
				anim.SetBool("stand", false);
				anim.SetBool("walk", true);
				iTween.Resume(transform.parent.gameObject);
			}
			else
			{
				yield return new WaitForSeconds(doba_zalehnuti);
				anim.SetBool("down", false);
				anim.SetBool("stand", true);
				anim.SetBool("idle", true);
				yield return null;
				anim.SetBool("stand", false);
			}
			if (Does_have_iMove)
			{
				iMove_Script.StartMove();
			}
		}

		
		public IEnumerator Delay_Run()
		{
			if (transform.parent.gameObject.GetComponent<Destruct_soldier>().walk)
			{
				// For example, a default speed of 2 becomes 5 for the doba_utikani seconds spent
				// fleeing.
				iMove_Script.speed = default_speed * 2.5f;
				if (Does_have_iMove)
				{
					iMove_Script.StartMove();
				}
				// Switches to the alternate path only when one is assigned.
				if (iMove_Script.New_pathContainer != null)
				{
					iMove_Script.SetPath(iMove_Script.New_pathContainer);
				}
				yield return new WaitForSeconds(doba_utikani);
				iMove_Script.speed = default_speed;
				anim.SetBool("run", false);
				anim.SetBool("stand", true);
				yield return null;
				anim.SetBool("stand", false);
				anim.SetBool("walk", true);
				iTween.Resume(transform.parent.parent.gameObject);
			}
			else
			{
				yield return new WaitForSeconds(doba_zalehnuti);
				anim.SetBool("down", false);
				anim.SetBool("run", false);
				anim.SetBool("stand", true);
				anim.SetBool("idle", true);
				yield return null;
				anim.SetBool("stand", false);
			}
			if (Does_have_iMove)
			{
				iMove_Script.StartMove();
			}
		}

		
		public Animator anim;

		
		private float default_speed;

		
		public iMove iMove_Script;

		
		/// <summary>
		/// True makes a hit soldier lie down; false makes it run.
		/// </summary>
		public bool zalehavaci = true;

		
		/// <summary>
		/// Seconds spent fleeing; WaitForSeconds takes it as a float.
		/// </summary>
		public int doba_utikani = 8;

		
		public int doba_zalehnuti = 8;

		
		public bool Does_have_iMove = true;

		
		public static float speed_val = 1.5f;
	}
}
