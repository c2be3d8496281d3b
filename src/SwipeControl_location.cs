/*
 * Turns horizontal mouse or touch drags inside mouseRect into a choice among location indices 0 to
 * maxValue, easing a fractional smoothValue toward the chosen integer currentValue. Start waits
 * briefly and then calls Setup, which reads the saved location name into currentValue and fills in
 * default rects and matrix. Each Update frame moves smoothValue while a press that began inside
 * the rect is held, keeps a 20-frame history of it, and on release snaps currentValue to a
 * rounded, momentum-projected position. Once Setup has run, Update then writes the matching name
 * to PlayerPrefs and sets the static Fly_control.location.
 */
using UnityEngine;
using System.Collections;

public class SwipeControl_location : MonoBehaviour {

	public bool skipAutoSetup;
	public bool clickEdgeToSwitch;

	/// <summary>
	/// Screen-space width of one location step; Setup turns it into partFactor. It must be nonzero,
	/// since its reciprocal is used.
	/// </summary>
	public float partWidth;

	public int startValue;
	public int maxValue;
	
	public Rect mouseRect;

	bool touched;
	int mouseStartArea;
	
	public float smoothValue;
	float smoothStartPos;

	/// <summary>
	/// Index steps per pixel, 1/partWidth. A drag of d pixels moves smoothValue by
	/// d*partFactor*1.5; with partWidth 200, a 100-pixel drag moves it by 0.75.
	/// </summary>
	float partFactor = 1.0f;
    /// <summary>
    /// Selected index, static so every instance and later scene loads share it; each release clamps
    /// it to 0..maxValue.
    /// </summary>
    public static int currentValue = 0;

	public Rect leftEdgeRectForClickSwitch = new Rect();
	public Rect rightEdgeRectForClickSwitch = new Rect();

	/// <summary>
	/// Maps mouseRect space to the screen: Update applies its inverse to input, and OnGUI uses it
	/// as GUI.matrix, so mouseRect is given in that space.
	/// </summary>
	public Matrix4x4 matrix = Matrix4x4.identity;

	
	/// <summary>
	/// Per-finger flag, indexed by fingerId, that is 1 while a touch that began inside mouseRect is
	/// held.
	/// </summary>
	int[] fingerStartArea = new int[20];
	
    public bool controlEnabled = true;
    public bool allowInput = true;
	
	/// <summary>
	/// Minimum gap between currentValue and the projected release position for a release to change
	/// the selection.
	/// </summary>
	float smoothDragOffset = 0.2f;
	
	float lastSmoothValue;
	
	// Set by Setup: until then the saved location is not yet read, so Update does not write over it.
	bool setupDone;
	
	float realtimeStamp;

	/// <summary>
	/// Last 20 smoothValue samples, newest at index 0; their average, compared with the current
	/// value, gives the drag's momentum on release.
	/// </summary>
	float[] prevSmoothValue = new float[20];

	public float maxSpeed = 20.0f;

	float xVelocity;
    public bool debug;
    public GameObject warningMemory;
    
    Vector2 mStartPos;
    
    /** Cached Vector3 position of the input this frame */
	Vector3 pos;
	
	/** Cached Vector2 transformed position (touch position transformed by matrix) of input this frame */
	Vector2 tPos;

    /// <summary>
    /// Set true in Awake; decides whether warningMemory is shown for index 5.
    /// </summary>
    private bool lowMemoryDevice;

    public void Awake()
    {
        lowMemoryDevice = true;
    }
	
	public IEnumerator Start () {

        if (clickEdgeToSwitch && !allowInput)
        {
            Debug.LogWarning("You have enabled clickEdgeToSwitch, but it will not work because allowInput is disabled!",this);
        }


        // Update does not save the location for these 0.2 seconds; with skipAutoSetup set, Setup
        // must be called explicitly before any saving happens.
        yield return new WaitForSeconds(0.2f);
        if (skipAutoSetup == false)
        {
            Setup();
        }
	}

