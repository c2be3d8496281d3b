/*
 * Sizes the GUITexture loading image once at startup. A screen exactly 1920 pixels wide gets a
 * full-screen inset; any other width gets a fixed 2048×1536 inset.
 */
using UnityEngine;

public class Loading_img : MonoBehaviour
{

    void Start()
    {
        //CustomLoadingScreen
        Rect inset = GetComponent<GUITexture>().pixelInset;
        if (Screen.width == 1920)
        {
            //64bit full resolution
            inset.width = Screen.width;
            inset.height = Screen.height;
            // Negative half-size offsets centre the rectangle: at 1920×1080 these give x = −960
            // and y = −540.
            inset.x = -Screen.width / 2;
            inset.y = -Screen.height / 2;
        }
        else
        {
            //pc, mac, linux
            inset.x = -1024;
            inset.y = -768;
            inset.width = 2048;
            inset.height = 1536;
        }
        GetComponent<GUITexture>().pixelInset = inset;

    }
}
