/*
 * Turns the particle emitter on when the object wakes and off about 80 seconds after the first
 * frame. Update starts a new Delay coroutine each frame, and every one of them switches emission
 * off.
 */
using UnityEngine;
using System.Collections;

public class Kour_script : MonoBehaviour
{

    public ParticleEmitter kour;
    void Awake()
    {

        kour.emit = true;

    }

    void Update()
    {
        StartCoroutine(Delay());
    }

    public IEnumerator Delay()
    {
        //emit kour for 80 sec
        yield return new WaitForSeconds(80);
        kour.emit = false;
        yield return null;
    }
}
