/*
 * Drives the main menu: panel switching, graphics and control options stored in PlayerPrefs, the
 * intro video that leads into the game, listener volume fades and quitting. Start seeds defaults
 * on first launch and calls LoadPrefs. LoadPrefs copies the saved values into the sliders and
 * calls SaveIt, which writes them back and applies them. Update counts down or skips the intro,
 * handles Escape, watches the upload popup and runs the goup and godown volume fades.
 */
using System;

[Serializable]
public class MainMenu1 : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioListener audioL;
	
	public bool goup;
	
	public UnityEngine.AudioSource thud;
	
	public UnityEngine.AudioClip thud1;
	
	public UnityEngine.GameObject areUSure;
	
	public UnityEngine.GameObject main1;
	
	public UnityEngine.AudioSource click;
	
	public UnityEngine.Animation camm;
	
	public bool godown;
	
	public UnityEngine.GameObject text1;
	
	public UnityEngine.GameObject Shop;
	
	public UnityEngine.GameObject canvass;
	
	public int GraphicInt;
	
	public UnityEngine.UI.Text current;
	
	public UnityEngine.GameObject options;
	
	public UnityEngine.GameObject page1;
	
	public UnityEngine.GameObject page2;
	
	public UnityEngine.GameObject page3;
	
	public UnityEngine.GameObject Credits;
	
	public UnityEngine.GameObject Controls;
	
	public UnityEngine.GameObject ControlsXbox;
	
	public UnityEngine.GameObject page1b;
	
	public UnityEngine.GameObject page2b;
	
	public UnityEngine.GameObject page1xbox;
	
	public UnityEngine.GameObject page2xbox;
	
	public UnityEngine.GameObject Upload;
	
	public UnityEngine.UI.Slider VsyncSlider;
	
	public UnityEngine.UI.Slider detailDistanceSlider;
	
	public UnityEngine.UI.Slider detailDensitySlider;
	
	public UnityEngine.UI.Slider ControlSlider;
	
	public UnityEngine.GameObject popup;
	
	public bool checkk;
	
	public bool windowed;
	
	public UnityEngine.GameObject[] xboxC;
	
	public UnityEngine.GameObject chuj;
	
	public UnityEngine.GameObject allSounds;
	
	public UnityEngine.Video.VideoPlayer video;
	
	public UnityEngine.UI.RawImage texturee;
	
	public UnityEngine.AudioSource introAudio;
	
	public float timm;
	
	public bool introo;
	
	public Experience experience;
	
	public UnityEngine.GameObject ifpressed;
	
	public UnityEngine.GameObject thiss;

	/// <summary>
	/// Shows Upload and records the MenuX-tagged object. Update restores the main panel once that
	/// object is destroyed, and while checkk is set, Escape does not open the quit prompt.
	/// </summary>
	public virtual void GetIt1()
	{
		Upload.SetActive(true);
		popup = UnityEngine.GameObject.FindGameObjectWithTag("MenuX");
		checkk = true;
	}

	/// <summary>
	/// Starts the intro. Update then counts timm until 71 s pass or the player skips.
	/// </summary>
	public virtual void IntroLoad()
	{
		introo = true;
		introAudio.Play();
		video.Play();
		Shop.SetActive(false);
		click.Play();
		areUSure.SetActive(false);
		allSounds.SetActive(false);
		texturee.enabled = true;
	}

	/// <summary>
	/// Each resolution setter keeps the current fullscreen state.
	/// </summary>
	public virtual void Set640x480()
	{
		UnityEngine.Screen.SetResolution(640, 480, UnityEngine.Screen.fullScreen);
	}

	public virtual void Set800x600()
	{
		UnityEngine.Screen.SetResolution(800, 600, UnityEngine.Screen.fullScreen);
	}

	public virtual void Set1280x720()
	{
		UnityEngine.Screen.SetResolution(1280, 720, UnityEngine.Screen.fullScreen);
	}

	public virtual void Set1360x768()
	{
		UnityEngine.Screen.SetResolution(1360, 768, UnityEngine.Screen.fullScreen);
	}

	public virtual void Set1600x900()
	{
		UnityEngine.Screen.SetResolution(1600, 900, UnityEngine.Screen.fullScreen);
	}

	public virtual void Set1920x1080()
	{
		UnityEngine.Screen.SetResolution(1920, 1080, UnityEngine.Screen.fullScreen);
	}

	public virtual void Set2560x1440()
	{
		UnityEngine.Screen.SetResolution(2560, 1440, UnityEngine.Screen.fullScreen);
	}

	/// <summary>
	/// Toggles fullscreen, so a second call undoes the first.
	/// </summary>
	public virtual void SetWindowed()
	{
		UnityEngine.Screen.fullScreen = !UnityEngine.Screen.fullScreen;
	}

	/// <summary>
	/// Sliders are compared to exact whole values. A value outside the listed ones, such as 0.5,
	/// leaves that key unchanged, and vsync is only changed for 0 or 1.
	/// </summary>
	public virtual void SaveIt()
	{
		click.Play();
		if (VsyncSlider.value == 0)
		{
			UnityEngine.PlayerPrefs.SetInt("Sync", 0);
			UnityEngine.QualitySettings.vSyncCount = 0;
		}
		if (VsyncSlider.value == 1)
		{
			UnityEngine.PlayerPrefs.SetInt("Sync", 1);
			UnityEngine.QualitySettings.vSyncCount = 1;
		}
		if (detailDensitySlider.value == 0)
		{
			UnityEngine.PlayerPrefs.SetInt("Density", 0);
		}
		if (detailDensitySlider.value == 1)
		{
			UnityEngine.PlayerPrefs.SetInt("Density", 1);
		}
		if (detailDensitySlider.value == 2)
		{
			UnityEngine.PlayerPrefs.SetInt("Density", 2);
		}
		if (ControlSlider.value == 0)
		{
			UnityEngine.PlayerPrefs.SetInt("Control", 0);
		}
		if (ControlSlider.value == 1)
		{
			UnityEngine.PlayerPrefs.SetInt("Control", 1);
		}
		((MainMenuXbox)chuj.GetComponent("MainMenuXbox")).Start();
		// After Start is called on the MainMenuXbox component of chuj, the saved Control value
		// decides the prompts: 1 shows every xboxC prompt, and any other value hides them all.
		UnityEngine.GameObject prompt;
		if (UnityEngine.PlayerPrefs.GetInt("Control") == 1)
		{
			int i = 0;
			UnityEngine.GameObject[] prompts = xboxC;
			for (int count = prompts.Length; i < count; i++)
			{
				prompt = prompts[i];
				prompt.SetActive(true);
			}
		}
		else
		{
			int i = 0;
			UnityEngine.GameObject[] prompts = xboxC;
			for (int count = prompts.Length; i < count; i++)
			{
				UnityEngine.GameObject hiddenPrompt = prompts[i];
				hiddenPrompt.SetActive(false);
			}
		}
		// The distance is truncated to an int, so 45.7 is stored as 45.
		UnityEngine.PlayerPrefs.SetInt("DetailDist", (int)detailDistanceSlider.value);
	}

	/// <summary>
	/// LoadPrefs in Start plays the click through SaveIt. This volume change comes 0.2 s later.
	/// </summary>
	public virtual System.Collections.IEnumerator Button()
	{
		yield return new UnityEngine.WaitForSeconds(0.2f);
		click.volume = 0.3f;
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for missing keys. On first launch Launch reads 0 and the
	/// defaults are written, and the prompt check above reads Control as 0. Listener volume starts
	/// at 0, and goup then fades it in.
	/// </summary>
	public virtual void Start()
	{
		StartCoroutine(Button());
		UnityEngine.GameObject prompt;
		if (UnityEngine.PlayerPrefs.GetInt("Control") == 1)
		{
			int i = 0;
			UnityEngine.GameObject[] prompts = xboxC;
			for (int count = prompts.Length; i < count; i++)
			{
				prompt = prompts[i];
				prompt.SetActive(true);
			}
		}
		UnityEngine.Cursor.lockState = UnityEngine.CursorLockMode.None;
		UnityEngine.Cursor.visible = true;
		UnityEngine.Time.timeScale = 1;
		UnityEngine.AudioListener.volume = 0;
		goup = true;
		if (UnityEngine.PlayerPrefs.GetInt("Launch") == 0)
		{
			UnityEngine.PlayerPrefs.SetInt("Launch", 1);
			UnityEngine.PlayerPrefs.SetInt("Sync", 1);
			UnityEngine.PlayerPrefs.SetInt("DetailDist", 45);
			UnityEngine.PlayerPrefs.SetInt("Density", 1);
			UnityEngine.PlayerPrefs.SetInt("Control", 0);
		}
		LoadPrefs();
	}

	public virtual void Page2()
	{
		click.Play();
		page3.SetActive(false);
		page2.SetActive(true);
		page1.SetActive(false);
	}

	public virtual void Page3()
	{
		click.Play();
		page3.SetActive(true);
		page2.SetActive(false);
		page1.SetActive(false);
	}

	public virtual void Page1()
	{
		click.Play();
		page3.SetActive(false);
		page2.SetActive(false);
		page1.SetActive(true);
	}

	public virtual void Options()
	{
		click.Play();
		main1.SetActive(false);
		options.SetActive(true);
	}

	public virtual void Credits1()
	{
		click.Play();
		main1.SetActive(false);
		Credits.SetActive(true);
	}

	/// <summary>
	/// Control 0 opens the keyboard panel; any other value opens the Xbox panel.
	/// </summary>
	public virtual void Controls1()
	{
		click.Play();
		if (UnityEngine.PlayerPrefs.GetInt("Control") == 0)
		{
			main1.SetActive(false);
			Controls.SetActive(true);
		}
		else
		{
			main1.SetActive(false);
			ControlsXbox.SetActive(true);
		}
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

	public virtual void ControlsPage1B()
	{
		click.Play();
		page2xbox.SetActive(false);
		page1xbox.SetActive(true);
	}

	public virtual void ControlsPage2B()
	{
		click.Play();
		page2xbox.SetActive(true);
		page1xbox.SetActive(false);
	}

	/// <summary>
	/// Quality levels 0 to 4 map to the labels; any other level leaves the text unchanged. Calling
	/// SaveIt at the end also saves and reapplies every slider value.
	/// </summary>
	public virtual void LoadPrefs()
	{
		GraphicInt = UnityEngine.QualitySettings.GetQualityLevel();
		if (GraphicInt == 0)
		{
			current.text = "Current: Low";
		}
		if (GraphicInt == 1)
		{
			current.text = "Current: Medium";
		}
		if (GraphicInt == 2)
		{
			current.text = "Current: High";
		}
		if (GraphicInt == 3)
		{
			current.text = "Current: Very High";
		}
		if (GraphicInt == 4)
		{
			current.text = "Current: Ultra";
		}
		VsyncSlider.value = UnityEngine.PlayerPrefs.GetInt("Sync");
		detailDistanceSlider.value = UnityEngine.PlayerPrefs.GetInt("DetailDist");
		detailDensitySlider.value = UnityEngine.PlayerPrefs.GetInt("Density");
		ControlSlider.value = UnityEngine.PlayerPrefs.GetInt("Control");
		SaveIt();
	}

	/// <summary>
	/// Each quality setter applies the level with expensive changes allowed, then refreshes the
	/// label and settings through LoadPrefs.
	/// </summary>
	public virtual void SetUltra()
	{
		click.Play();
		UnityEngine.QualitySettings.SetQualityLevel(4, true);
		LoadPrefs();
	}

	public virtual void SetVeryHigh()
	{
		click.Play();
		UnityEngine.QualitySettings.SetQualityLevel(3, true);
		LoadPrefs();
	}

	public virtual void SetHigh()
	{
		click.Play();
		UnityEngine.QualitySettings.SetQualityLevel(2, true);
		LoadPrefs();
	}

	public virtual void SetMedium()
	{
		click.Play();
		UnityEngine.QualitySettings.SetQualityLevel(1, true);
		LoadPrefs();
	}

	public virtual void SetLow()
	{
		click.Play();
		UnityEngine.QualitySettings.SetQualityLevel(0, true);
		LoadPrefs();
	}

	/// <summary>
	/// Closes every sub-panel except Shop. The Escape path in Update closes Shop separately.
	/// </summary>
	public virtual void Main1()
	{
		click.Play();
		main1.SetActive(true);
		areUSure.SetActive(false);
		options.SetActive(false);
		Credits.SetActive(false);
		Controls.SetActive(false);
		ControlsXbox.SetActive(false);
	}

	public virtual void MainXbox()
	{
		click.Play();
		options.SetActive(false);
	}

	public virtual void Shop1()
	{
		click.Play();
		Shop.SetActive(true);
		main1.SetActive(false);
	}

	public virtual void BackMenu1()
	{
		click.Play();
		Shop.SetActive(false);
		main1.SetActive(true);
	}

	/// <summary>
	/// godown lowers volume at deltaTime/1.5, so 1 reaches 0 in 1.5 s, before the 2 s wait ends and
	/// the app quits.
	/// </summary>
	public virtual System.Collections.IEnumerator FadeOutQuit1()
	{
		click.Play();
		areUSure.SetActive(false);
		camm.Play("fadeout1");
		godown = true;
		yield return new UnityEngine.WaitForSeconds(2);
		UnityEngine.Application.Quit();
	}

	/// <summary>
	/// canvass appears 0.35 s after the shop and quit prompt are hidden.
	/// </summary>
	public virtual System.Collections.IEnumerator FadeOutBegin1()
	{
		Shop.SetActive(false);
		click.Play();
		areUSure.SetActive(false);
		yield return new UnityEngine.WaitForSeconds(0.35f);
		canvass.SetActive(true);
	}

	public virtual void FadeOutQuit()
	{
		StartCoroutine(FadeOutQuit1());
	}

	public virtual void FadeOutBegin()
	{
		StartCoroutine(FadeOutBegin1());
	}

	public virtual void Clicky()
	{
		click.Play();
	}

	public virtual void AreUSure()
	{
		click.Play();
		main1.SetActive(false);
		areUSure.SetActive(true);
	}

	/// <summary>
	/// Starts the game the same way the intro does when it ends, but leaves the intro audio and
	/// video alone.
	/// </summary>
	public virtual void YYY()
	{
		FadeOutBegin();
		experience.StartGame();
		allSounds.SetActive(true);
		texturee.enabled = false;
		thiss.SetActive(false);
	}

	public virtual void Update()
	{
		// The same start sequence runs after 71 s or on Escape release or a ClickA click. Both
		// paths mute the click source.
		if (introo == true)
		{
			timm += UnityEngine.Time.deltaTime;
			if (!(timm <= 71))
			{
				timm = 0;
				introo = false;
				FadeOutBegin();
				experience.StartGame();
				introAudio.Stop();
				video.Stop();
				allSounds.SetActive(true);
				texturee.enabled = false;
				thiss.SetActive(false);
				click.volume = 0;
			}
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape) || ((ClickA)ifpressed.GetComponent("ClickA")).Click == true)
			{
				areUSure.SetActive(false);
				timm = 0;
				introo = false;
				FadeOutBegin();
				experience.StartGame();
				introAudio.Stop();
				video.Stop();
				allSounds.SetActive(true);
				texturee.enabled = false;
				thiss.SetActive(false);
				click.volume = 0;
			}
		}
		if (!introo)
		{
			// With no sub-panel open, Escape opens the quit prompt unless an upload popup is
			// pending. With any sub-panel open, Escape returns to the main panel.
			if (!areUSure.active && !options.active && !Credits.active && !Controls.active && !ControlsXbox.active && !Shop.active)
			{
				if (!areUSure.active && !checkk && UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
				{
					AreUSure();
				}
			}
			else if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
			{
				Main1();
				Shop.SetActive(false);
			}
		}
		// Unity's null check is true for a destroyed object, so the upload view closes once the
		// popup is gone.
		if (checkk == true && popup == null)
		{
			checkk = false;
			main1.SetActive(true);
			Upload.SetActive(false);
		}
		// Volume rises by deltaTime/2, so 0 reaches 1 in about 2 s, and then goup clears.
		if (goup == true)
		{
			if (!(UnityEngine.AudioListener.volume >= 1))
			{
				UnityEngine.AudioListener.volume += UnityEngine.Time.deltaTime / 2;
			}
			else
			{
				goup = false;
			}
		}
		if (godown == true)
		{
			if (!(UnityEngine.AudioListener.volume <= 0))
			{
				UnityEngine.AudioListener.volume -= UnityEngine.Time.deltaTime / 1.5f;
			}
			else
			{
				godown = false;
			}
		}
	}

	/// <summary>
	/// PlayOneShot layers thud1 at 0.7 volume over anything already playing on thud.
	/// </summary>
	public virtual void Thud()
	{
		thud.PlayOneShot(thud1, 0.7f);
	}

	public virtual void Main()
	{
	}
}
