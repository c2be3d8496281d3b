/*
 * Plays the AudioSource on the same GameObject each time GameCenter is called.
 */
using UnityEngine;

public class GameCenter_btn : MonoBehaviour
{
    public void GameCenter (){
        GetComponent<AudioSource>().Play();
    }
}
