/*
 * Each frame, eases the raw z component of this object's local rotation quaternion toward a target
 * driven by the shared lever value.
 */
using UnityEngine;

namespace SOLDANOR{
public class Collective_pivot : MonoBehaviour {

	private float defaultRot;
	private float valZ;
    private float smoothTime = 0.3F;

    void Start () {
        defaultRot = transform.localRotation.z - Paka_rotor.hodnota;      
    }
	
	void Update () {
        // With a start z of 0.1 and a start lever of 0, a lever of 0.6 targets 0.4.
        valZ = defaultRot + (Paka_rotor.hodnota / 2);

        Quaternion tmp = transform.localRotation;
        tmp.z = Mathf.LerpAngle(transform.localRotation.z, valZ, smoothTime);
        transform.localRotation = tmp;


	}
}

}
