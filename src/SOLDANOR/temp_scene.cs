/*
 * Starts an async level load on Start and shows its progress on a slider. The scene argument is
 * replaced by Menu_controls.temp_load.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

namespace SOLDANOR{
	
	public class temp_scene : MonoBehaviour {

		public Slider slider;
		
		public string scene;
		public  AsyncOperation async;

		public GUISkin GUIskin;

		public int counter;

		public AsyncOperation loadOp;

		public GameObject loadingScreen;



		public void LoadLevel(string scene) {
			
			StartCoroutine(LoadAsynchronously(scene));
			
		}
		
		IEnumerator LoadAsynchronously (string scene) {

			scene = Menu_controls.temp_load;

			AsyncOperation operation = Application.LoadLevelAsync(scene);
			
			loadingScreen.SetActive(true);

			while (!operation.isDone) {
				
				// Load progress stops at 0.9 until the scene activates, so dividing by 0.9 maps
				// that point to 1; for example, 0.45 shows as 0.5.
				float progress = Mathf.Clamp01(operation.progress / .9f);
				
				slider.value = progress;
				
				yield return null;
				
			}
			
		}
		
		
		public void Start () {


			LoadLevel(scene);

		}
		
		
		
	}
}
