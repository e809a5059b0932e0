/*
 * G toggles the Ui text, and F1 to F5 store 1 to 5 under the PlayerPrefs key "Shit" and reload the
 * Main scene. On the next Start the stored value activates one object: 1 Woman, 2 Leather, 3 Man,
 * 4 Girl. A value of 5, or an unset key, which reads as 0, activates none of them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class DebugDebug : MonoBehaviour {
	public Text Ui;

	public bool show;

	public GameObject Woman;

	public GameObject Leather;

	public GameObject Man;

	public GameObject Girl;

	public void Start()  {
		if (PlayerPrefs.GetInt("Shit") == 1) Woman.SetActive(true);
		if (PlayerPrefs.GetInt("Shit") == 2) Leather.SetActive(true);
		if (PlayerPrefs.GetInt("Shit") == 3) Man.SetActive(true);
		if (PlayerPrefs.GetInt("Shit") == 4) Girl.SetActive(true);
	}

	public void Update()  {
		if (Input.GetKeyDown("g")) show = !(show);
		if (show) Ui.enabled = true; else Ui.enabled = false;
		if (Input.GetKeyDown("f1")) {
			PlayerPrefs.SetInt("Shit", 1);
			Application.LoadLevel("Main");
		}

		if (Input.GetKeyDown("f2")) {
			PlayerPrefs.SetInt("Shit", 2);
			Application.LoadLevel("Main");
		}

		if (Input.GetKeyDown("f3")) {
			PlayerPrefs.SetInt("Shit", 3);
			Application.LoadLevel("Main");
		}

		if (Input.GetKeyDown("f4")) {
			PlayerPrefs.SetInt("Shit", 4);
			Application.LoadLevel("Main");
		}

		if (Input.GetKeyDown("f5")) {
			PlayerPrefs.SetInt("Shit", 5);
			Application.LoadLevel("Main");
		}
	}
}
