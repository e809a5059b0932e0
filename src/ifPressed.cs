using System;
using UnityEngine;

/// <summary>
/// The controller's buttons for the player's scripts: Click is A, Click2 is B, Click3 is X, LT and
/// RT are the triggers from 0 to 1. A press sets Click and the script that acts on it clears it; Click2
/// is true for one frame of this script from the press, as ClickA's Click is; Click3 is true while X is
/// held, as the rotating previews read it like a held key.
/// </summary>
[Serializable]
public class ifPressed : MonoBehaviour
{
	public bool Click;

	public bool Click2;

	public bool Click3;

	public float LT;

	public float RT;

	public virtual void Update()
	{
		if (Input.GetButtonDown("Fire1"))
			Click = true;
		Click2 = Input.GetButtonDown("Fire2");
		Click3 = Input.GetButton("Fire3");
		LT = Input.GetAxis("LT");
		RT = Input.GetAxis("RT");
	}
}
