// Stands in for the screen overlay image effect on a camera: it keeps the texture laid over the
// view and draws nothing.
using UnityEngine;

public class ScreenOverlay : MonoBehaviour
{
	public Texture2D texture;
}
