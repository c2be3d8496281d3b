/*
 * Holds a click clip, a SlideMenu reference and the static values show and chopper; Awake and
 * Update are empty.
 */
using UnityEngine;

public class chopper_select : MonoBehaviour
{
	public AudioClip click;

	public static bool show;

	public GameObject SlideMenu;

	public static int chopper;

	public void Awake()
	{
	}

	public void Update()
	{
	}
}
