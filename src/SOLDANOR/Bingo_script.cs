/*
 * Plays bingoSound on each frame in which the static fuel timer Fuel.timerGui is exactly 5000.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Bingo_script : MonoBehaviour
    {
        public AudioSource bingoSound;

        public void Awake()
        {
        }

        public void Update()
        {
            if (Fuel.timerGui == 5000f)
            {
                bingoSound.Play();
            }
        }
    }
}
