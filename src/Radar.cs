/*
 * Draws a top-down minimap in the immediate-mode GUI. Start sizes the radar as a square fraction
 * of the screen width, fixes its screen center, builds 3x3 single-color blip textures and, unless
 * the type is Textured, paints a ring background; it then takes the first object tagged
 * radarCenterTag as the reference point. Each OnGUI call draws the background, finds the objects
 * for each enabled blip tag and hands them to drawBlip, which places them by their X/Z offset from
 * that reference. The center marker is drawn last, on top of the blips.
 */
using UnityEngine;

public class Radar : MonoBehaviour
{

    public enum RadarLocations {	TopLeft = 0,
								   	TopCenter = 1,
								   	TopRight = 2,
								   	BottomLeft = 3,
								   	BottomCenter = 4,
								   	BottomRight = 5,
								   	Left = 6,
                                    Center = 7,
                                    Right = 8,
								    Custom = 9
								  };  
	/// <summary>
	/// Turned into a pixel center only once, by setRadarLocation in Start, so changing it
	/// afterwards does not move the radar.
	/// </summary>
	public 		RadarLocations 	radarLocation 		= RadarLocations.BottomCenter;
    public 		Vector2 			radarLocationCustom;								// set if "radarLocation" is set to "Custom"

    public enum RadarTypes {	Textured = 0,
							   	Round = 1,
							   	Transparent = 2 
							  };  
	public 		RadarTypes 		radarType 			= RadarTypes.Round;
	public 		Texture2D 		radarTexture;										// radar texture - used with "Textured" and "Round" "radarType"

	public  	Color 				radarBackgroundA 	= new Color(255, 255, 0);		// used with "Round" "radarType"
	public 		Color 				radarBackgroundB 	= new Color(0, 255, 255);		// used with "Round" "radarType"

	/// <summary>
	/// A fraction, not a percent: 0.20 on a 1000-pixel-wide screen gives a 200x200 radar, because
	/// the height is set equal to the width.
	/// </summary>
	public 		float 			radarSize 		 	= 0.20f;							// percent of the screen width

	/// <summary>
	/// Scales world X/Z offsets into pixels and also sets the visible range: with a 200-pixel
	/// radar, 0.6 shows objects up to (200-2)*0.5/0.6 = 165 units away.
	/// </summary>
	public 		float 			radarZoom 			= 0.60f;							// amount to shrink (< 1.0) or enlarge (> 1.0) scene

	public 		bool 			radarCenterActive 	= false;				
	public 		string 			radarCenterTag 		= "";

	public 		bool 			radarBlip1Active 	= false;
    public 		string 			radarBlip1Tag		= "";
	public 		Color 				radarCenterColor 	= new Color(255, 255, 255);
	public 		Color 				radarBlip1Color 	= new Color(0, 0, 255);

	public 		bool 			radarBlip2Active 	= false;
    public 		string 			radarBlip2Tag 		= "";
	public 		Color 				radarBlip2Color 	= new Color(0, 255, 0);

	public 		bool 			radarBlip3Active 	= false;
    public 		string 			radarBlip3Tag 		= "";
	public 		Color 				radarBlip3Color 	= new Color(255, 0, 0);

	public 		bool 			radarBlip4Active 	= false;
    public 		string 			radarBlip4Tag 		= "";
	public 		Color 				radarBlip4Color 	= new Color(255, 0, 255);

   		 		/// <summary>
   		 		/// Every blip is measured from this object, and drawBlip draws nothing while it is
   		 		/// null or destroyed.
   		 		/// </summary>
   		 		GameObject 		_centerObject;


   		 		int 			_radarWidth  = 0;
   		 		int 			_radarHeight = 0;

   		 		Vector2 			_radarCenter;

   	 			Texture2D 		_radarCenterTexture;
   	 			Texture2D 		_radarBlip1Texture;	
   	 			Texture2D 		_radarBlip2Texture;	
   	 			Texture2D 		_radarBlip3Texture;	
   	 			Texture2D 		_radarBlip4Texture;


