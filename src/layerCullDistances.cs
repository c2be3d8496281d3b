using UnityEngine;

public class layerCullDistances : MonoBehaviour
{

    void Start()
    {
        // Then set up a layer-based cull distance: 
        float[] distances = new float[32];
        float[] d2 = new float[32];
        float[] d3 = new float[32];
        float[] d4 = new float[32];
        // Layer 24 is culled beyond 500 units.
        distances[24] = 500; //stromy
        d2[29] = 500;
        d3[30] = 500;
        d4[31] = 500;

        GetComponent<Camera>().layerCullDistances = distances;
        GetComponent<Camera>().layerCullDistances = d2;
        GetComponent<Camera>().layerCullDistances = d3;
        GetComponent<Camera>().layerCullDistances = d4;

    }
}
