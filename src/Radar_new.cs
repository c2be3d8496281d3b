/*
 * Draws a minimap near the top-right of the screen that turns with centerObject's yaw, marking
 * every object whose tag appears in RadaObjects with that entry's texture.
 */
using UnityEngine;

public class Radar_new : MonoBehaviour {
 public GameObject Flir_camera;
	public Texture radarBG;
	
	public Transform centerObject;
	Vector2 mapCenter;
	public float mapScale = 0.3f;
 public float RadarSize = 150; 

 public float maxDist = 200;

 void Start(){
 Flir_camera.active = false;
 	// Screens wider than 2000 pixels get a radar twice as large, so 150 becomes 300.
 	if(Screen.width > 2000)
  {
  RadarSize = RadarSize * 2;
  }
 }
 
	[System.Serializable]
	public class RComp{
	 public Texture OnRadar;
	 public string TagName;  
	}

	public RComp[] RadaObjects;
  
  public void OnGUI(){
   
  
    // Nothing is drawn while the FLIR camera object is active, when timeScale is anything other
    // than exactly 1, or when centerObject is unset.
    if(Flir_camera.active == false && Time.timeScale == 1.0f && centerObject){
   GUI.DrawTexture(new Rect(Screen.width - RadarSize - RadarSize, Screen.height / 5 - RadarSize, RadarSize, RadarSize), radarBG, ScaleMode.StretchToFill);
  	// The center of the background rect: on a 1920x1080 screen with size 150, the rect starts at
  	// (1620, 66) and the center is (1695, 141).
  	mapCenter = new Vector2(Screen.width - RadarSize - RadarSize/2, Screen.height / 5 - RadarSize/2);
  
   foreach(RComp c in RadaObjects){
    GameObject[] tagged = GameObject.FindGameObjectsWithTag(c.TagName);
    foreach(GameObject taggedObject in tagged)
     drawBlip(taggedObject, c.OnRadar);
   }
  }
  }
  
  void drawBlip(GameObject go, Texture aTexture){
   Vector3 centerPos = centerObject.position;
   Vector3 itemPos = go.transform.position;
   float distance = Vector3.Distance(centerPos, itemPos);
   float dy = centerPos.x - itemPos.x;
   float dx = centerPos.z - itemPos.z;
   // The bearing comes from the X/Z offset, shifted by 270 degrees and the center's yaw; the 3D
   // distance is then laid out along it and halved after mapScale.
   float angle = Mathf.Atan2(dy, dx) *  Mathf.Rad2Deg - 270 - centerObject.eulerAngles.y;
   float calcX = distance * Mathf.Cos(Mathf.Deg2Rad * angle);
   float calcY = distance * Mathf.Sin(Mathf.Deg2Rad * angle);
   
   calcX = calcX * mapScale / 2;
   calcY = calcY * mapScale / 2;
   
   // The range test uses the unscaled distance, and the 3x3 blip's top-left corner, not its
   // middle, sits on the computed point.
   if(distance <= maxDist)
    GUI.DrawTexture(new Rect(mapCenter.x + calcX, mapCenter.y + calcY, 3, 3), aTexture);  
  }
 
}
