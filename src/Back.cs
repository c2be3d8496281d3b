/*
 * Menu back button that sets its sprite on wake and, when clicked, loads Main_menu and plays its
 * click sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Back : MonoBehaviour {

	public Sprite backBtn;

	public void Awake()
	{
		GetComponent<Image>().sprite = backBtn;
	}

	public void Back_BTN()
	{
		Application.LoadLevel("Main_menu");
		GetComponent<AudioSource>().Play();
	}
}