	void Start () 
		{
				_radarWidth  = (int) (Screen.width * radarSize);
				_radarHeight = _radarWidth;
				// Must run after the size is known, because the edge anchors subtract half the
				// radar width and height.
				setRadarLocation();
				
			// textures
				_radarCenterTexture	= new Texture2D(3, 3, TextureFormat.RGB24, false);
				_radarBlip1Texture	= new Texture2D(3, 3, TextureFormat.RGB24, false);
				_radarBlip2Texture	= new Texture2D(3, 3, TextureFormat.RGB24, false);
				_radarBlip3Texture	= new Texture2D(3, 3, TextureFormat.RGB24, false);
				_radarBlip4Texture	= new Texture2D(3, 3, TextureFormat.RGB24, false);

				CreateBlipTexture(_radarCenterTexture, radarCenterColor);
				CreateBlipTexture(_radarBlip1Texture, radarBlip1Color);
				CreateBlipTexture(_radarBlip2Texture, radarBlip2Color);
				CreateBlipTexture(_radarBlip3Texture, radarBlip3Color);
				CreateBlipTexture(_radarBlip4Texture, radarBlip4Color);
			
				// Round and Transparent both replace any assigned radarTexture with a generated
				// ring texture; only Textured keeps the one set in the inspector.
				if (radarType != RadarTypes.Textured)
				{
					radarTexture = new Texture2D(_radarWidth, _radarHeight, TextureFormat.RGB24, false);
					CreateRoundTexture(radarTexture, radarBackgroundA, radarBackgroundB);
				}

			// grab Center object
				GameObject[] tempObjects;  
  				// Needs at least one object tagged radarCenterTag, since an empty result makes
  				// index 0 throw; with several matches only the first one returned is used.
  				tempObjects = GameObject.FindGameObjectsWithTag(radarCenterTag);
    		    _centerObject = tempObjects[0]; 

		}
		

    void OnGUI()
		{
		    if (radarType != RadarTypes.Transparent)
			{
				// Rect takes the top-left corner, so half the size is subtracted from the center;
				// integer halves truncate for odd widths.
				Rect radarR  = new Rect(_radarCenter.x - (_radarWidth / 2), _radarCenter.y - (_radarHeight / 2), _radarWidth, _radarHeight);
				GUI.DrawTexture(radarR, radarTexture);
			}
			
			if (radarBlip1Active)
			{
				GameObject[] tempObjects;  
  				// Tags are looked up again on every OnGUI call, so objects created or destroyed
  				// during play show up or disappear without further setup.
  				tempObjects = GameObject.FindGameObjectsWithTag(radarBlip1Tag);
  				foreach (GameObject go in tempObjects)
  				{
  				    drawBlip(go, _radarBlip1Texture);	  
  				}
			}
			
			if (radarBlip2Active)
			{
				GameObject[] tempObjects;  
  				tempObjects = GameObject.FindGameObjectsWithTag(radarBlip2Tag);
  				foreach (GameObject go in tempObjects)
  				{
  				    drawBlip(go, _radarBlip2Texture);	  
  				}
			}
			
			if (radarBlip3Active)
			{
				GameObject[] tempObjects;  
  				tempObjects = GameObject.FindGameObjectsWithTag(radarBlip3Tag);
  				foreach (GameObject go in tempObjects)
  				{
  				    drawBlip(go, _radarBlip3Texture);	  
  				}
			}
			
			if (radarBlip4Active)
			{
				GameObject[] tempObjects;  
  				tempObjects = GameObject.FindGameObjectsWithTag(radarBlip4Tag);
  				foreach (GameObject go in tempObjects)
  				{
  				    drawBlip(go, _radarBlip4Texture);	  
  				}
			}
			
			if (radarCenterActive)
			{
				Rect centerR = new Rect(_radarCenter.x - 1.5f, _radarCenter.y - 1.5f, 3.0f, 3.0f);
				GUI.DrawTexture(centerR, _radarCenterTexture);
			}
		}
		
	
    void drawBlip(GameObject go, Texture2D blipTexture)
		{
		    if (_centerObject) 
		    {
				Vector3 Pos = _centerObject.transform.position;
				Vector3 blipPos = go.transform.position;
				// Full 3D distance, so a height difference counts toward the range test even
				// though only X and Z are plotted.
				float dist = Vector3.Distance(Pos, blipPos);
				
				// Center minus blip: a blip 100 units toward +X gives deltaX = -100, which becomes
				// -60 at zoom 0.6, and the subtraction below then places it 60 pixels right of
				// center.
				float deltaX = Pos.x - blipPos.x;
				float deltaZ = Pos.z - blipPos.z;

				deltaX *= radarZoom;
				deltaZ *= radarZoom;
				
				// Dividing by zoom turns the pixel radius, inset one pixel on each side, back into
				// world units so it can be compared with the unscaled distance.
				double radarRadius = (_radarWidth - 2) * 0.5 / radarZoom;
				if (dist <= radarRadius)
				{	
					// World +Z points up on screen: such a blip has a negative deltaZ, and adding
					// it lowers the GUI y. The 3-pixel offsets center the 6x6 rect on the point.
					Rect blipR = new Rect(_radarCenter.x - deltaX - 3.0f, _radarCenter.y + deltaZ - 3.0f, 6.0f, 6.0f);
					GUI.DrawTexture(blipR, blipTexture);
				}
		    }
		}
		
		
	/// <summary>
	/// SetPixels at mip 0 expects one color per pixel, so the nine entries must match the 3x3
	/// texture; Apply uploads the change.
	/// </summary>
	void CreateBlipTexture (Texture2D tex, Color c)
		{
    		Color[] outputColor =new Color[]{c,c,c,
											 c,c,c,
											 c,c,c};
 
    		tex.SetPixels(outputColor, 0);
    		tex.Apply();
		}

