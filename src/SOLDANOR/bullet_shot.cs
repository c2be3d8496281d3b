/*
 * Applies this bullet's damage to a rotor whose object is named main_Rotor or rotor_down and plays
 * this bullet's sound. The hit object must carry a Rotor_Destruction_Script, and this object an
 * AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;



namespace SOLDANOR
{
    public class bullet_shot : MonoBehaviour
    {
        public int damage = 1;



        void OnTriggerEnter(Collider theObject)
        {
            if (theObject.gameObject.name == "main_Rotor")
            {
                theObject.gameObject.GetComponent<Rotor_Destruction_Script>().TakeDamage(damage);
                GetComponent<AudioSource>().Play();
            }
            if (theObject.gameObject.name == "rotor_down")
            {
                theObject.gameObject.GetComponent<Rotor_Destruction_Script>().TakeDamage(damage);
                GetComponent<AudioSource>().Play();
            }
        }

    }

}
