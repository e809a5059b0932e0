// Stands in for the foliage shader setup that blows the grass in the wind: it keeps the wind
// values and draws nothing.
using UnityEngine;

public class SetupAdvancedFoliageShader : MonoBehaviour
{
	public float WindMultiplierForGrassshader;
	public float WindJitterScaleForGrassshader;
}