	public void Setup() {


		partFactor = 1f/partWidth;

		// smoothValue takes currentValue before it is overwritten from the saved name, so when the
		// two differ the strip eases from the old index to the saved one.
		smoothValue = currentValue;

        // A missing or unknown name matches none of these checks and leaves startValue at its
        // Inspector value.
        if (PlayerPrefs.GetString("location") == "tropical")
        {
            startValue = 0;
           
        }

        if (PlayerPrefs.GetString("location") == "mountains")
        {
            startValue = 1;
        }

        if (PlayerPrefs.GetString("location") == "carrier")
        {
            startValue = 2;
        }

        if (PlayerPrefs.GetString("location") == "desert")
        {
            startValue = 3;
        }

        if (PlayerPrefs.GetString("location") == "afghanistan")
        {
            startValue = 4;
        }

        if (PlayerPrefs.GetString("location") == "vietnam")
        {
            startValue = 5;
        }

        currentValue = startValue;
		
		if (mouseRect != new Rect(0,0,0,0)) {
			SetMouseRect(mouseRect);
		}
		
		// Edge rects are derived from mouseRect only while the left one is still all zero, which
		// counts as unset.
		if (leftEdgeRectForClickSwitch == new Rect(0,0,0,0)) {
			CalculateEdgeRectsFromMouseRect();
		}
		
		
		
		// A zero matrix cannot be inverted, so it falls back to identity.
		if (matrix == Matrix4x4.zero) {
			matrix = Matrix4x4.identity.inverse;
		}
		
		setupDone = true;
	}
	
	public void SetMouseRect (Rect myRect) {
		mouseRect = myRect;
	}
	
	
	public void CalculateEdgeRectsFromMouseRect () {
		CalculateEdgeRectsFromMouseRect (mouseRect);
	}
	
	
	/// <summary>
	/// Splits myRect into two equal halves; for a rect at x 100 with width 400, the left covers
	/// 100..300 and the right 300..500.
	/// </summary>
	public void CalculateEdgeRectsFromMouseRect ( Rect myRect ) {
		leftEdgeRectForClickSwitch.x = myRect.x;
		leftEdgeRectForClickSwitch.y = myRect.y;
		leftEdgeRectForClickSwitch.width = myRect.width*0.5f;
		leftEdgeRectForClickSwitch.height = myRect.height;
		
		rightEdgeRectForClickSwitch.x = myRect.x+myRect.width*0.5f;
		rightEdgeRectForClickSwitch.y = myRect.y;
		rightEdgeRectForClickSwitch.width = myRect.width*0.5f;
		rightEdgeRectForClickSwitch.height = myRect.height;
	}
	
	public void SetEdgeRects (Rect leftRect, Rect rightRect) {
		leftEdgeRectForClickSwitch = leftRect;
		rightEdgeRectForClickSwitch = rightRect;
	}
	
	
	/// <summary>
	/// Mean of the array; an empty array gives 0/0, which is NaN in float.
	/// </summary>
	public float GetAvgValue (float[] arr) {
		
		float sum = 0;
		for (int i=0;i<arr.Length;i++) {
			sum += arr[i];
		}
		
		return sum/arr.Length;
	}
	
	public void FillArrayWithValue ( float[] arr , float val ) {
		for (int i=0;i<arr.Length;i++) {
			arr[i] = val;
		}
	}
	
	
	
