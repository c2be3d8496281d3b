/*
 * Colours this object's material white while target_waypoint.waypoint_nr is 2 and yellow for any
 * other value, rechecked every frame.
 */
using UnityEngine;

namespace SOLDANOR {
    //waypoint 2
    public class Waypoint2Highlight: MonoBehaviour
    {
        public void Update()
        {
            if (target_waypoint.waypoint_nr == 2)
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
