using UnityEngine;

namespace SOLDANOR
{
	/// <summary>
	/// Retints this renderer's material each frame by view: FLIR, its DTV mode, or normal view,
	/// with darker values on night missions.
	/// </summary>
	public class Texture_change : MonoBehaviour {
		public GameObject BHOT;
		public GameObject WHOT;
		
	
		
		private Texture texture;
		public Texture whiteTex;
		private bool apache;
	
	    public static bool prepinac = false;
		public static bool noc;
	
		public void Awake()
		{
			// Cached so the game texture can be restored after FLIR swaps in whiteTex.
			texture = gameObject.GetComponent<Renderer>().material.mainTexture;
			BHOT = GameObject.Find("FLIR_BHOT"); 
			WHOT = GameObject.Find("FLIR_WHOT"); 
		
		
			//overeni vehicle
			if (PlayerPrefs.GetString("vehicle") == "apache" || PlayerPrefs.GetString("vehicle") == "ka50" || PlayerPrefs.GetString("vehicle") == "cobra" || PlayerPrefs.GetString("vehicle") == "kiowa" || PlayerPrefs.GetString("vehicle") == "tiger")
			{
				// ka50 counts here, unlike Flir_script.Apache.
				apache = true;
			}else
			{
				apache = false;
			}
		
			if (Application.loadedLevelName == "mission13" || Application.loadedLevelName == "LO_mission13" || Application.loadedLevelName == "mission14" || Application.loadedLevelName == "LO_mission14" || Application.loadedLevelName == "mission27" || Application.loadedLevelName == "LO_mission27" || Application.loadedLevelName == "mission28" || Application.loadedLevelName == "LO_mission28")
			{
				// Static, so Flir_script and _GreenColorTex_Road read the value set by the last
				// Awake.
				noc = true;
			}else
			{
				noc = false;
			}
		}
	
		public void Update()
		{
			// For any other vehicle the material is never touched.
			if (apache)
			{
				//kdyz je zapnuta flir kamera u apache
				if(Flir_script.inFlir)
				{
					//kdyz je zapnuta demouvka
					if(DTV_script.dtvOn)
					{
						//nastavi normalni herni texturu a zvysi jeji svetlost
						gameObject.GetComponent<Renderer>().material.mainTexture = texture;
						if (noc)
						{
							gameObject.GetComponent<Renderer>().material.color = new Color(0.2F, 0.2F, 0.2F, 1);
						}else
						{
							gameObject.GetComponent<Renderer>().material.color = new Color(0.6F, 0.6F, 0.6F, 1);
						}
					}else
					{
						//kdyz je zapnuty FLIR BHOT
						if(BHOT.active)
						{
							//kdyz je zapnuto noc
							if (noc)
							{
								//nastavi herni texturu tak moc temnou, aby byla demouvka odlisena od normalni kamery
								gameObject.GetComponent<Renderer>().material.color = new Color(0.1F, 0.1F, 0.1F, 1);
							}else
							{
								//nastavi herni texturu tak moc temnou, aby byla demouvka odlisena od normalni kamery
								gameObject.GetComponent<Renderer>().material.color = new Color(0.1F, 0.1F, 0.1F, 1);
							}
						}else
						{
						
						
							//kdyz je zapnuto noc
							if (noc)
							{
								//nahraje na herni model bilou texturu a zvysi jeji svetlost
								gameObject.GetComponent<Renderer>().material.mainTexture = whiteTex;
								// Components above 1 brighten the white texture past its own
								// colour on night missions.
								gameObject.GetComponent<Renderer>().material.color = new Color(2, 2, 2, 1.5F);
							}else
							{
								//nahraje na herni model bilou texturu
								gameObject.GetComponent<Renderer>().material.mainTexture = whiteTex;
								gameObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1, 1);
							}
						
						}
					}
				}else
				{
					//kdyz je zapnuto noc
					if (noc)
					{					
						gameObject.GetComponent<Renderer>().material.color = new Color(0.2F, 0.2F, 0.2F, 1);
					
						//.. a taky odebere flir texturu
						if(gameObject.GetComponent<Renderer>().material.mainTexture != texture)
						{
							gameObject.GetComponent<Renderer>().material.mainTexture = texture;
						}
					}else
					{
						gameObject.GetComponent<Renderer>().material.color = new Color(0.6F, 0.6F, 0.6F, 1);
					
						//.. a taky odebere flir texturu
						if(gameObject.GetComponent<Renderer>().material.mainTexture != texture)
						{
							gameObject.GetComponent<Renderer>().material.mainTexture = texture;
						}
					}
				}
			}
		}
	}
}
