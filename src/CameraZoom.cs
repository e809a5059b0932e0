using System;
using UnityEngine;

/// <summary>
/// Zooms the camera on this object with the mouse wheel while enabled, which the camera views do
/// while aiming: the field of view goes from maxFov down to minFov, ten degrees a notch.
/// AddPointsPicture pays more for a narrower view; DisableCam puts it back to 60.
/// </summary>
[Serializable]
public class CameraZoom : MonoBehaviour
{
	public Camera cam;

	public float minFov = 20;

	public float maxFov = 60;

	public float speed = 100;

	public virtual void Start()
	{
		cam = GetComponent<Camera>();
	}

	public virtual void Update()
	{
		cam.fieldOfView = Mathf.Clamp(cam.fieldOfView - Input.GetAxis("Mouse ScrollWheel") * speed, minFov, maxFov);
	}
}
