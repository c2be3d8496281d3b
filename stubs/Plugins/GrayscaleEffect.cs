// Stand-in for the grayscale image effect (a camera component that remaps the picture through a
// ramp): it keeps rampOffset and, as a Behaviour, enabled. Nothing is drawn.
using UnityEngine;

public class GrayscaleEffect : MonoBehaviour
{
	/// <summary>Shift applied to the ramp lookup.</summary>
	public float rampOffset;
}
