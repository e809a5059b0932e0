// Stands in for the volumetric fog effect on a camera: it keeps its distance and enabled state and
// draws nothing.
using UnityEngine;

public class VolumetricFog : MonoBehaviour
{
	public float _distance;

	// The asset sends its values to the fog material here; there is no material to send them to.
	public void UpdateMaterialProperties() { }
}
