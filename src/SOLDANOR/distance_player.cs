/*
 * Each frame, in the editor too, stores the distance from this object to target in a static field
 * that every instance overwrites.
 */
using UnityEngine;
 using System.Collections.Generic; // necessary for Lists
namespace SOLDANOR;
[ExecuteInEditMode]

public class distance_player : MonoBehaviour {

public static float distance_target;
public Transform target;
private void Update()
 {
     if (target != null)
     {
      distance_target = Vector3.Distance(target.transform.position, transform.position);
     }
 }

}
