// Stands in for the motion blur image effect on a camera: it keeps its blur amount and enabled
// state and draws nothing.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
	public float blurAmount;
}
