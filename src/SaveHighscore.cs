using System;
using UnityEngine;

/// <summary>
/// The high score, kept in PlayerPrefs under "Highscore". Ouija.Dead1 raises Score and calls SaveIt.
/// </summary>
[Serializable]
public class SaveHighscore : MonoBehaviour
{
	public int Score;

	public virtual void Start()
	{
		Score = PlayerPrefs.GetInt("Highscore");
	}

	public virtual void SaveIt()
	{
		PlayerPrefs.SetInt("Highscore", Score);
	}
}