	void CreateRoundTexture (Texture2D tex, Color a, Color b) 
		{
		    Color outside = new Color(0, 0, 0);
		    
		    // Each band is an eighth of the radar width; with a width of 200 that is 25, giving
		    // discs of radius 100, 75, 50 and 25.
		    int circleRadius = _radarWidth / 2 / 4;

			// Paints every pixel black first, so the corners outside the largest disc stay black;
			// width serves for both axes because the radar is square.
			for (int fillY = 0; fillY < _radarWidth; fillY++)
       			for (int fillX = 0; fillX < _radarWidth; fillX++)
	       			tex.SetPixel(fillX, fillY, outside);
		
			// Draws the largest disc first so each smaller one overwrites the middle of the one
			// before: radii 4 and 2 use a, radii 3 and 1 use b.
			for (int radius = 4; radius > 0; radius--) 
			    {
					if (radius % 2 == 0)
						outside = a;
					else
						outside = b;

					DrawFilledCircle( tex, _radarWidth / 2, _radarHeight / 2, radius * circleRadius, outside);
				}
		    tex.Apply(); 
		}

	/// <summary>
	/// Fills column by column: for each x in [-r, r) it takes the truncated half-height sqrt(r*r -
	/// x*x) and fills y in [-height, height). With r = 25, x = -25 gives no pixels and x = 0 fills
	/// cy-25 through cy+24.
	/// </summary>
	void DrawFilledCircle( Texture2D tex, int cx, int cy, int r, Color c)
		{
			for (int x = -r; x < r; x ++)
			    {
					int height = (int)Mathf.Sqrt(r*r - x*x); 
 
 			        for (int y = -height; y < height; y ++)
			            tex.SetPixel(x + cx, y + cy, c); 
			   	}
		}
		
	/// <summary>
	/// Anchors the center so that the square touches the chosen edges: Top rows use half the height
	/// as y, Bottom rows subtract it from the screen height, and Custom uses radarLocationCustom as
	/// the pixel center.
	/// </summary>
	void setRadarLocation()
		{ 
		    if (radarLocation == RadarLocations.TopLeft)
		        _radarCenter = new Vector2((_radarWidth / 2), (_radarHeight / 2));
		    else if (radarLocation == RadarLocations.TopCenter)
		        _radarCenter = new Vector2((Screen.width / 2), (_radarHeight / 2));
		    else if (radarLocation == RadarLocations.TopRight)
		        _radarCenter = new Vector2(Screen.width - (_radarWidth / 2), (_radarHeight / 2));
	     	else if (radarLocation == RadarLocations.Left)
		        _radarCenter = new Vector2((_radarWidth / 2), (Screen.height / 2));
		    else if (radarLocation == RadarLocations.Center)
		        _radarCenter = new Vector2((Screen.width / 2), (Screen.height / 2));
		    else if (radarLocation == RadarLocations.Right)
		        _radarCenter = new Vector2(Screen.width - (_radarWidth / 2), (Screen.height / 2));
		    else if (radarLocation == RadarLocations.BottomLeft)
		        _radarCenter = new Vector2((_radarWidth / 2), Screen.height - (_radarHeight / 2));
		    else if (radarLocation == RadarLocations.BottomCenter)
		        _radarCenter = new Vector2((Screen.width / 2), Screen.height - (_radarHeight / 2));
		    else if (radarLocation == RadarLocations.BottomRight)
		        _radarCenter = new Vector2(Screen.width - (_radarWidth / 2), Screen.height - (_radarHeight / 2));
		    else if (radarLocation == RadarLocations.Custom)
		        _radarCenter = radarLocationCustom;
		}

}
