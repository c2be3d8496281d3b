/*
 * Shows a help icon, scaled up on some wide screens, and flips the static show_help flag each time
 * it is clicked; on the first launch, Awake turns the flag on and records that it has done so.
 */
using UnityEngine;

public class help_button : MonoBehaviour {

	public Texture2D Icon;
	public static bool show_help;
	
	// Use this for initialization
	  public void Start () {

		  // Both sizes are read before any change, so each scale applies to the Inspector size:
		  // widths over 2000 get 2x, except exactly 2436, which gets 1.7x, and exactly 1920 gets
		  // 1.69x; all other widths keep it.
		  float width = GetComponent<GUITexture>().pixelInset.width;
          float height = GetComponent<GUITexture>().pixelInset.height;

		  if (Screen.width > 2000)
		  {

              if (Screen.width == 2436)
              {
                  Rect pixGT = GetComponent<GUITexture>().pixelInset;
                  pixGT.width = width * 1.7f;
                  GetComponent<GUITexture>().pixelInset = pixGT;

                  Rect pixGT_1 = GetComponent<GUITexture>().pixelInset;
                  pixGT_1.height = height * 1.7f;
                  GetComponent<GUITexture>().pixelInset = pixGT_1;
              }
              else
              {
                  Rect pixGT = GetComponent<GUITexture>().pixelInset;
                  pixGT.width = width * 2;
                  GetComponent<GUITexture>().pixelInset = pixGT;

                  Rect pixGT_1 = GetComponent<GUITexture>().pixelInset;
                  pixGT_1.height = height * 2;
                  GetComponent<GUITexture>().pixelInset = pixGT_1;
              }
		  }


		  if (Screen.width == 1920)
		  {

			  Rect pixGT = GetComponent<GUITexture>().pixelInset;
			  pixGT.width = width * 1.69f;
			  GetComponent<GUITexture>().pixelInset = pixGT;

              Rect pixGT_1 = GetComponent<GUITexture>().pixelInset;
              pixGT_1.height = height * 1.69f;
              GetComponent<GUITexture>().pixelInset = pixGT_1;



		  }

        GetComponent<GUITexture>().texture = Icon;

	}

    public void Awake (){

        // A missing key reads as 0, so help is shown on the first launch and the stored 1 turns it
        // off on later ones.
        if (PlayerPrefs.GetInt("first_launch_v1") == 0)
        {
            show_help = true;

            PlayerPrefs.SetInt("first_launch_v1", 1);
        }
        else
        {
            show_help = false;
        }

	}
	
	// Update is called once per frame
	 public void Update () {
	
	
	    // A press that misses the icon leaves show_help unchanged.
	    if ( (Input.GetMouseButtonDown(0) && 
		      GetComponent<GUITexture>().HitTest(Input.mousePosition)))
	    {
	        if(show_help == true){show_help = false;}else{show_help = true;}	     
	    }
	}
}
