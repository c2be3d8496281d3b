/*
 * Opens a social page through its app link, then through its web address when under a second of
 * level time separates the two reads.
 */
using UnityEngine;

public class Facebook_page : MonoBehaviour
{
    private string facebookAddress ="https://www.facebook.com/sampleflightgame";
    private string facebookApp ="fb://profile/0000000000000000";

    public void OpenFacebookPage()
{
   float timeForLaunch = Time.timeSinceLevelLoad;
       
  Application.OpenURL(facebookApp);
  // Both reads of timeSinceLevelLoad fall within the same call.
  if(Time.timeSinceLevelLoad - timeForLaunch <= 1f)
  {
   Application.OpenURL(facebookAddress);
  }
}
}
