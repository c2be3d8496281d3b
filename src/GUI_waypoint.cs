/*
 * Holds inspector-set waypoint flags and timings, with no behaviour.
 */
using UnityEngine;

public class GUI_waypoint : MonoBehaviour {

	public bool show;
    public float timeToShow;
    public float timeToHide;
    public bool waypointShowed;

}
