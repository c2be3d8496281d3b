/*
 * From Start, plays clip2 after clip1's length plus 180 s, then clip1 after clip2's length plus
 * 360 s, each once, on this object's AudioSource. Volume is 0 in third-person view and 0.252
 * otherwise, set each frame.
 */
using System.Collections;
using UnityEngine;

namespace SOLDANOR;

public class chatter_1 : MonoBehaviour
{
	public AudioClip clip1;
	public AudioClip clip2;
	public static bool play_audio2;

	public IEnumerator Start()
	{
			yield return new WaitForSeconds(clip1.length + 180);
			GetComponent<AudioSource>().clip = clip2;
			GetComponent<AudioSource>().Play();
			yield return null;

			yield return new WaitForSeconds(clip2.length + 360);
			GetComponent<AudioSource>().clip = clip1;
			GetComponent<AudioSource>().Play();
			yield return null;
	}

	public void Update()
	{
		if (Flir_script.inThird)
		{
			GetComponent<AudioSource>().volume = 0f;
		}
		else
		{
			GetComponent<AudioSource>().volume = 0.252f;
		}
	}
}
