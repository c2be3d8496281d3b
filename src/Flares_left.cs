using UnityEngine;
public class Flares_left : MonoBehaviour {

	public float Speed;
	// Use this for initialization
	public void Start () { }

    // Update is called once per frame
    public void Update()
    {
        // Moves along local -right×2 + up×2.5 scaled by Speed/3.5 per second. With Speed 3.5 that
        // is 2 units left and 2.5 up each second.
        transform.position += (-transform.right * 2f + transform.up * 2.5f) * Speed / 3.5f * Time.deltaTime;
    }
}
