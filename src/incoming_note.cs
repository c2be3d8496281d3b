/*
 * Shows incoming_tex on this object's GUITexture as soon as it wakes. It destroys the object
 * timeOut seconds later, 15 by default, first detaching its children when detachChildren is set.
 */
using UnityEngine;

public class incoming_note : MonoBehaviour
{

    public Texture2D incoming_tex;
    public bool detachChildren = false;
    public float timeOut = 15.0f;

    void Awake()
    {
        GetComponent<GUITexture>().texture = incoming_tex;
        GetComponent<GUITexture>().enabled = true;
        Invoke("DestroyNow", timeOut);
    }

    void DestroyNow()
    {
        if (gameObject != null)
        {
            if (detachChildren)
            {
                transform.DetachChildren();
            }

            Destroy(gameObject);
        }
    }
}
