using UnityEngine;
public class Flares_right : MonoBehaviour {

	public float Speed;
	// Use this for initialization
	public void Start () { }

    // Update is called once per frame
    public void Update()
    {
        // Moves along local right×2 + up×2 scaled by Speed/3 per second. With Speed 3 that is 2
        // units right and 2 up each second.
        transform.position += (transform.right * 2f + transform.up * 2f) * Speed/3f * Time.deltaTime;
    }
}
