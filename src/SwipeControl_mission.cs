using UnityEngine;
using System.Collections;

/// <summary>
/// Swipe picker for the mission list: turns horizontal mouse or touch drags into an integer index
/// (currentValue), eases a float (smoothValue) toward it, and every frame writes the chosen index
/// to the "mission" pref and to Mission_control.mission.
/// </summary>
public class SwipeControl_mission : MonoBehaviour {
	
	/// <summary>
	/// Static, so the picked index outlives this component and any scene reload; Setup overwrites
	/// it from the saved pref.
	/// </summary>
	public static int currentValue=0;				// here are the current values outputted
	public bool controlEnabled=true;				// if enabled, the object reacts to the swipe control
	public bool allowInput=true;					// if disbled, the object doesn't react to the swipe control
	public bool skipAutoSetup;						// if disbled, Setup() is called in Start() + setup variables from the inspector
	public bool clickEdgeToSwitch;					// if enabled, you can click a rect at the left / right side to decrease / increase the value (for scrolling menus)
	
	public float partWidth;							// the rect (mouseRect) width is devided by this value to work out how much value change equals to height of the moused rect
	public int startValue;							// starting value (usually 0)
	public int maxValue;							// maximal value (the swiper stops when reaching the maximal value)
		
	public Rect mouseRect;							// the area of touch / mouse
	private float partFactor=1;						// factor for calculation (1/partWidth)
	public Rect leftEdgeRectForClickSwitch=new Rect();			// left half of mouseRect
	public Rect rightEdgeRectForClickSwitch=new Rect();			// right half of mouseRect
	
	private bool touched;														// if there's either touchcount>0 or mouse drag
	/// <summary>
	/// Indexed by touch.fingerId, so it only works for finger ids 0 to 19.
	/// </summary>
	private int[] fingerStartArea=new int[20];									// remembers if the finger is missing from last frame (finger down)
	private int mouseStartArea;													// remembers if the mouse is missing from last frame (mouse down)
	public float smoothValue;													// the smoothed value (not rounded, between currentValue-smoothDragOffset and currentValue+smoothDragOffset)
	/// <summary>
	/// A release has to move the projected value more than this from currentValue before the index
	/// changes, so small nudges snap back.
	/// </summary>
	private float smoothDragOffset=0.2f;										// the distance from currentValue in which the smoothValue can range (currentValue-x.x to currentValue+x.x)
	private float smoothStartPos;												// the drag offset until the current frame (for smoothness)
	private float lastSmoothValue;
	private bool setupDone;														// set by Setup: until then the saved pick is not yet read, so it is not written over
	
	public Matrix4x4 matrix=Matrix4x4.identity;									// matrix for defining the moused rect	
											
	/// <summary>
	/// Holds the last 20 frames of smoothValue; smoothValue minus their average serves as the flick
	/// speed at release.
	/// </summary>
	private float[] prevSmoothValue=new float[20];								// the array of smoothValues from last few frames
	
	public float maxSpeed=20;
	private float realtimeStamp; // used for calculating time between frames
	private float xVelocity; // change rate
	
	private Vector2 mStartPos; // position in which the user first touched the area
	
	private Vector3 pos;
	private Vector2 tPos;

	public GameObject mission_unactive_btn;
	public Texture2D required_tex;
	public bool debug=false;