	/// <summary>
	/// Input is handled only when controlEnabled is set and the static simulation and tutorial
	/// flags are both false; the save step further down runs whatever these are.
	/// </summary>
	public void Update () {

	    if (controlEnabled)
	    if (simulation_btn.flySimulation == false)
	    if (ControlsInfo.flyTutorial == false)
        {
			
			touched = false;
			
			if (allowInput) {
				
				// Including GetMouseButtonUp lets the release frame pass through the same drag
				// code before the snap.
				if (Input.GetMouseButton(0) || Input.GetMouseButtonUp(0)) {
					
					// Mouse y is flipped to GUI coordinates with the origin at top left, then the
					// inverse matrix maps the point into mouseRect space.
					pos = new Vector3(Input.mousePosition.x,Screen.height - Input.mousePosition.y,0);
					tPos = matrix.inverse.MultiplyPoint3x4(pos);
					
					if (Input.GetMouseButtonDown(0)) {
						if (mouseRect.Contains(tPos)) {
							mouseStartArea = 1;
						}
					}
					
					// Once a press has begun inside the rect, the drag keeps working even if the
					// pointer leaves it, until release clears mouseStartArea.
					if (mouseStartArea == 1) {
						
						touched = true;
						
						if (Input.GetMouseButtonDown(0)) {
							mStartPos = tPos;
							
							// Anchors the drag so smoothValue is unchanged on the press frame;
							// dragging right then lowers smoothValue and dragging left raises it.
							smoothStartPos = smoothValue + (tPos.x*partFactor*1.5f);
							// Resetting the history to the current value keeps samples from an
							// earlier drag out of this release's momentum.
							FillArrayWithValue(prevSmoothValue,smoothValue);
						}
						smoothValue = smoothStartPos - (tPos.x*partFactor*1.5f);
						
						// Overdrag past either end is limited to 0.12 of a step.
						if (smoothValue < -0.12f)
							smoothValue = -0.12f;
						
						else if (smoothValue > maxValue + 0.12f)
							smoothValue = maxValue+0.12f;
						
						if (Input.GetMouseButtonUp(0)) {
							
							// Movement under 5 units (25 squared) counts as a tap and leaves
							// currentValue as is; smoothValue then eases back to it.
							if ((tPos-mStartPos).sqrMagnitude < 25) {
								if (clickEdgeToSwitch) {
								}
							} else {
								// The release target is smoothValue plus its change over the last
								// 20 frames. Example: currentValue 1, smoothValue 1.5 and an
								// average of 1.3 give target 1.7; 1 - 1.7 = -0.7 is beyond -0.2,
								// so currentValue becomes 2 and xVelocity 0.2 carries into
								// SmoothDamp.
								if (currentValue - (smoothValue + (smoothValue-GetAvgValue(prevSmoothValue))) > smoothDragOffset ||
								    currentValue - (smoothValue + (smoothValue-GetAvgValue(prevSmoothValue))) < -smoothDragOffset) {
									currentValue = Mathf.RoundToInt(smoothValue + (smoothValue-GetAvgValue(prevSmoothValue)));
									xVelocity = (smoothValue-GetAvgValue(prevSmoothValue));
									
									if (currentValue > maxValue) {
										currentValue = maxValue;
									} else if (currentValue < 0) {
										currentValue = 0;
									}
								}
							}
							
							
							
							
							
							mouseStartArea = 0;
							
						}
						
						// Shifts the history by one, dropping the oldest sample, then stores this
						// frame's value at the front.
						for (int i=prevSmoothValue.Length-1;i>0;i--) {
							prevSmoothValue[i] = prevSmoothValue[i-1];
						}
						prevSmoothValue[0] = smoothValue;
					}

	                // The swipe sound is skipped while index 2 is selected, and while it still plays: this
	                // runs on every frame of the press, and a new Play would restart it.
	                if (mouseRect.Contains(tPos))
	                {
	                    if ( (currentValue > GetAvgValue(prevSmoothValue) || currentValue < GetAvgValue(prevSmoothValue)))
	                    {
	                        if (currentValue != 2 && !GetComponent<AudioSource>().isPlaying)
	                        {
	                            GetComponent<AudioSource>().Play();
	                        }
	                    }
	                }
					
				}
				
				// Touches repeat the mouse logic for each finger, but they all share
				// smoothStartPos and the history, and a release is judged without the tap check.
				foreach (Touch t in Input.touches) {
					
					pos = new Vector3(t.position.x,Screen.height - t.position.y,0);
					tPos = matrix.inverse.MultiplyPoint3x4(pos);
					
					if (t.phase == TouchPhase.Began) {
						if (mouseRect.Contains(tPos)) {
							fingerStartArea[t.fingerId] = 1;
						}
					}
					
					
					if (fingerStartArea[t.fingerId] == 1) {
						
						touched = true;
						
						if (t.phase == TouchPhase.Began) {
							smoothStartPos = smoothValue + (tPos.x*partFactor*1.5f);
							FillArrayWithValue(prevSmoothValue,smoothValue);
						}

						smoothValue = smoothStartPos - (tPos.x*partFactor*1.5f);
						
						if (smoothValue < -0.12f)
							smoothValue = -0.12f;
						else if (smoothValue > maxValue + 0.12f)
							smoothValue = maxValue+0.12f;
						
						if (t.phase == TouchPhase.Ended) {
							if (currentValue - (smoothValue + (smoothValue-GetAvgValue(prevSmoothValue))) > smoothDragOffset ||
							    currentValue - (smoothValue + (smoothValue-GetAvgValue(prevSmoothValue))) < -smoothDragOffset) {
								currentValue = Mathf.RoundToInt(smoothValue + (smoothValue-GetAvgValue(prevSmoothValue)));
								xVelocity = (smoothValue-GetAvgValue(prevSmoothValue));
								
								if (currentValue > maxValue) {
									currentValue = maxValue;
								} else if (currentValue < 0) {
									currentValue = 0;
								}

                                // Unlike the mouse path, the sound plays only on a release that
                                // changes the selection, and without the isPlaying check.
                                if (mouseRect.Contains(tPos))
                                {
                                    if ((currentValue > GetAvgValue(prevSmoothValue) || currentValue < GetAvgValue(prevSmoothValue)))
                                    {
                                        if (currentValue != 2)
                                        {
                                            GetComponent<AudioSource>().Play();
                                        }
                                    }
                                }
							}
						}
						
						for (int i=prevSmoothValue.Length-1;i>0;i--) {
							prevSmoothValue[i] = prevSmoothValue[i-1];
						}
						prevSmoothValue[0] = smoothValue;
					}
					
					// Clearing on Canceled as well keeps an aborted touch's flag from carrying
					// over to the next touch with the same fingerId.
					if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) {
						fingerStartArea[t.fingerId] = 0;	              
					}
					
				}
				
			}

            // SmoothDamp steps by the real time since the last handled frame, so easing does not
            // follow Time.timeScale; maxSpeed caps the rate in index units per second.
            if (!touched)
            {
                smoothValue = Mathf.SmoothDamp(smoothValue, currentValue, ref xVelocity, 0.3f, maxSpeed, Time.realtimeSinceStartup - realtimeStamp);
            }
            realtimeStamp = Time.realtimeSinceStartup;


	    }

