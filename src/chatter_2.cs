/*
 * Waits for audio1's clip length in scaled seconds, then plays this object's own AudioSource once.
 */
using System.Collections;
using UnityEngine;

public class chatter_2 : MonoBehaviour
{
	public AudioSource audio1;

	public IEnumerator Start()
	{
		yield return new WaitForSeconds(audio1.clip.length);
		GetComponent<AudioSource>().Play();
	}
}