	/// <summary>
	/// Setup runs 0.2 seconds after Start, so for that time partFactor is still 1 and the edge
	/// rects are not yet built.
	/// </summary>
	public IEnumerator Start () {		
		if(clickEdgeToSwitch && !allowInput){
			Debug.LogWarning("You have enabled clickEdgeToSwitch, but it will not work because allowInput is disabled!", this);	
		}
		
		// Other components can change inspector values or call Setup themselves during this wait;
		// set skipAutoSetup if they call it.
		yield return new WaitForSeconds (0.2f);
		if(!skipAutoSetup) Setup();		// setup variables if not prevented (use the inspector settings)
	}

	
	public void Setup () {
		// partWidth must not be zero, or partFactor becomes infinity and every drag gives a
		// non-finite smoothValue.
		partFactor=1/partWidth;					// calculate the part factor from part width
		// This copies currentValue before it is reloaded from the pref, so smoothValue starts at
		// the old index and eases to the new one once input is live.
		smoothValue=currentValue;
		
		// Maps the saved string "0" to "28", and "0000" (what Update saves for index 29), to a start
		// index. Any other string (none saved, or "29" and up) leaves startValue at its inspector value.
		if(PlayerPrefs.GetString("mission")== "0"){

		startValue=0;
		
		}
		
		if(PlayerPrefs.GetString("mission")== "1"){
		
		startValue=1;
		
		}
		if(PlayerPrefs.GetString("mission")== "2"){
		
		startValue=2;
		
		}
		if(PlayerPrefs.GetString("mission")== "3"){
		
		startValue=3;
		
		}
		if(PlayerPrefs.GetString("mission")== "4"){
		
		startValue=4;
		
		}
		if(PlayerPrefs.GetString("mission")== "5"){
		
		startValue=5;
		
		}
		if(PlayerPrefs.GetString("mission")== "6"){
		
		startValue=6;
		
		}
		if(PlayerPrefs.GetString("mission")== "7"){
		
		startValue=7;
		
		}
		if(PlayerPrefs.GetString("mission")== "8"){
		
		startValue=8;
		
		}
		if(PlayerPrefs.GetString("mission")== "9"){
		
		startValue=9;
		
		}
		if(PlayerPrefs.GetString("mission")== "10"){
		
		startValue=10;
		
		}
		if(PlayerPrefs.GetString("mission")== "11"){
		
		startValue=11;
		
		}
		if(PlayerPrefs.GetString("mission")== "12"){
		
		startValue=12;
		
		}
		if(PlayerPrefs.GetString("mission")== "13"){
		
		startValue=13;
		
		}
		if(PlayerPrefs.GetString("mission")== "14"){
		
		startValue=14;
		
		}
		if(PlayerPrefs.GetString("mission")== "15"){
		
		startValue=15;
		
		}
		if(PlayerPrefs.GetString("mission")== "16"){
		
		startValue=16;
		
		}
		if(PlayerPrefs.GetString("mission")== "17"){
		
		startValue=17;
		
		}
		if(PlayerPrefs.GetString("mission")== "18"){
		
		startValue=18;
		
		}
		if(PlayerPrefs.GetString("mission")== "19"){
		
		startValue=19;
		
		}
		
		if(PlayerPrefs.GetString("mission")== "20"){
		
		startValue=20;
		
		}
		
		if(PlayerPrefs.GetString("mission")== "21"){
		
		startValue=21;
		
		}
		if(PlayerPrefs.GetString("mission")== "22"){
		
		startValue=22;
		
		}
		
		if(PlayerPrefs.GetString("mission")== "23"){
		
		startValue=23;
		
		}
		
		if(PlayerPrefs.GetString("mission")== "24"){
		
		startValue=24;
		
		}
		
		if(PlayerPrefs.GetString("mission")== "25"){
		
		startValue=25;
		
		}
		
		if(PlayerPrefs.GetString("mission")== "26"){
		
		startValue=26;
		
		}
		
		if(PlayerPrefs.GetString("mission")== "27"){
		
		startValue=27;
		
		}
		
		if(PlayerPrefs.GetString("mission")== "28"){
		
		startValue=28;
		
		}
		
		if(PlayerPrefs.GetString("mission")== "0000"){
		
		startValue=29;
		
		}

		// Restores the saved pick as the live index; Update writes it back to the pref on the next
		// frame.
		currentValue=startValue;

		if(mouseRect!=new Rect(0,0,0,0)) SetMouseRect(mouseRect);				// if mouseRect was defined, call SetMouseRect()
		// Edge rects are built from mouseRect only while the left one is still all zeros, so a
		// left rect set in the inspector also blocks the right one from being rebuilt.
		if(leftEdgeRectForClickSwitch==new Rect(0,0,0,0)) CalculateEdgeRectsFromMouseRect();	// calculate leftEdgeRectForClickSwitch and rightEdgeRectForClickSwitch from mouseRect
		
		// The identity matrix is its own inverse, so a matrix left at all zeros just becomes
		// identity.
		if(matrix==Matrix4x4.zero) matrix=Matrix4x4.identity.inverse;	// if matrix wasn't defined, use identity.inverse
		setupDone=true;
	}
	
	
	public void SetMouseRect (Rect myRect) {		// use this function if you want to set mouseRect through a script (gets called from Setup() when it's defined in the inspector)
		mouseRect=myRect;							// set mouseRect
	}
	
