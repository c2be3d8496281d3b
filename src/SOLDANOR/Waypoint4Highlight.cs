/*
 * Colours this object's material white while target_waypoint.waypoint_nr is 4 and yellow for any
 * other value, rechecked every frame.
 */
using UnityEngine;

namespace SOLDANOR {
    //waypoint 4
    public class Waypoint4Highlight: MonoBehaviour
    {
        public void Update()
        {
            if (target_waypoint.waypoint_nr == 4)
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
