using UnityEngine;

/// <summary>
/// Saves the helicopter sound when the application is paused
/// </summary>
public class SoundScript : MonoBehaviour 
{
    /// <summary>
    /// Sound for the helicopter.
    /// </summary>
    public AudioSource helicopterSound;
    /// <summary>
    /// The current sound position when unpaused.
    /// </summary>
    private float currentSoundTime;

    /// <summary>
    /// Called when the application is paused, and stores current sounds position.   
    /// </summary>
    /// <param name="pauseStatus">Is the application running or paused.</param>
    public void OnApplicationPause(bool pauseStatus)
    {
        // True means the app is being paused; the playback position is captured before the pause
        // takes effect.
        if (pauseStatus)
        {
            currentSoundTime = helicopterSound.time;
        }
        else
        {
            // Resuming restarts playback and then seeks back to the stored position, so the sound
            // carries on where it was when paused.
            helicopterSound.Play();
            helicopterSound.time = currentSoundTime;
        }
    }
}
