/*
 * Runs the in-game pause menu. Update watches Escape, or the pressed1 flag that Pressed sets in
 * controller mode, to freeze time, lower audio, and show MenuCanv with a camera filter while
 * hiding otherCanv; Escape on the main page or Continue reverses this. Opening is gated by work,
 * which turns on when the startup audio fade-in reaches full volume and again 0.25 s after an
 * Escape close through workkk. The button handlers switch between the main page, options pages,
 * controls pages and a confirm panel. LoadPrefs reads the stored graphics values into the sliders
 * and then calls SaveIt, which applies them to vsync and the active terrain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class PauseMenu : MonoBehaviour
{
	public GameObject MenuCanv;

	public GameObject[] otherCanv;

	public bool isOn;

	public LockCursor locky;

	public bool work;

	public GameObject camm;

	public AudioListener AudioList;

	public AudioSource lowThud;

	public AudioClip thudClip;

	public AudioSource click;

	public GameObject options;

	public GameObject page1;

	public GameObject page2;

	public GameObject page3;

	public GameObject main1;

	public Slider VsyncSlider;

	public Slider detailDistanceSlider;

	public Slider detailDensitySlider;

	public Terrain terrain;

	public int GraphicInt;

	public Text current;

	public GameObject Controls;

	public GameObject page1b;

	public GameObject page2b;

	public bool audioListUp;

	public Animation canvAnim;

	public GameObject areYou;

	public bool pressed1;

	public GameObject ifPressed;

	public GameObject PC;

	public GameObject XBOX;

	public bool windowed;

	public GameObject[] pcPress;

	public GameObject[] xboxPress;

	public Text textXD;

	public CanvasGroup canvG;

	public virtual IEnumerator Start()
	{
		if (PlayerPrefs.GetInt("Windowed") == 1) windowed = true;
		canvAnim.Play("fadeCanv");
		// Volume starts at 0 so Update's fade-in raises it by 0.6 per second; it reaches 1 after
		// about 1.7 s, and only then does work turn on.
		AudioListener.volume = 0;
		// The click is muted here because LoadPrefs calls SaveIt, which plays it; it is restored
		// after one second.
		click.volume = 0;
		LoadPrefs();

		// A Control pref of 1 selects the controller layout, so the PC prompts are swapped for the
		// XBOX ones.
		if (PlayerPrefs.GetInt("Control") == 1)
		{
			PC.SetActive(false);
			XBOX.SetActive(true);
			
			foreach (GameObject item in pcPress) item.SetActive(false);
			foreach (GameObject item2 in xboxPress) item2.SetActive(true);
		}

		yield return new WaitForSeconds(1);
		click.volume = 0.4f;
	}

	public virtual void Set640x480()
	{
		Screen.SetResolution(640, 480, Screen.fullScreen);
	}

	public virtual void Set800x600()
	{
		Screen.SetResolution(800, 600, Screen.fullScreen);
	}

	public virtual void Set1280x720()
	{
		Screen.SetResolution(1280, 720, Screen.fullScreen);
	}

	public virtual void Set1600x900()
	{
		Screen.SetResolution(1600, 900, Screen.fullScreen);
	}

	public virtual void Set1920x1080()
	{
		Screen.SetResolution(1920, 1080, Screen.fullScreen);
	}

	public virtual void Set1360x768()
	{
		Screen.SetResolution(1360, 768, Screen.fullScreen);
	}

	public virtual void Set2560x1440()
	{
		Screen.SetResolution(2560, 1440, Screen.fullScreen);
	}

	public virtual void SetWindowed()
	{
		// This toggles rather than sets, so each call flips between fullscreen and windowed.
		Screen.fullScreen = !Screen.fullScreen;
	}

	public virtual void Thud()
	{
		lowThud.PlayOneShot(thudClip, 0.7f);
	}

	public virtual void Controls1()
	{
		click.Play();
		Controls.SetActive(true);
		main1.SetActive(false);
	}

	public virtual void Pressed()
	{
		// Pressed acts only while the canvas group is mostly transparent and Control is 1; the
		// pressed1 flag it sets is consumed by Update once work is true.
		if (canvG.alpha < 0.5f && PlayerPrefs.GetInt("Control") == 1)
		{
			pressed1 = true;
			PC.SetActive(false);
			XBOX.SetActive(true);
			locky.lock1 = true;
		}
	}

	public virtual void areYou1()
	{
		click.Play();
		main1.SetActive(false);
		areYou.SetActive(true);
	}

	public virtual void areYou2()
	{
		click.Play();
		main1.SetActive(true);
		areYou.SetActive(false);
	}

	public virtual void ControlsPage1()
	{
		click.Play();
		page2b.SetActive(false);
		page1b.SetActive(true);
	}

	public virtual void ControlsPage2()
	{
		click.Play();
		page2b.SetActive(true);
		page1b.SetActive(false);
	}

	public virtual IEnumerator workkk()
	{
		yield return new WaitForSeconds(0.25f);
		// Re-enables opening only after the delay, so the Escape press that closed the menu cannot
		// immediately reopen it.
		work = true;
	}

	public virtual void Update()
	{
		// The submenu checks use GetKey (held) but the main page uses GetKeyDown, and the else-if
		// chain means a single frame only backs out of a submenu or closes the menu, never both.
		if (isOn == true)
		{
			if (options.active)
			{
				if (Input.GetKey(KeyCode.Escape))
				{
					pressed1 = false;
					main1.SetActive(true);
					options.SetActive(false);
				}
			}

			else if (Controls.active)
			{
				if (Input.GetKey(KeyCode.Escape))
				{
					pressed1 = false;
					main1.SetActive(true);
					Controls.SetActive(false);
				}
			}

			else if (areYou.active)
			{
				if (Input.GetKey(KeyCode.Escape))
				{
					main1.SetActive(true);
					areYou.SetActive(false);
				}
			}

			else if (main1.active && Input.GetKeyDown(KeyCode.Escape))
			{
				isOn = false;
				((Behaviour)camm.GetComponent("CameraFilterPack_TV_Old_Movie")).enabled = false;
				Time.timeScale = 1;
				AudioListener.volume = 1;
				MenuCanv.SetActive(false);
				locky.lock1 = true;
				Cursor.lockState = CursorLockMode.Locked;
				// Clearing work here stops the open block below from firing in this same frame on
				// the same press.
				work = false;
				StartCoroutine(workkk());

				foreach(GameObject go in otherCanv)
				{
					go.SetActive(true);
				}
			}
		}

		if (work == true)
		{
			// By C# precedence this reads (Escape down and Control is 0) or pressed1, so in
			// controller mode the menu opens only through Pressed.
			if (Input.GetKeyDown(KeyCode.Escape) && PlayerPrefs.GetInt("Control") == 0 || pressed1 == true)
			{
				pressed1 = false;

				// A zero timeScale means time is already frozen, so no second open happens.
				if (Time.timeScale > 0)
				{
					if (!isOn)
					{
						isOn = true;
						AudioListener.volume = 0.4f;
						textXD.enabled = false;
						((Behaviour)camm.GetComponent("CameraFilterPack_TV_Old_Movie")).enabled = true;
						MenuCanv.SetActive(true);
						locky.lock1 = false;

						foreach (GameObject go1 in otherCanv)
						{
							go1.SetActive(false);
						}

						// Scaled time stops here, which is why Leave restores timeScale before
						// waiting.
						Time.timeScale = 0;
					}
				}
			}
		}

		// This is a one-time fade-in: for example, a 0.016 s frame adds about 0.0096 volume, and
		// once volume reaches 1 the flag stays true, so later pauses at 0.4 are not faded back up.
		if (audioListUp == false)
		{
			if (AudioListener.volume < 1) AudioListener.volume += Time.deltaTime * 0.6f;

			else
			{
				audioListUp = true;
				work = true;
			}
		}
	}

	public virtual void Page1()
	{
		click.Play();
		page1.SetActive(true);
		page2.SetActive(false);
	}

	/// <summary>
	/// Page2 hides both neighbours because it is reachable from Page1 and from Page3.
	/// </summary>
	public virtual void Page2()
	{
		click.Play();
		page1.SetActive(false);
		page3.SetActive(false);
		page2.SetActive(true);
	}

	public virtual void Page3()
	{
		click.Play();
		page2.SetActive(false);
		page3.SetActive(true);
	}

	public virtual void LoadPrefs()
	{
		GraphicInt = QualitySettings.GetQualityLevel();

		// Only quality levels 0 to 4 are labelled; any other level leaves the previous text in
		// place.
		if (GraphicInt == 0) current.text = "Current: Low";
		if (GraphicInt == 1) current.text = "Current: Medium";
		if (GraphicInt == 2) current.text = "Current: High";
		if (GraphicInt == 3) current.text = "Current: Very High";
		if (GraphicInt == 4) current.text = "Current: Ultra";
		// GetInt returns 0 for a missing key, so a first run shows vsync off, the lowest density
		// and a detail distance of 0.
		VsyncSlider.value = PlayerPrefs.GetInt("Sync");
		detailDistanceSlider.value = PlayerPrefs.GetInt("DetailDist");
		detailDensitySlider.value = PlayerPrefs.GetInt("Density");
		SaveIt();
	}

	public virtual void ControlsOff()
	{
		click.Play();
		main1.SetActive(true);
		Controls.SetActive(false);
	}

	public virtual void SaveIt()
	{
		click.Play();

		// Only the slider values checked below are applied: 0 or 1 for vsync and 0 to 2 for
		// density, which map to densities 0.2, 0.5 and 0.75.
		if (VsyncSlider.value == 0)
		{
			PlayerPrefs.SetInt("Sync", 0);
			QualitySettings.vSyncCount = 0;
		}

		if (VsyncSlider.value == 1)
		{
			PlayerPrefs.SetInt("Sync", 1);
			QualitySettings.vSyncCount = 1;
		}

		if (detailDensitySlider.value == 0)
		{
			PlayerPrefs.SetInt("Density", 0);
			Terrain.activeTerrain.detailObjectDensity = 0.2f;
		}

		if (detailDensitySlider.value == 1)
		{
			PlayerPrefs.SetInt("Density", 1);
			Terrain.activeTerrain.detailObjectDensity = 0.5f;
		}

		if (detailDensitySlider.value == 2)
		{
			PlayerPrefs.SetInt("Density", 2);
			Terrain.activeTerrain.detailObjectDensity = 0.75f;
		}

		// The stored distance is truncated to int but the raw slider value is applied, so 42.7 is
		// saved as 42 and applied as 42.7.
		PlayerPrefs.SetInt("DetailDist", (int) detailDistanceSlider.value);
		Terrain.activeTerrain.detailObjectDistance = detailDistanceSlider.value;
	}

	public virtual void MainMen()
	{
		AudioListener.volume = 0;
		click.Play();
		MenuCanv.SetActive(false);
		Application.LoadLevel("MainMenu");
	}

	public virtual void SetUltra()
	{
		// Changing the quality level also changes vSyncCount, so LoadPrefs refreshes the label and
		// SaveIt reapplies the saved vsync and terrain values.
		QualitySettings.SetQualityLevel(4, true);
		LoadPrefs();
	}

	public virtual void SetVeryHigh()
	{
		QualitySettings.SetQualityLevel(3, true);
		LoadPrefs();
	}

	public virtual void SetHigh()
	{
		QualitySettings.SetQualityLevel(2, true);
		LoadPrefs();
	}

	public virtual void SetMedium()
	{
		QualitySettings.SetQualityLevel(1, true);
		LoadPrefs();
	}

	public virtual void SetLow()
	{
		QualitySettings.SetQualityLevel(0, true);
		LoadPrefs();
	}

	/// <summary>
	/// Continue does the same close as Escape in Update, but it leaves work unchanged and starts no
	/// delay.
	/// </summary>
	public virtual void Continue()
	{
		click.Play();
		((Behaviour)camm.GetComponent("CameraFilterPack_TV_Old_Movie")).enabled = false;
		Time.timeScale = 1;
		AudioListener.volume = 1;
		MenuCanv.SetActive(false);
		locky.lock1 = true;
		Cursor.lockState = CursorLockMode.Locked;
		isOn = false;

		foreach (GameObject go in otherCanv)
		{
			go.SetActive(true);
		}
	}

	public virtual IEnumerator Leave()
	{
		click.Play();
		locky.lock1 = true;
		// timeScale is reset before the wait, which uses scaled time and would never finish at the
		// paused menu's 0; the next scene is not frozen either.
		Time.timeScale = 1;
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("MainMenu");
	}

	public virtual void Options()
	{
		main1.SetActive(false);
		click.Play();
		options.SetActive(true);
	}

	public virtual void CloseOptions()
	{
		main1.SetActive(true);
		click.Play();
		options.SetActive(false);
	}

	public virtual void Main()
	{
	}
}
