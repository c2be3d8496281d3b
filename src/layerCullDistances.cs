using UnityEngine;

public class layerCullDistances : MonoBehaviour
{

    void Start()
    {
        // Then set up a layer-based cull distance: 
        float[] distances = new float[32];
        // Layers 24, 29, 30 and 31 are culled beyond 500 units.
        distances[24] = 500; //stromy
        distances[29] = 500;
        distances[30] = 500;
        distances[31] = 500;

        GetComponent<Camera>().layerCullDistances = distances;

    }
}