        // This runs even when input is disabled, once Setup has read the saved name, so the saved
        // name and Fly_control.location always follow currentValue. The names must match those read in Setup.
        if (!setupDone) return;
        if (currentValue == 0)
        {
            PlayerPrefs.SetString("location", "tropical");
            Fly_control.location = 0;
        }

	    if (currentValue == 1)
	    {
            PlayerPrefs.SetString("location", "mountains");
            Fly_control.location = 1;
	    }

        if (currentValue == 2)
        {
            PlayerPrefs.SetString("location", "carrier");
            Fly_control.location = 2;
        }

        if (currentValue == 3)
        {
            PlayerPrefs.SetString("location", "desert");
            Fly_control.location = 3;
        }

        if (currentValue == 4)
        {
            PlayerPrefs.SetString("location", "afghanistan");
            Fly_control.location = 4;
        }

        if (currentValue == 5)
        {
            PlayerPrefs.SetString("location", "vietnam");
            Fly_control.location = 5;
        }

        // Index 5 shows warningMemory when lowMemoryDevice is set; every other index hides it.
        if (currentValue == 5)
	    {
            if (lowMemoryDevice)
            {
                if (warningMemory)
                {
                    warningMemory.active = true;
                }
            }
            else if (warningMemory)
            {
                warningMemory.active = false;
            }
	    }
	    else
	    {
            if (warningMemory)
            {
                warningMemory.active = false;
            }
	    }


    }
	
	/// <summary>
	/// Draws debug aids only: a label of the raw and transformed input beside the first touch, then
	/// mouseRect under matrix. GUI.matrix is set after the label, so the label stays in plain
	/// screen coordinates.
	/// </summary>
	public void OnGUI () {

        GUI.depth = 0;

        if (simulation_btn.flySimulation == false)
        if (ControlsInfo.flyTutorial == false)
        {
            if (debug)
            {
                if (Input.touchCount > 0)
                {
                    GUI.Label(new Rect(Input.GetTouch(0).position.x + 15, Screen.height - Input.GetTouch(0).position.y - 60, 200, 100), "pos : " + pos + "\ntPos: " + tPos);
                }
                GUI.matrix = matrix;
                GUI.Box(mouseRect, GUIContent.none);
            }
            
        }


		
	}
	
}
