using UnityEngine;

namespace SOLDANOR {
public class Pause_icon : MonoBehaviour {
	
	private GameObject pauseGO;

	
	// Use this for initialization
	void Start () {
		
		Pause_script.pauseValue = false;
		
		
	}
	
	void Awake()
	{
			// Looked up in Awake; Update fails if no object named "Pause_btn" exists.
			pauseGO = GameObject.Find("Pause_btn");
			Pause_script.pauseValue = false;
			DestroyObject(GameObject.Find("pause")); 
		
	}
	public void PauseClicked()
	{
		Pause_script.pauseValue = true; //variable which pause idicates
}
	// Update is called once per frame
	void Update () {
		// The pause button is hidden while paused and shown again on resume.
		if(Pause_script.pauseValue)
			pauseGO.active = false;
		else
			pauseGO.active = true;
	
}
}
}