	public void CalculateEdgeRectsFromMouseRect () {			// calculate the edge rects from mouseRect (if they're not defined)
		CalculateEdgeRectsFromMouseRect(mouseRect);				// specify myRect to be mouseRect
	}
	
	
	/// <summary>
	/// Splits myRect into two equal halves. For example x=100 and width=400 give a left half at 100
	/// and a right half at 300, each 200 wide.
	/// </summary>
	public void CalculateEdgeRectsFromMouseRect (Rect myRect) {	// calculate the positions of the edge rects from a given myRect (used when leftEdgeRect and rightEdgeRect are not defined)
		// left
		leftEdgeRectForClickSwitch.x=myRect.x;
		leftEdgeRectForClickSwitch.y=myRect.y;
		leftEdgeRectForClickSwitch.width=myRect.width*0.5f;
		leftEdgeRectForClickSwitch.height=myRect.height;
		
		
		// right
		rightEdgeRectForClickSwitch.x=myRect.x+myRect.width*0.5f;
		rightEdgeRectForClickSwitch.y=myRect.y;
		rightEdgeRectForClickSwitch.width=myRect.width*0.5f;
		rightEdgeRectForClickSwitch.height=myRect.height;
	}
	
	
	public void SetEdgeRects (Rect leftRect, Rect rightRect) {		// if you want to set the edge rects for clickEdgeToSwitch
		leftEdgeRectForClickSwitch=leftRect;	// left edge rect = left rect (obviously)		
		rightEdgeRectForClickSwitch=rightRect;	// right edge rect = right rect (again, obviously)
	}
	
	
	/// <summary>
	/// An empty array gives 0/0, which is NaN; the one array passed here always has 20 entries.
	/// </summary>
	public float GetAvgValue (float[] arr) {	// get average value of an array
		float avg=0;							// define a new float
		for(int i=0;i<arr.Length;i++){			// add every array element;
			avg+=arr[i];						// avg = avg + arr[i]
		}										//
		return avg/arr.Length;					// return avg / ammount of element in arr
	}
	
	
	public void FillArrayWithValue (float[] arr, float val) {	// fill array with value
		for(int i=0;i<arr.Length;i++){							// repeat until end of arr
			arr[i]=val;											// arr[i] = val
		}
	}


