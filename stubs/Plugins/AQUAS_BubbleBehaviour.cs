// Stand-in for the AQUAS water asset's underwater bubble component: it keeps the values the
// underwater script sets on the bubble before spawning it. Nothing is drawn or simulated.
using UnityEngine;

public class AQUAS_BubbleBehaviour : MonoBehaviour
{
	/// <summary>The camera object the bubble is seen from.</summary>
	public GameObject mainCamera;

	/// <summary>World height of the water surface.</summary>
	public float waterLevel;

	/// <summary>Mean upward speed of the bubble.</summary>
	public float averageUpdrift;
}
