/*
 * Spawns one copy of teren_prefab when the scene starts.
 */
using UnityEngine;

public class loader : MonoBehaviour
{
    public GameObject teren_prefab;
    void Start()
    {

        Instantiate(teren_prefab);
    }
}
