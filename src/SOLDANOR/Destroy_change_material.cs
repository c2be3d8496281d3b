/*
 * Swaps this object's mesh and material to the wreck versions once helicopter_script reports a
 * crash.
 */
using UnityEngine;

namespace SOLDANOR
{
    public class Destroy_change_material : MonoBehaviour
    {
        public MeshFilter VrakMesh;
        public Material Vrak_Mat;

        public void Awake()
        {
        }

        public void Update()
        {
            // This is checked every frame, so the swap repeats for as long as the crash flag stays
            // true.
            if (helicopter_script.crashedHelicopter == true)
            {
                bool already_destroyed = false;
                if (already_destroyed == false)
                {
                    GetComponent<MeshFilter>().mesh = VrakMesh.mesh;
                    GetComponent<Renderer>().material = Vrak_Mat;
                    already_destroyed = true;
                }
            }
        }
    }
}