	/// <summary>
	/// Input is read only while no flight or tutorial has started, but once Setup has run the index
	/// is written to the prefs every frame no matter what.
	/// </summary>
	public void Update () {
		if(controlEnabled && simulation_btn.flySimulation == false && ControlsInfo.flyTutorial == false)
		{
		touched=false;										// reset touched
		if(allowInput){										// if input is allowed (is it's disabled, the object just uses the last assigned currentValue's)
			// GetMouseButtonUp is included so the release frame is still handled after
			// GetMouseButton has turned false.
			if(Input.GetMouseButton(0) || Input.GetMouseButtonUp(0)) {						// if touched (you must use GetMouseButton instead of GetMouseButtonDown if you want to have it smooth)
				// Flips y so it matches GUI coordinates, which have their origin at the top left
				// like mouseRect.
				pos=new Vector3(Input.mousePosition.x, (Screen.height-Input.mousePosition.y), 0);		// calculate position (zero comes from z-position of the device)
				tPos=matrix.inverse.MultiplyPoint3x4(pos);				// calculate position with matrix offset		
				
				// A drag counts only if it began inside mouseRect; a press that starts outside is
				// ignored for the whole drag.
				if(Input.GetMouseButtonDown(0) && mouseRect.Contains(tPos))	{	// if the location is inside of activeRect and it's pressed for the first time (building momentum)
					mouseStartArea=1;											// mouse is down in the active area
				}
				
				if(mouseStartArea==1){											// if mouse has been pressed in the active area in the first frame
					touched=true;												// let the system know that there's no need to smooth the slider	
					if(Input.GetMouseButtonDown(0)){							// first frame of mouse down - so let's build momentum
						mStartPos=tPos;											// remember start position of the mouse
						// Keeps the value the same at touch-down. Later frames move it by (startX
						// - x) * partFactor * 1.5, so with partWidth 200 a 200-pixel drag to the
						// left moves it by +1.5.
						smoothStartPos=smoothValue+(tPos.x*partFactor*1.5f);	// set this variable to make it smooth (it's just a factor for calculation without having to repeat "-tPos.x*partFactor*1.5f")
						FillArrayWithValue(prevSmoothValue,smoothValue);		// fill the prevSmoothValue with smoothValue's so that there is no value altering in the start
					}
					smoothValue=smoothStartPos-(tPos.x*partFactor*1.5f);		// the smoothed value with the gradual drag		
					
					// Allows only 0.12 of overscroll past either end and never wraps around.
					if(smoothValue<-0.12f) smoothValue=-0.12f;					// ---> make it so the values DON'T loop
					else if(smoothValue>maxValue+0.12f) smoothValue=maxValue+0.12f;
						
					if(Input.GetMouseButtonUp(0)){								// if mouse has been released, change object's smoothValue to the one from button drag
						// A move under 5 pixels counts as a tap and leaves the index unchanged;
						// the clickEdgeToSwitch branch does nothing.
						if((tPos-mStartPos).sqrMagnitude < 5*5){				// ---> if it wasn't dragged more than +/- 5 units in any direction, don't change currentValue
							if(clickEdgeToSwitch){
							}
						} else if(currentValue-(smoothValue+(smoothValue-GetAvgValue(prevSmoothValue)))>smoothDragOffset || currentValue-(smoothValue+(smoothValue-GetAvgValue(prevSmoothValue)))<-smoothDragOffset) { 	// ---> only change currentValue if it's more than just a bit change
							currentValue=(int)Mathf.Round(smoothValue+(smoothValue-GetAvgValue(prevSmoothValue)));	// add smoothValue to currentValue (after looping the smooth value)
							xVelocity=smoothValue-GetAvgValue(prevSmoothValue);			// this is velocity of walking through the menu (useful for flicking, bowling, skating...)
							if(currentValue>maxValue){									// don't key in out of array range
								currentValue=maxValue;									// ---> make it so values STOP
							} else if(currentValue<0){									// ditto
								currentValue=0;
							}
						}
						
						mouseStartArea=0;									// after button is up, don't recognize the drag position until next down-click
					}
					
					// array handling:
					for(int i=prevSmoothValue.Length-1;i>0;i--){				// let each value in the array climb up
						prevSmoothValue[i]=prevSmoothValue[i-1];			// e.g. 18 to 19, 17 to 18, 16 to 17... (from the top down)
					}														// repeat until whole array climbs up
					prevSmoothValue[0]=smoothValue;							// and let there be a new value on the index of zero
				}
					
				if(mouseRect.Contains(tPos)){	// play a sound if the swiper is inside mouseRect
					// The sound is skipped at index 2, and while it still plays: this runs on every frame
					// of the press, and a new Play would restart it.
					if(currentValue>GetAvgValue(prevSmoothValue) || currentValue<GetAvgValue(prevSmoothValue)){	// if the swiper has moved a bit more
						if(currentValue != 2 && !GetComponent<AudioSource>().isPlaying){
						GetComponent<AudioSource>().Play();						// play audio source
						}
					}
				}
				
			} 
			
			// Touch follows the same steps as the mouse, tracked per finger, with no 5-pixel tap
			// check.
			foreach(Touch touch in Input.touches){					// do the same with touches (finger swiping)
				pos=new Vector3(touch.position.x, (Screen.height-touch.position.y), 0);
				tPos=matrix.inverse.MultiplyPoint3x4(pos);
				
				if(touch.phase==TouchPhase.Began && mouseRect.Contains(tPos)) {				
					fingerStartArea[touch.fingerId]=1;
				}				
				
				if(fingerStartArea[touch.fingerId]==1){					
					touched=true;										
					
					if(touch.phase==TouchPhase.Began){						
						smoothStartPos=smoothValue+(tPos.x*partFactor*1.5f);
						FillArrayWithValue(prevSmoothValue,smoothValue);
					}
					smoothValue=smoothStartPos-(tPos.x*partFactor*1.5f);
					if(smoothValue<-0.12f) smoothValue=-0.12f;					// ---> make it so the values DON'T loop
					else if(smoothValue>maxValue+0.12f) smoothValue=maxValue+0.12f;
							
					if(touch.phase==TouchPhase.Ended){		
						if(currentValue-(smoothValue+(smoothValue-GetAvgValue(prevSmoothValue)))>smoothDragOffset || currentValue-(smoothValue+(smoothValue-GetAvgValue(prevSmoothValue)))<-smoothDragOffset) { 		// only change currentValue if it's more than just a bit change
							currentValue=(int)Mathf.Round(smoothValue+(smoothValue-GetAvgValue(prevSmoothValue)));
							xVelocity=smoothValue-GetAvgValue(prevSmoothValue);			// this is velocity of walking through the menu (useful for flicking, bowling, skating...)		
							if(currentValue>maxValue){									// don't key in out of array range
								currentValue=maxValue;									// ---> make it so values STOP
							} else if(currentValue<0){									// ditto
								currentValue=0;
							}

							if(mouseRect.Contains(tPos)){	// play a sound if the swiper is inside mouseRect
								if(currentValue>GetAvgValue(prevSmoothValue) || currentValue<GetAvgValue(prevSmoothValue)){	// if the swiper has moved a bit more
								if(currentValue != 2){
								GetComponent<AudioSource>().Play();								// play audio source
								}
								}
							}
							
						}			
					}
					
					// array handling:
					for(int i=prevSmoothValue.Length-1;i>0;i--){					// let each value in the array climb up
						prevSmoothValue[i]=prevSmoothValue[i-1];				// e.g. 18 to 19, 17 to 18, 16 to 17... (from the top down)
					}															// repeat until whole array climbs up
					prevSmoothValue[0]=smoothValue;								// and let there be a new value on the index of zero
				}
				
				// Clear the finger's flag on end or cancel so a reused fingerId does not carry on
				// the old drag.
				if(touch.phase==TouchPhase.Canceled || touch.phase==TouchPhase.Ended) {		// reset when touch canceled or ended
					fingerStartArea[touch.fingerId]=0;
				}
			}
		}
		
		// Without active input, SmoothDamp eases smoothValue to the index using real time, so it
		// keeps moving even when timeScale is 0.
		if(!touched){	// use smooth move
			smoothValue=Mathf.SmoothDamp(smoothValue,currentValue, ref xVelocity, 0.3f,maxSpeed,Time.realtimeSinceStartup-realtimeStamp);	// move smoothly to currentvalue
		}
		
		realtimeStamp=Time.realtimeSinceStartup;													// this is needed for the smoothing
		}
			if(!setupDone) return;
			// Index n is saved as the string "n", and the mission becomes 10+n written as digits
			// ("1" then n): 0 to 9 give 10 to 19, and 10 to 29 give 110 to 129.
			if(currentValue == 0){
			PlayerPrefs.SetString("mission","0");
			Mission_control.mission = 10;
			}
			
			if(currentValue == 1){
			PlayerPrefs.SetString("mission","1");
			Mission_control.mission = 11;
			}
			
			if(currentValue == 2){
			PlayerPrefs.SetString("mission","2");
			Mission_control.mission = 12;
			}
			
			if(currentValue == 3){
			PlayerPrefs.SetString("mission","3");
			Mission_control.mission = 13;
			}
			
			if(currentValue == 4){
			PlayerPrefs.SetString("mission","4");
			Mission_control.mission = 14;
			}
			
			if(currentValue == 5){
			PlayerPrefs.SetString("mission","5");
			Mission_control.mission = 15;
			}
			
			if(currentValue == 6){
			PlayerPrefs.SetString("mission","6");
			Mission_control.mission = 16;
			}
			
			if(currentValue == 7){
			PlayerPrefs.SetString("mission","7");
			Mission_control.mission = 17;
			}
			
			if(currentValue == 8){
			PlayerPrefs.SetString("mission","8");
			Mission_control.mission = 18;
			}
			
			if(currentValue == 9){
			PlayerPrefs.SetString("mission","9");
			Mission_control.mission = 19;
			}
		
			if(currentValue == 10){
			PlayerPrefs.SetString("mission","10");
			Mission_control.mission = 110;
			}
			
			if(currentValue == 11){
			PlayerPrefs.SetString("mission","11");
			Mission_control.mission = 111;
			}
			
			if(currentValue == 12){
			PlayerPrefs.SetString("mission","12");
			Mission_control.mission = 112;
			}
			
			if(currentValue == 13){
			PlayerPrefs.SetString("mission","13");
			Mission_control.mission = 113;
			}
			
			if(currentValue == 14){
			PlayerPrefs.SetString("mission","14");
			Mission_control.mission = 114;
			}
			
			if(currentValue == 15){
			PlayerPrefs.SetString("mission","15");
			Mission_control.mission = 115;
			}
			
			if(currentValue == 16){
			PlayerPrefs.SetString("mission","16");
			Mission_control.mission = 116;
			}
			
			if(currentValue == 17){
			PlayerPrefs.SetString("mission","17");
			Mission_control.mission = 117;
			}
			
			if(currentValue == 18){
			PlayerPrefs.SetString("mission","18");
			Mission_control.mission = 118;
			}
			
			if(currentValue == 19){
			PlayerPrefs.SetString("mission","19");
			Mission_control.mission = 119;
			}
			
			if(currentValue == 20){
			PlayerPrefs.SetString("mission","20");
			Mission_control.mission = 120;
			}
			
			if(currentValue == 21){
			PlayerPrefs.SetString("mission","21");
			Mission_control.mission = 121;
			}
			
			if(currentValue == 22){
			PlayerPrefs.SetString("mission","22");
			Mission_control.mission = 122;
			}
			
			if(currentValue == 23){
			PlayerPrefs.SetString("mission","23");
			Mission_control.mission = 123;
			}

			if(currentValue == 24){
			PlayerPrefs.SetString("mission","24");
			Mission_control.mission = 124;
			}
			
			if(currentValue == 25){
			PlayerPrefs.SetString("mission","25");
			Mission_control.mission = 125;
			}

			if(currentValue == 26){
			PlayerPrefs.SetString("mission","26");
			Mission_control.mission = 126;
			}
						
			if(currentValue == 27){
			PlayerPrefs.SetString("mission","27");
			Mission_control.mission = 127;
			}
			
			if(currentValue == 28){
			PlayerPrefs.SetString("mission","28");
			Mission_control.mission = 128;
			}
			
			// Index 29 saves "0000" rather than "29"; OnGUI treats "0000" as the value that hides
			// the locked overlay.
			if(currentValue == 29){
			PlayerPrefs.SetString("mission","0000");
			Mission_control.mission = 129;
			}
	}

	
	public void OnGUI(){
		GUI.depth=0;
		
		if(simulation_btn.flySimulation == false && ControlsInfo.flyTutorial == false)
		{
		if(debug){
			if(Input.touchCount>0){
				GUI.Label(new Rect(Input.GetTouch(0).position.x+15, Screen.height-Input.GetTouch(0).position.y-60, 200, 100), "pos : "+pos+"\ntPos: "+tPos);
			}
			
			GUI.matrix=matrix;
			
			GUI.Box(mouseRect, GUIContent.none);
		}
		
		
		// GameObject.active is the legacy flag for whether the object is active.
		if(mission_unactive_btn.active && PlayerPrefs.GetString("mission") != "0000")
		{
		// Screens narrower than 1900 pixels draw the texture at half size; the origin is at 40% of
		// the width and about 59% of the height.
		if(Screen.width < 1900)
		{
		GUI.DrawTexture(new Rect(Screen.width/2.5f, Screen.height/1.7f,required_tex.width/2, required_tex.height/2), required_tex);
		}
		else{
		GUI.DrawTexture(new Rect(Screen.width/2.5f, Screen.height/1.7f,required_tex.width, required_tex.height), required_tex);
		}
		}
		
		}
	}
}
