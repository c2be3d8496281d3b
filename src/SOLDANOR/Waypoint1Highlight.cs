/*
 * Colours this object's material white while target_waypoint.waypoint_nr is 1 and yellow for any
 * other value, rechecked every frame.
 */
using UnityEngine;

namespace SOLDANOR {
    //waypoint 1
    public class Waypoint1Highlight: MonoBehaviour
    {
        public void Update()
        {
            if (target_waypoint.waypoint_nr == 1)
            {
                GetComponent<Renderer>().material.color = Color.white;
            }
            else 
            {
                GetComponent<Renderer>().material.color = Color.yellow;
            }
        }
    }
}
