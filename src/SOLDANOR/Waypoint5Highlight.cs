/*
 * Colours this object's material white while target_waypoint.waypoint_nr is 5 and yellow for any
 * other value, rechecked every frame.
 */
using UnityEngine;

namespace SOLDANOR {
    //waypoint 5
    public class Waypoint5Highlight: MonoBehaviour
    {
        public void Update()
        {
            if (target_waypoint.waypoint_nr == 5)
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
