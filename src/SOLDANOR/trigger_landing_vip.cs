/*
 * The first time an object named Collider enters, sets static splneno, plays this object's audio
 * after 2 s and moves the waypoint state on. In missions 2, 5, 27, 28 and 32 it marks waypoint 3
 * and state 4; in all other missions it marks waypoint 1 and state 2.
 */
using UnityEngine;
using System.Collections;
namespace SOLDANOR{
public class trigger_landing_vip : MonoBehaviour {

    public Collider coll;
    public static bool splneno;

	// Use this for initialization
	void Awake () {
        // Read by Mission_failed and Complete_mission_10; reset whenever this object wakes.
        splneno = false;
	}
	
    void OnTriggerEnter(Collider other) {
        // Reacts to any object named exactly "Collider", once.
        if (other.gameObject.name == "Collider" && !splneno) {

            if (target_waypoint.missionNr == 2
                    || target_waypoint.missionNr == 5
                    || target_waypoint.missionNr == 27
                    || target_waypoint.missionNr == 28
                    || target_waypoint.missionNr == 32)
            {
                splneno = true;
                StartCoroutine(Vyloz());
                target_waypoint.waypoint3_reached = true;
                target_waypoint.waypoint_nr = 4;
            }
            else {

                splneno = true;
                StartCoroutine(Vyloz());
                target_waypoint.waypoint1_reached = true;
                target_waypoint.waypoint_nr = 2;
            }
           
        }
    }
    public IEnumerator Vyloz()
    {
        yield return new WaitForSeconds(2f);
        GetComponent<AudioSource>().Play();

    }
}
}
