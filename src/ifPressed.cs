using System;
using UnityEngine;

/// <summary>
/// The controller's buttons for the player's scripts: Click is A, Click2 is B, Click3 is X, LT and
/// RT are the triggers from 0 to 1. Click and Click2 are true for one frame of this script from the
/// press, so every reader sees a press once whatever order the scripts run in; a reader that clears
/// it keeps the press to itself. Click3 stays true while X is held.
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
		Click = Input.GetButtonDown("Fire1");
		Click2 = Input.GetButtonDown("Fire2");
		Click3 = Input.GetButton("Fire3");
		LT = Input.GetAxis("LT");
		RT = Input.GetAxis("RT");
	}
}
