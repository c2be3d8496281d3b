/*
 * Flips the static tutorialOn flag, read by other scripts, whenever the GUI texture is clicked.
 * Each click also swaps the texture and plays its AudioSource; Awake starts the flag on.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
	
	public static bool tutorialOn;
	public Texture2D tutorialOfftex;
	public Texture2D tutorialOntex;
	
	public void  Awake()
	{
		GetComponent<GUITexture>().texture = tutorialOntex;
		tutorialOn = true;
	}
	
	public void  Update()
	{
		if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
		{
			GetComponent<AudioSource>().Play();
			if (tutorialOn)
			{
				tutorialOn = false;
				GetComponent<GUITexture>().texture = tutorialOfftex;
			}else
			{
				tutorialOn = true;
				GetComponent<GUITexture>().texture = tutorialOntex;
			}
		}
	}
}
