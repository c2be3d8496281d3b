/*
 * Colours this object's material white while target_waypoint.waypoint_nr is 3 and yellow for any
 * other value, rechecked every frame.
 */
using UnityEngine;

namespace SOLDANOR {
    //waypoint 3
    public class Waypoint3Highlight: MonoBehaviour
    {
        public void Update()
        {
            if (target_waypoint.waypoint_nr == 3)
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
