/*
 * Each frame, eases the raw x component of this object's local rotation quaternion toward a target
 * driven by the shared lever value.
 */
using UnityEngine;

namespace SOLDANOR{
public class Collective_pivot_hh60 : MonoBehaviour {

	private float defaultRot;
	private float valX;
    private float smoothTime = 0.3F;

    void Start () {
        defaultRot = transform.localRotation.x - Paka_rotor.hodnota;         
    }
	
	void Update () {
        valX = defaultRot + Paka_rotor.hodnota / 2;

        Quaternion tmp = transform.localRotation;
        // Closes 30% of the remaining gap per frame, so how fast it eases depends on frame rate.
        tmp.x = Mathf.LerpAngle(transform.localRotation.x, valX, smoothTime);
        transform.localRotation = tmp;


	}
}
}
