// Stands in for the blur image effect on a camera: it keeps its blur size and enabled state and
// draws nothing.
using UnityEngine;

public class BlurOptimized : MonoBehaviour
{
	public float blurSize;
}
