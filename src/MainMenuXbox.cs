using System;
using UnityEngine;

/// <summary>
/// Shows the controller's layout in the main menu when the saved "Control" setting is 1 (a
/// controller) and hides it otherwise. MainMenu1.SaveIt calls Start again after saving.
/// </summary>
[Serializable]
public class MainMenuXbox : MonoBehaviour
{
	public GameObject[] xboxLayout;

	public virtual void Start()
	{
		bool xbox = PlayerPrefs.GetInt("Control") == 1;
		foreach (GameObject a in xboxLayout)
		{
			a.SetActive(xbox);
		}
	}
}
