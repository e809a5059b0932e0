using System;
using UnityEngine;

/// <summary>
/// Turns the item shown close up in the backpack with the mouse while the left button is held.
/// Inventory clears workk while the left button plays a recording instead.
/// </summary>
[Serializable]
public class RotateObj : MonoBehaviour
{
	public bool workk = true;

	public float speed = 5;

	public virtual void Update()
	{
		if (workk == true && Input.GetMouseButton(0))
		{
			transform.RotateAround(transform.position, Vector3.up, -Input.GetAxis("Mouse X") * speed);
			transform.RotateAround(transform.position, Vector3.right, Input.GetAxis("Mouse Y") * speed);
		}
	}
}
