// Stands in for the brightness, contrast and saturation camera filter: it keeps its brightness and
// draws nothing.
using UnityEngine;

public class CameraFilterPack_Color_BrightContrastSaturation : MonoBehaviour
{
	public float Brightness = 5;
}
