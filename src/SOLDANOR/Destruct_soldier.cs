/*
 * Handles damage and death for a soldier whose Animator and movement live on the parent object.
 * Awake sets pose bools on the parent Animator from the inspector flags. Update keeps a standing
 * soldier's rotation fixed and starts Bullet_impact when the sniper's static hit points at this
 * collider. OnCollisionEnter lowers health by an amount chosen from the projectile's name. Most
 * death branches set the die bool, send Stop to a parent that has iMove, add a Rigidbody and
 * Dead_soldier to the parent, and remove this collider so no further collisions reach it.
 */
using UnityEngine;
using System.Collections;	// Need this for Coroutines

// This script handles how a soldier acts when he should get hit
// It shows a soldier being hit and persists until he "dies" and falls over
namespace SOLDANOR
{
public class Destruct_soldier : MonoBehaviour
{
	public int health = 1;
	public bool destroyed = false;
	private bool killed = false;
	public Animator anim;
	public static bool changeState;
	public static bool getHit = false;

/// <summary>
/// Holds the y component of the rotation quaternion, not an angle in degrees, and Update writes it
/// back each frame.
/// </summary>
private float rotY;
	/// <summary>
	/// Shared by every soldier and rewritten in each one's Update from the same sniper hit, so all
	/// instances hold the same value.
	/// </summary>
	public static float hitTime;

	public bool lezici = false;
	public bool klecici_fire = false;
	public bool klecici = false;
	public bool stojici_fire = false;
	public bool walk = false;
	public static bool walking = false;
	Rigidbody rb;
	
	// At the start, find the Animator component on the soldier's parent object
	public void Awake()
	{
getHit = false;
		anim = transform.parent.gameObject.GetComponent<Animator>();
		// walk stays true only when it was set in the inspector and the parent also has an iMove
		// component; otherwise it is forced to false.
		if (transform.parent.gameObject.GetComponent<iMove>() != null && walk)
		{walk = true;} else {walk = false;}
		// Only a soldier that is not walking records its rotation, because only that soldier is
		// locked in Update.
		if (walk == false){rotY = transform.rotation.y;}
		changeState = false;
		destroyed = false;
		if (lezici) {anim.SetBool("down", true);}
				if (klecici_fire) {anim.SetBool("kleknout_fire", true);}
				if (stojici_fire) {anim.SetBool("stojici_fire", true);}
if (walk) {anim.SetBool("walk", true);}
	}
	
	public void Update()
	{
// Resets the quaternion's y component to the value saved in Awake on every frame, undoing turns
// about that axis for a soldier that is not walking.
if (walk == false){
Quaternion tempRot = transform.rotation;
tempRot.y = rotY;
		transform.rotation = tempRot;}
		
		// Distance divided by 805 gives the wait in seconds, so a hit 402.5 units away yields 0.5
		// s.
		hitTime = Sniper_gun.hit.distance / 805f;
                // Only the soldier whose collider the sniper's ray hit takes the shot; the
                // coroutine checks the ray's collider once more after the wait.
                if (Sniper_gun.shoot == true && Sniper_gun.hit.collider == GetComponent<Collider>())
                {
                    StartCoroutine(Bullet_impact());
                }
	}
	
	/// <summary>
	/// Used by the enemy_bullet contact; at zero health it only destroys this object and skips the
	/// animator, Rigidbody and Dead_soldier steps of the other branches.
	/// </summary>
	public void TakeDamage(int Damage)
	{
		health -= Damage;
		if(health <=0)
		{
		//This is destroying the game object this script is attached to,
		//therefore destroying whatever this was attached to (soldier, for example).
		Destroy(gameObject);
		}
	}

        public void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.name == "enemy_bullet(Clone)")
        {
            // Four damage kills a soldier with the default health of 1 at once, while one with
            // health 5 drops to 1 and survives.
            TakeDamage(4);
        }

        if (other.gameObject.name == "player_Helicopter")
        {
            // Only a contact faster than 8 units per second relative to the helicopter kills; a
            // slower touch changes nothing.
            if (other.relativeVelocity.magnitude > 8)
            {
                // Subtracting health from itself sets it to 0, so this hit kills whatever health
                // was left, for example 3 becomes 0.
                health -= health;

                if (health <= 0)
                {
                    // Sets tempLocked and clears locked on target_helfires for each death in this
                    // branch, as the machine-gun, missile, hydra and sniper deaths also do.
                    target_helfires.tempLocked = true;
                    target_helfires.locked = false;
anim.SetBool("down", false);
anim.SetBool("walk", false);
anim.SetBool("run", false);
anim.SetBool("die", true);

    // Stop is sent only when the parent has an iMove; a soldier without one gets no message.
    if (transform.parent.gameObject.GetComponent<iMove>() != null){transform.parent.gameObject.SendMessage("Stop");}

// The added Rigidbody puts the parent under physics after the die animation starts, and
// Dead_soldier is attached beside it.
transform.parent.gameObject.AddComponent<Rigidbody>();
transform.parent.gameObject.AddComponent<Dead_soldier>();
    Destroy(GetComponent<Collider>());
                }
            }
        }

        // Matches by name or by the Bullet tag; unlike the other death branches, this one leaves
        // the target_helfires flags unchanged.
        if (other.gameObject.name == "AS_Bullet(Clone)" || other.gameObject.tag == "Bullet")
        {
            health--;

            if (health <= 0)
            {
    anim.SetBool("down", false);
    anim.SetBool("walk", false);
    anim.SetBool("run", false);
    anim.SetBool("die", true);

    if (transform.parent.gameObject.GetComponent<iMove>() != null){transform.parent.gameObject.SendMessage("Stop");}

transform.parent.gameObject.AddComponent<Rigidbody>();
transform.parent.gameObject.AddComponent<Dead_soldier>();
		rb = transform.parent.gameObject.GetComponent<Rigidbody>();
    // The helicopter branch leaves the added Rigidbody's mass at its default, while this branch
    // and the later ones set it to 50.
    rb.mass = 50f;
    Destroy(GetComponent<Collider>());
            }
        }

