/*
 * Turns a launcher toward a shared rocket target while rocket_radius.inRadius is set and the
 * helicopter has not crashed, and launches a rocket while the shared fired flag is clear.
 */
using UnityEngine;

namespace SOLDANOR {
public class raketomet_rotation_ai : MonoBehaviour {

		public Transform target;

		
		public Transform rocketPrefab;
		public int savedTime;
		public int curtarget;
		
		public float damp = 1.0f;
		
		// Update is called once per frame
		public void Update ()
	{
			if (rocket_radius.inRadius && !helicopter_script.crashedHelicopter) {
        if (target != null)
        {
            // Publishes this target to the static raketomet_rotation.rocket_target; with no target
            // set, whatever is already stored there gets used.
            raketomet_rotation.rocket_target = target.transform;
        }
				if (raketomet_rotation.rocket_target != null) {
						Quaternion rocketRotation = Quaternion.LookRotation (raketomet_rotation.rocket_target.position - transform.position);
						// Slerping by deltaTime*damp covers a fraction of the remaining angle each
						// frame, so the turn eases in toward the target.
						transform.rotation = Quaternion.Slerp (transform.rotation, rocketRotation, Time.deltaTime * damp);
						Shoot ();
				}

				}

		}	
		public void Shoot ()
		{
			// This flag is shared and never cleared in this class, so it allows one launch at most
			// while it stays true; the rocket spawns at the child named spawnPoint.
			if (raketomet_rotation.fired == false) {
					Instantiate(rocketPrefab, transform.Find("spawnPoint").transform.position,Quaternion.identity);
					raketomet_rotation.fired = true;
            
				}
		}
			
		
			
}
}
