/*
 * Plays this object's AudioSource each time a collider tagged Friendly enters its trigger.
 */
using UnityEngine;

// sound trigger
public class war_sound: MonoBehaviour
{
	public GameObject target; 

	public void Start()
	{

	}

    public void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Friendly")
        {
            GetComponent<AudioSource>().Play();

        }
    }
}
