/*
 * Assigns mapOverlay to this object's GUITexture in Awake and hides it; nothing here shows it
 * again.
 */
using UnityEngine;

namespace SOLDANOR {
	public class Map_overlay : MonoBehaviour {
		public Texture2D mapOverlay;

		public void Start () {

		}

		public void Awake () {
			GetComponent<GUITexture> ().texture = mapOverlay;
			GetComponent<GUITexture>().enabled = false;
		}
	}
}
