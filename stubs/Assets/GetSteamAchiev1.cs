// Stands in for the game's script that unlocks its Steam achievements. Steam is a platform service
// that is not rebuilt here: each achievement is recorded in unlocked and logged, once.
using System.Collections.Generic;
using UnityEngine;

public class GetSteamAchiev1 : MonoBehaviour
{
	public List<string> unlocked = new List<string>();
	// Photos (the saved "PhotoAmount" that SwitchItems counts) that earn the photo achievement.
	public int photosNeeded = 100;

	public void GetAchievCellar() { Unlock("Cellar"); }

	public void LeaveCar1() { Unlock("LeaveCar"); }

	public void GetAchievChase() { Unlock("Chase"); }

	public void GetAchievOuija() { Unlock("Ouija"); }

	public void GetAchievTrap() { Unlock("Trap"); }

	public void CheckIfPhoto()
	{
		if (PlayerPrefs.GetInt("PhotoAmount") >= photosNeeded)
			Unlock("Photo");
	}

	void Unlock(string achievement)
	{
		if (unlocked.Contains(achievement))
			return;
		unlocked.Add(achievement);
		Debug.Log("Achievement unlocked: " + achievement);
	}
}