        if (other.gameObject.name == "machine_gun_bullet(Clone)" || other.gameObject.name == "machine_gun_bullet" ||
            other.gameObject.name == "machine_gun_bullet_UH60(Clone)" || other.gameObject.name == "machine_gun_bullet_UH60")
        {
            health--;

            if (health <= 0)
            {
target_helfires.tempLocked = true;
                    target_helfires.locked = false;
anim.SetBool("down", false);
anim.SetBool("walk", false);
anim.SetBool("run", false);
anim.SetBool("die", true);

    if (transform.parent.gameObject.GetComponent<iMove>() != null){transform.parent.gameObject.SendMessage("Stop");}

transform.parent.gameObject.AddComponent<Rigidbody>();
transform.parent.gameObject.AddComponent<Dead_soldier>();
		rb = transform.parent.gameObject.GetComponent<Rigidbody>();
    rb.mass = 50f;
    Destroy(GetComponent<Collider>());
            }
        }

        if (other.gameObject.name == "missile(Clone)" || other.gameObject.name == "missile")
        {
                // Missile and artillery hits both set health to zero outright, so they kill no
                // matter how much health is left.
                health -= health;

                if (health <= 0)
                {
                    target_helfires.tempLocked = true;
                    target_helfires.locked = false;
anim.SetBool("down", false);
anim.SetBool("walk", false);
anim.SetBool("run", false);
anim.SetBool("die", true);

    if (transform.parent.gameObject.GetComponent<iMove>() != null){transform.parent.gameObject.SendMessage("Stop");}

transform.parent.gameObject.AddComponent<Rigidbody>();
transform.parent.gameObject.AddComponent<Dead_soldier>();
		rb = transform.parent.gameObject.GetComponent<Rigidbody>();
    rb.mass = 50f;
    Destroy(GetComponent<Collider>());
                }
        }

        if (other.gameObject.name == "missile_artillery(Clone)" || other.gameObject.name == "missile_artillery")
        {
                health -= health;

                if (health <= 0)
                {
                    target_helfires.tempLocked = true;
                    target_helfires.locked = false;
anim.SetBool("down", false);
anim.SetBool("walk", false);
anim.SetBool("run", false);
anim.SetBool("die", true);

    if (transform.parent.gameObject.GetComponent<iMove>() != null){transform.parent.gameObject.SendMessage("Stop");}

transform.parent.gameObject.AddComponent<Rigidbody>();
transform.parent.gameObject.AddComponent<Dead_soldier>();
		rb = transform.parent.gameObject.GetComponent<Rigidbody>();
    rb.mass = 50f;
    Destroy(GetComponent<Collider>());
                }
        }

        if (other.gameObject.name == "hydra(Clone)" || other.gameObject.name == "hydra")
        {
                // A hydra hit costs 5, so any soldier at 5 health or less dies from one.
                health -= 5;

                if (health <= 0)
                {
                    target_helfires.tempLocked = true;
                    target_helfires.locked = false;
anim.SetBool("down", false);
anim.SetBool("walk", false);
anim.SetBool("run", false);
anim.SetBool("die", true);

    if (transform.parent.gameObject.GetComponent<iMove>() != null){transform.parent.gameObject.SendMessage("Stop");}

transform.parent.gameObject.AddComponent<Rigidbody>();
transform.parent.gameObject.AddComponent<Dead_soldier>();
		rb = transform.parent.gameObject.GetComponent<Rigidbody>();
    rb.mass = 50f;
    Destroy(GetComponent<Collider>());
                }
        }
    }
	
/// <summary>
/// Waits for the round's flight time, then applies death only if the sniper ray hit this soldier's
/// collider. killed keeps death from running twice, and shoot is cleared at the start, so Update starts this once a shot.
/// </summary>
public IEnumerator Bullet_impact()
    {
        Sniper_gun.shoot = false;
        // Health drops when the shot is fired; if it stays above zero, the coroutine ends here
        // with no wait and no death.
        health--;

        if (health <= 0)
        {
            // The checks below read Sniper_gun.hit after the wait, so they see whatever the latest
            // shot has stored there.
            yield return new WaitForSeconds(hitTime);
            if (Sniper_gun.hit.collider != null)
            {
                if (Sniper_gun.hit.collider == gameObject.GetComponent<Collider>())
                {
                    if (killed == false)
                    {
                        float y = transform.position.y - 0.5f;
                        Vector3 ragPosition = new Vector3(transform.position.x, y, transform.position.z);

                        target_helfires.tempLocked = true;
                        target_helfires.locked = false;
anim.SetBool("down", false);
anim.SetBool("walk", false);
anim.SetBool("run", false);
anim.SetBool("die", true);

    if (transform.parent.gameObject.GetComponent<iMove>() != null){transform.parent.gameObject.SendMessage("Stop");}

transform.parent.gameObject.AddComponent<Rigidbody>();
transform.parent.gameObject.AddComponent<Dead_soldier>();
		rb = transform.parent.gameObject.GetComponent<Rigidbody>();
    rb.mass = 50f;
    Destroy(GetComponent<Collider>());
                        // destroyed is set only on this path; the collision deaths leave it false.
                        destroyed = true;
                        killed = true;
                    }
                }
            }
        }
    }
}
}
