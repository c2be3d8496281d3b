/*
 * Each frame, slides this object along local z toward a target that moves back by half of any rise
 * in Paka_rotor.hodnota.
 */
using UnityEngine;

namespace SOLDANOR{
public class Collective_pivot_v22 : MonoBehaviour {

	private float defaultPos;
	private float valZ;
    private float smoothTime = 0.3F;

    void Start () {
        defaultPos = transform.localPosition.z + (Paka_rotor.hodnota / 2);      
    }
	
	void Update () {
        // With a start z of 1 and a start lever of 0, a lever of 1 targets 0.5.
        valZ = defaultPos - (Paka_rotor.hodnota / 2);

        Vector3 tmp = transform.localPosition;
        tmp.z = Mathf.Lerp(transform.localPosition.z, valZ, smoothTime);
        transform.localPosition = tmp;


	}
}

}
