using System;
using UnityEngine;

/// <summary>
/// The controller's on-screen keyboard at the board: Nt is the index in ouija.allLetters of the
/// selected letter. The stick moves it by speed letters a second, wrapping round at both ends;
/// Ouija.AddLetter truncates it to a whole index.
/// </summary>
[Serializable]
public class XboxControls : MonoBehaviour
{
	public Ouija ouija;

	public float Nt;

	public float speed = 8;

	public virtual void Update()
	{
		int n = ouija.allLetters.Length;
		Nt += Input.GetAxis("Horizontal") * speed * Time.deltaTime;
		// Adding n to a value just under 0 can round to n itself, which the second test wraps to 0.
		if (Nt < 0)
			Nt += n;
		if (Nt >= n)
			Nt -= n;
	}
}
