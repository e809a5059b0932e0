using System;
using UnityEngine;

/// <summary>
/// The controller's A button in the main menu: Click is true for one frame of this script from the
/// press.
/// </summary>
[Serializable]
public class ClickA : MonoBehaviour
{
	public bool Click;

	public virtual void Update()
	{
		Click = Input.GetButtonDown("Fire1");
	}
}
