/*
 * Picks a scene on Awake and loads it asynchronously from Start. The low-resolution variants are
 * used when Resolution_script.lowRes is set or the screen is under 1000 pixels wide. A PlayerPrefs
 * freeflight value of 1 selects the main menu over the missions scene.
 */
using UnityEngine;
using System.Collections;


    public class temp_scene_menu : MonoBehaviour {

		public string scene;
		public  AsyncOperation async;

		public int counter;

		public string  loadString;

		public void Awake () {

			if (Resolution_script.lowRes || Screen.width < 1000) {
				
				if(PlayerPrefs.GetInt ("freeflight") == 1){
					
					scene = "Main_menu_LO";
					
				}else{
					
					scene = "missions_LO";
				}
				
			}else{
				
				if(PlayerPrefs.GetInt ("freeflight") == 1){
					
					scene = "Main_menu";
				}else{
					
					scene = "missions";
				}
				
			}
		}
		

		public IEnumerator Start () {
			
			yield return StartCoroutine(LoadLevelWithProgress(scene));
		}
		
		public IEnumerator LoadLevelWithProgress(string scene) {
			

			AsyncOperation async = Application.LoadLevelAsync(scene);
			
			while (!async.isDone) {

				yield return null;
			}

		}
		
		

		
	}
