/*
 * Drives the loadout screen shown before a mission. It reads the saved profile from PlayerPrefs
 * and lets the player toggle gear on and off within a carrying capacity. The first time a paid
 * item is taken, it spends experience points. Every Equip method shares the in-memory space
 * counter and the per-item equipped flags, and Update redraws the experience and capacity labels
 * from them each frame. Ownership of paid items lives in PlayerPrefs keys such as VideoCam or
 * Crowbar, while the equipped flags stay in fields until StartGame writes them out and loads the
 * mission scene. ResetProfile zeroes the profile after a confirmation step.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Experience : MonoBehaviour
{
	public Text textEx;
	/// <summary>
	/// space is the capacity taken by the gear equipped now. The Equip methods change it: they add
	/// an item's weight on equip and subtract the same weight on unequip.
	/// </summary>
	public int space;
	/// <summary>
	/// maxSpace mirrors the MaxSpace preference. Start loads it, and AddSpace raises the field and
	/// the preference together, so a test such as space + 20 &lt;= maxSpace uses the purchased
	/// capacity.
	/// </summary>
	public int maxSpace;
	public Text spaceText;
	/// <summary>
	/// Each Text field pairs with the flag after it. The flag says whether the item is in the
	/// current loadout, and the item's Equip method changes the flag and that label's text and
	/// colour together.
	/// </summary>
	public Text cameraButtonTxt;
	public bool camera1equipped;
	public Text videocameraButtonTxt;
	public bool videocamera1equipped;
	public Text goproButtonTxt;
	public bool gopro1equipped;
	public Text recorderButtonTxt;
	public bool recorder1equipped;
	public Text crossButtonTxt;
	public bool cross1equipped;
	public Text bookButtonTxt;
	public bool book1equipped;
	public Text book2ButtonTxt;
	public bool book2equipped;
	public Text lighter1ButtonTxt;
	public bool lighter1equipped;
	public Text map1ButtonTxt;
	public bool map1equipped;
	public Text batteries1ButtonTxt;
	public bool batteries1equipped;
	public Text lockpick1ButtonTxt;
	public bool lockpick1equipped;
	public Text eyes1ButtonTxt;
	public bool eyes1equipped;
	public Text tripod1ButtonTxt;
	public bool tripod1equipped;
	public Text tripod2ButtonTxt;
	public bool tripod2equipped;
	public Text crowbar1ButtonTxt;
	public bool crowbar1equipped;
	public Text maxTxt;
	public AudioSource click;
	public GameObject cc;
	public GameObject Loading;
	public AudioListener cam;
	/// <summary>
	/// YesNo is the confirmation prompt; while it is shown, a further ResetProfile call carries out
	/// the reset.
	/// </summary>
	public GameObject YesNo;
	public GameObject ResetButton;

	public virtual void Quit()
	{
		click.Play();
		Application.Quit();
	}
	
	public virtual void ResetProfile()
	{
		// A reset needs a second press. The first press shows YesNo, and a press while it is still
		// active passes this test. A Control preference of 1 skips the confirmation entirely.
		if (PlayerPrefs.GetInt("Control") == 1 || YesNo.active)
		{
			click.Play();
			PlayerPrefs.SetInt("Experience", 0);
			PlayerPrefs.SetInt("Evidence", 0);
			PlayerPrefs.SetInt("VideoCam", 0);
			PlayerPrefs.SetInt("GoPro", 0);
			PlayerPrefs.SetInt("AudioR", 0);
			PlayerPrefs.SetInt("Book", 0);
			PlayerPrefs.SetInt("Book2", 0);
			PlayerPrefs.SetInt("Map1", 0);
			PlayerPrefs.SetInt("Lockpick", 0);
			PlayerPrefs.SetInt("Tripod2", 0);
			PlayerPrefs.SetInt("Map1", 0);
			PlayerPrefs.SetInt("Crowbar", 0);
			PlayerPrefs.SetInt("Eyes", 0);
			// Capacity returns to 100, the same base value that Start falls back to.
			PlayerPrefs.SetInt("MaxSpace", 100);
			PlayerPrefs.SetInt("BackpackUpgrade", 0);
			PlayerPrefs.SetInt("CameraUpgrade", 0);
			PlayerPrefs.SetInt("VideoCameraUpgrade", 0);
			PlayerPrefs.SetInt("GoProUpgrade", 0);
			PlayerPrefs.SetInt("AudioRecorderUpgrade", 0);
			PlayerPrefs.SetInt("CameraTripodUpgrade", 0);
			PlayerPrefs.SetInt("MotionCameraTripodUpgrade", 0);
			// Start runs again to reload maxSpace from the reset preference. Unequip then takes
			// the camera and video camera out of the loadout and gives back their space before the
			// main menu loads.
			Start();
			Unequip();
			Application.LoadLevel("MainMenu");
		}
		else
		{
			YesNo.SetActive(true);
			ResetButton.SetActive(false);
			// WaitS hides the prompt again after two seconds, so the confirming press has to come
			// within that window.
			StartCoroutine(WaitS());
		}
	}

	public virtual System.Collections.IEnumerator WaitS()
	{
		yield return new WaitForSeconds(2);
		YesNo.SetActive(false);
		ResetButton.SetActive(true);
	}
	/// <summary>
	/// Unequip calls the toggle methods, which remove an item when its flag is set; calling them
	/// without the checks would equip the items instead. It handles only the camera and the video
	/// camera.
	/// </summary>
	public virtual void Unequip()
	{
		if (camera1equipped == true) {
			EquipCamera();
		}
		if (videocamera1equipped == true) {
			EquipVideoCamera();
		}
	}
	/// <summary>
	/// Saves every item's equipped flag as 1 or 0. Writing the 0 as well keeps a previous loadout's
	/// 1 from carrying over into this mission. Then the game scene loads.
	/// </summary>
	public virtual void StartGame()
	{
		if (eyes1equipped == true) {
			PlayerPrefs.SetInt("Eyes1Equipped", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Eyes1Equipped", 0);
		}
		if (camera1equipped == true) {
			PlayerPrefs.SetInt("Camera1Equipped", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Camera1Equipped", 0);
		}
		if (videocamera1equipped == true) {
			PlayerPrefs.SetInt("VideoCamera1Equipped", 1);
		}
		else
		{
			PlayerPrefs.SetInt("VideoCamera1Equipped", 0);
		}
		if (gopro1equipped == true) {
			PlayerPrefs.SetInt("GoPro1Equipped", 1);
		}
		else
		{
			PlayerPrefs.SetInt("GoPro1Equipped", 0);
		}
		if (recorder1equipped == true) {
			PlayerPrefs.SetInt("Recorder1Equipped", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Recorder1Equipped", 0);
		}
		if (cross1equipped == true) {
			PlayerPrefs.SetInt("Cross1Equipped", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Cross1Equipped", 0);
		}
		if (book1equipped == true) {
			PlayerPrefs.SetInt("Book1Equipped", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Book1Equipped", 0);
		}
		if (book2equipped == true) {
			PlayerPrefs.SetInt("Book2Equipped", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Book2Equipped", 0);
		}
		if (lighter1equipped == true) {
			PlayerPrefs.SetInt("Lighter1Equipped", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Lighter1Equipped", 0);
		}
		if (map1equipped == true) {
			PlayerPrefs.SetInt("Map1Equipped", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Map1Equipped", 0);
		}
		if (lockpick1equipped == true) {
			PlayerPrefs.SetInt("Lockpick1Equipped", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Lockpick1Equipped", 0);
		}
		if (batteries1equipped == true) {
			PlayerPrefs.SetInt("Batteries1Equipped", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Batteries1Equipped", 0);
		}
		if (tripod1equipped == true) {
			PlayerPrefs.SetInt("Tripod1Equipped", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Tripod1Equipped", 0);
		}
		if (tripod2equipped == true) {
			PlayerPrefs.SetInt("Tripod2Equipped", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Tripod2Equipped", 0);
		}
		if (crowbar1equipped == true) {
			PlayerPrefs.SetInt("Crowbar1Equipped", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Crowbar1Equipped", 0);
		}
		// Loading is activated before the load call so that it is showing during the switch to the
		// Main scene.
		Loading.SetActive(true);
		Application.LoadLevel("Main");
	}
	/// <summary>
	/// Start frees and shows the cursor for the menu and restores full volume, then loads capacity.
	/// GetInt returns 0 for a missing key, so a new profile, or any MaxSpace at or below 0, gets
	/// 100, which is saved.
	/// </summary>
	public virtual void Start()
	{
		Cursor.lockState = CursorLockMode.None;
		Cursor.visible = true;
		AudioListener.volume = 1;
		if (PlayerPrefs.GetInt("MaxSpace") <= 0) {
			PlayerPrefs.SetInt("MaxSpace", 100);
		}
		maxSpace = PlayerPrefs.GetInt("MaxSpace");
		// Paid items already bought are offered as free: each ownership key equal to 1 relabels
		// its button. A key of 0 leaves that label as it is.
		if (PlayerPrefs.GetInt("VideoCam") == 1) {
			(videocameraButtonTxt).fontSize = 17;
			(videocameraButtonTxt).text = "Equip (Free)";
			(videocameraButtonTxt).color = Color.white;
		}
		if (PlayerPrefs.GetInt("GoPro") == 1) {
			(goproButtonTxt).fontSize = 17;
			(goproButtonTxt).text = "Equip (Free)";
			(goproButtonTxt).color = Color.white;
		}
		if (PlayerPrefs.GetInt("AudioR") == 1) {
			(recorderButtonTxt).fontSize = 17;
			(recorderButtonTxt).text = "Equip (Free)";
			(recorderButtonTxt).color = Color.white;
		}
		if (PlayerPrefs.GetInt("Lockpick") == 1) {
			(lockpick1ButtonTxt).fontSize = 17;
			(lockpick1ButtonTxt).text = "Equip (Free)";
			(lockpick1ButtonTxt).color = Color.white;
		}
		if (PlayerPrefs.GetInt("Book") == 1) {
			(bookButtonTxt).fontSize = 17;
			(bookButtonTxt).text = "Equip (Free)";
			(bookButtonTxt).color = Color.white;
		}
		if (PlayerPrefs.GetInt("Book2") == 1) {
			(book2ButtonTxt).fontSize = 17;
			(book2ButtonTxt).text = "Equip (Free)";
			(book2ButtonTxt).color = Color.white;
		}
		if (PlayerPrefs.GetInt("Map1") == 1) {
			(map1ButtonTxt).fontSize = 17;
			(map1ButtonTxt).text = "Equip (Free)";
			(map1ButtonTxt).color = Color.white;
		}
		if (PlayerPrefs.GetInt("Tripod2") == 1) {
			(tripod2ButtonTxt).fontSize = 17;
			(tripod2ButtonTxt).text = "Equip (Free)";
			(tripod2ButtonTxt).color = Color.white;
		}
		if (PlayerPrefs.GetInt("Crowbar") == 1) {
			(crowbar1ButtonTxt).fontSize = 17;
			(crowbar1ButtonTxt).text = "Equip (Free)";
			(crowbar1ButtonTxt).color = Color.white;
		}
		if (PlayerPrefs.GetInt("Eyes") == 1) {
			(eyes1ButtonTxt).fontSize = 17;
			(eyes1ButtonTxt).text = "Equip (Free)";
			(eyes1ButtonTxt).color = Color.white;
		}
	}
	
	/// <summary>
	/// The labels are rebuilt every frame from PlayerPrefs and the fields, so purchases and toggles
	/// show up without the Equip methods touching these texts. For example, with space 45 and
	/// maxSpace 120 the line reads (45/120 used).
	/// </summary>
	public virtual void Update()
	{
		(textEx).text = "Experience points: " + PlayerPrefs.GetInt("Experience");
		(spaceText).text = "(" + space + "/" + maxSpace + " used)";
		// The "Max." label appears only when maxSpace is exactly 240, the most AddSpace buys.
		if (maxSpace == 240) {
			(maxTxt).text = "Max.";
			(maxTxt).color = Color.red;
		}
	}
	
	/// <summary>
	/// Free items follow one toggle pattern. Equipping needs room for the item's weight, here 20;
	/// without room, the call only plays the click. Unequipping always gives the 20 back. For
	/// example, with space 90 and maxSpace 100 the camera is refused, because 110 &gt; 100.
	/// </summary>
	public virtual void EquipCamera()
	{
		if (!camera1equipped) {
			if (space + 20 <= maxSpace) {
				space += 20;
				(cameraButtonTxt).text = "Unequip";
				(cameraButtonTxt).color = Color.red;
				camera1equipped = true;
			}
		}
		else
		{
			space -= 20;
			(cameraButtonTxt).text = "Equip (Free)";
			(cameraButtonTxt).color = Color.white;
			camera1equipped = false;
		}
		click.Play();
	}
	
	/// <summary>
	/// Paid items add a purchase on first use. While VideoCam is 0, the player needs at least 500
	/// experience and 20 free space. On success both are spent and VideoCam is stored as 1, so
	/// later equips skip the charge; 800 experience, for example, leaves 300 saved. If either test
	/// fails, nothing changes.
	/// </summary>
	public virtual void EquipVideoCamera()
	{
		if (!videocamera1equipped) {
			if (PlayerPrefs.GetInt("VideoCam") == 0) {
				if (PlayerPrefs.GetInt("Experience") >= 500 && space + 20 <= maxSpace) {
					space += 20;
					(videocameraButtonTxt).text = "Unequip";
					(videocameraButtonTxt).fontSize = 17;
					(videocameraButtonTxt).color = Color.red;
					// Experience is read again and written back rather than kept in a field, so
					// PlayerPrefs stays the one store that Update displays.
					int xp = PlayerPrefs.GetInt("Experience");
					xp -= 500;
					PlayerPrefs.SetInt("Experience", xp);
					PlayerPrefs.SetInt("VideoCam", 1);
					videocamera1equipped = true;
				}
			}
			else if (space + 20 <= maxSpace) {
				// The item is already owned, so only the capacity test applies.
				space += 20;
				(videocameraButtonTxt).text = "Unequip";
				(videocameraButtonTxt).fontSize = 17;
				(videocameraButtonTxt).color = Color.red;
				videocamera1equipped = true;
			}
		}
		else
		{
			space -= 20;
			(videocameraButtonTxt).fontSize = 17;
			(videocameraButtonTxt).text = "Equip (Free)";
			(videocameraButtonTxt).color = Color.white;
			videocamera1equipped = false;
		}
		click.Play();
	}
	
	/// <summary>
	/// The GoPro costs 5000 experience on first use but never changes space. Its space &lt;=
	/// maxSpace test fails only when the loadout already exceeds capacity.
	/// </summary>
	public virtual void EquipGoPro()
	{
		if (!gopro1equipped) {
			if (PlayerPrefs.GetInt("GoPro") == 0) {
				if (PlayerPrefs.GetInt("Experience") >= 5000 && space <= maxSpace) {
					(goproButtonTxt).text = "Unequip";
					(goproButtonTxt).fontSize = 17;
					(goproButtonTxt).color = Color.red;
					int xp = PlayerPrefs.GetInt("Experience");
					xp -= 5000;
					PlayerPrefs.SetInt("Experience", xp);
					PlayerPrefs.SetInt("GoPro", 1);
					gopro1equipped = true;
				}
			}
			else if (space <= maxSpace) {
				(goproButtonTxt).text = "Unequip";
				(goproButtonTxt).fontSize = 17;
				(goproButtonTxt).color = Color.red;
				gopro1equipped = true;
			}
		}
		else
		{
			(goproButtonTxt).fontSize = 17;
			(goproButtonTxt).text = "Equip (Free)";
			(goproButtonTxt).color = Color.white;
			gopro1equipped = false;
		}
		click.Play();
	}
	
	/// <summary>
	/// Works like the GoPro, with a price of 10000 experience, the Eyes ownership key and no change
	/// to space.
	/// </summary>
	public virtual void EquipEyes()
	{
		if (!eyes1equipped) {
			if (PlayerPrefs.GetInt("Eyes") == 0) {
				if (PlayerPrefs.GetInt("Experience") >= 10000 && space <= maxSpace) {
					(eyes1ButtonTxt).text = "Unequip";
					(eyes1ButtonTxt).fontSize = 17;
					(eyes1ButtonTxt).color = Color.red;
					int xp = PlayerPrefs.GetInt("Experience");
					xp -= 10000;
					PlayerPrefs.SetInt("Experience", xp);
					PlayerPrefs.SetInt("Eyes", 1);
					eyes1equipped = true;
				}
			}
			else if (space <= maxSpace) {
				(eyes1ButtonTxt).text = "Unequip";
				(eyes1ButtonTxt).fontSize = 17;
				(eyes1ButtonTxt).color = Color.red;
				eyes1equipped = true;
			}
		}
		else
		{
			(eyes1ButtonTxt).fontSize = 17;
			(eyes1ButtonTxt).text = "Equip (Free)";
			(eyes1ButtonTxt).color = Color.white;
			eyes1equipped = false;
		}
		click.Play();
	}
	
	/// <summary>
	/// Toggles book1equipped and bookButtonTxt; EquipBook3 handles book2equipped. Both books are
	/// free and weigh 20.
	/// </summary>
	public virtual void EquipBook2()
	{
		if (!book1equipped) {
			if (space + 20 <= maxSpace) {
				space += 20;
				(bookButtonTxt).text = "Unequip";
				(bookButtonTxt).color = Color.red;
				book1equipped = true;
			}
		}
		else
		{
			space -= 20;
			(bookButtonTxt).text = "Equip (Free)";
			(bookButtonTxt).color = Color.white;
			book1equipped = false;
		}
		click.Play();
	}
	
	public virtual void EquipBook3()
	{
		if (!book2equipped) {
			if (space + 20 <= maxSpace) {
				space += 20;
				(book2ButtonTxt).text = "Unequip";
				(book2ButtonTxt).color = Color.red;
				book2equipped = true;
			}
		}
		else
		{
			space -= 20;
			(book2ButtonTxt).text = "Equip (Free)";
			(book2ButtonTxt).color = Color.white;
			book2equipped = false;
		}
		click.Play();
	}
	
	/// <summary>
	/// Paid item: 750 experience on first equip, weight 10, ownership stored under AudioR.
	/// </summary>
	public virtual void EquipAudioRecorder()
	{
		if (!recorder1equipped) {
			if (PlayerPrefs.GetInt("AudioR") == 0) {
				if (PlayerPrefs.GetInt("Experience") >= 750 && space + 10 <= maxSpace) {
					space += 10;
					(recorderButtonTxt).text = "Unequip";
					(recorderButtonTxt).fontSize = 17;
					(recorderButtonTxt).color = Color.red;
					int xp = PlayerPrefs.GetInt("Experience");
					xp -= 750;
					PlayerPrefs.SetInt("Experience", xp);
					PlayerPrefs.SetInt("AudioR", 1);
					recorder1equipped = true;
				}
			}
			else if (space + 10 <= maxSpace) {
				space += 10;
				(recorderButtonTxt).text = "Unequip";
				(recorderButtonTxt).fontSize = 17;
				(recorderButtonTxt).color = Color.red;
				recorder1equipped = true;
			}
		}
		else
		{
			space -= 10;
			(recorderButtonTxt).fontSize = 17;
			(recorderButtonTxt).text = "Equip (Free)";
			(recorderButtonTxt).color = Color.white;
			recorder1equipped = false;
		}
		click.Play();
	}
	
	/// <summary>
	/// Paid item: 250 experience on first equip, weight 10, ownership key Map1. With space 95 of
	/// 100 it is refused, because 105 &gt; 100.
	/// </summary>
	public virtual void EquipMap()
	{
		if (!map1equipped) {
			if (PlayerPrefs.GetInt("Map1") == 0) {
				if (PlayerPrefs.GetInt("Experience") >= 250 && space + 10 <= maxSpace) {
					space += 10;
					(map1ButtonTxt).text = "Unequip";
					(map1ButtonTxt).fontSize = 17;
					(map1ButtonTxt).color = Color.red;
					int xp = PlayerPrefs.GetInt("Experience");
					xp -= 250;
					PlayerPrefs.SetInt("Experience", xp);
					PlayerPrefs.SetInt("Map1", 1);
					map1equipped = true;
				}
			}
			else if (space + 10 <= maxSpace) {
				space += 10;
				(map1ButtonTxt).text = "Unequip";
				(map1ButtonTxt).fontSize = 17;
				(map1ButtonTxt).color = Color.red;
				map1equipped = true;
			}
		}
		else
		{
			space -= 10;
			(map1ButtonTxt).fontSize = 17;
			(map1ButtonTxt).text = "Equip (Free)";
			(map1ButtonTxt).color = Color.white;
			map1equipped = false;
		}
		click.Play();
	}
	
	/// <summary>
	/// Paid item: 500 experience on first equip, weight 5, ownership key Lockpick.
	/// </summary>
	public virtual void EquipLockpick()
	{
		if (!lockpick1equipped) {
			if (PlayerPrefs.GetInt("Lockpick") == 0) {
				if (PlayerPrefs.GetInt("Experience") >= 500 && space + 5 <= maxSpace) {
					space += 5;
					(lockpick1ButtonTxt).text = "Unequip";
					(lockpick1ButtonTxt).fontSize = 17;
					(lockpick1ButtonTxt).color = Color.red;
					int xp = PlayerPrefs.GetInt("Experience");
					xp -= 500;
					PlayerPrefs.SetInt("Experience", xp);
					PlayerPrefs.SetInt("Lockpick", 1);
					lockpick1equipped = true;
				}
			}
			else if (space + 5 <= maxSpace) {
				space += 5;
				(lockpick1ButtonTxt).text = "Unequip";
				(lockpick1ButtonTxt).fontSize = 17;
				(lockpick1ButtonTxt).color = Color.red;
				lockpick1equipped = true;
			}
		}
		else
		{
			space -= 5;
			(lockpick1ButtonTxt).fontSize = 17;
			(lockpick1ButtonTxt).text = "Equip (Free)";
			(lockpick1ButtonTxt).color = Color.white;
			lockpick1equipped = false;
		}
		click.Play();
	}
	
	/// <summary>
	/// Toggles tripod2equipped: 2000 experience on first equip, weight 50, ownership key Tripod2.
	/// At the base capacity of 100 it fits only if at most 50 is already used.
	/// </summary>
	public virtual void EquipTripodM()
	{
		if (!tripod2equipped) {
			if (PlayerPrefs.GetInt("Tripod2") == 0) {
				if (PlayerPrefs.GetInt("Experience") >= 2000 && space + 50 <= maxSpace) {
					space += 50;
					(tripod2ButtonTxt).text = "Unequip";
					(tripod2ButtonTxt).fontSize = 17;
					(tripod2ButtonTxt).color = Color.red;
					int xp = PlayerPrefs.GetInt("Experience");
					xp -= 2000;
					PlayerPrefs.SetInt("Experience", xp);
					PlayerPrefs.SetInt("Tripod2", 1);
					tripod2equipped = true;
				}
			}
			else if (space + 50 <= maxSpace) {
				space += 50;
				(tripod2ButtonTxt).text = "Unequip";
				(tripod2ButtonTxt).fontSize = 17;
				(tripod2ButtonTxt).color = Color.red;
				tripod2equipped = true;
			}
		}
		else
		{
			space -= 50;
			(tripod2ButtonTxt).fontSize = 17;
			(tripod2ButtonTxt).text = "Equip (Free)";
			(tripod2ButtonTxt).color = Color.white;
			tripod2equipped = false;
		}
		click.Play();
	}
	
	/// <summary>
	/// Paid item: 1000 experience on first equip, weight 40, ownership key Crowbar.
	/// </summary>
	public virtual void EquipCrowbar()
	{
		if (!crowbar1equipped) {
			if (PlayerPrefs.GetInt("Crowbar") == 0) {
				if (PlayerPrefs.GetInt("Experience") >= 1000 && space + 40 <= maxSpace) {
					space += 40;
					(crowbar1ButtonTxt).text = "Unequip";
					(crowbar1ButtonTxt).fontSize = 17;
					(crowbar1ButtonTxt).color = Color.red;
					int xp = PlayerPrefs.GetInt("Experience");
					xp -= 1000;
					PlayerPrefs.SetInt("Experience", xp);
					PlayerPrefs.SetInt("Crowbar", 1);
					crowbar1equipped = true;
				}
			}
			else if (space + 40 <= maxSpace) {
				space += 40;
				(crowbar1ButtonTxt).text = "Unequip";
				(crowbar1ButtonTxt).fontSize = 17;
				(crowbar1ButtonTxt).color = Color.red;
				crowbar1equipped = true;
			}
		}
		else
		{
			space -= 40;
			(crowbar1ButtonTxt).fontSize = 17;
			(crowbar1ButtonTxt).text = "Equip (Free)";
			(crowbar1ButtonTxt).color = Color.white;
			crowbar1equipped = false;
		}
		click.Play();
	}
	
	/// <summary>
	/// Free item, weight 10.
	/// </summary>
	public virtual void EquipCross()
	{
		if (!cross1equipped) {
			if (space + 10 <= maxSpace) {
				space += 10;
				(crossButtonTxt).text = "Unequip";
				(crossButtonTxt).color = Color.red;
				cross1equipped = true;
			}
		}
		else
		{
			space -= 10;
			(crossButtonTxt).text = "Equip (Free)";
			(crossButtonTxt).color = Color.white;
			cross1equipped = false;
		}
		click.Play();
	}
	
	/// <summary>
	/// Batteries are free and take no capacity, so this toggle has no tests and always switches.
	/// </summary>
	public virtual void EquipBatteries()
	{
		if (!batteries1equipped) {
			(batteries1ButtonTxt).text = "Unequip";
			(batteries1ButtonTxt).color = Color.red;
			batteries1equipped = true;
		}
		else
		{
			(batteries1ButtonTxt).text = "Equip (Free)";
			(batteries1ButtonTxt).color = Color.white;
			batteries1equipped = false;
		}
		click.Play();
	}
	
	/// <summary>
	/// Free item toggling tripod1equipped, weight 50.
	/// </summary>
	public virtual void EquipTripodCamera()
	{
		if (!tripod1equipped) {
			if (space + 50 <= maxSpace) {
				space += 50;
				(tripod1ButtonTxt).text = "Unequip";
				(tripod1ButtonTxt).color = Color.red;
				tripod1equipped = true;
			}
		}
		else
		{
			space -= 50;
			(tripod1ButtonTxt).text = "Equip (Free)";
			(tripod1ButtonTxt).color = Color.white;
			tripod1equipped = false;
		}
		click.Play();
	}
	
	/// <summary>
	/// Each purchase costs 500 experience and adds 20 capacity, and both are saved at once. From
	/// the base of 100 the steps run 120, 140 and so on to 220, which is still under 225, then 240,
	/// which stops further buys. No click plays and no label changes here; Update shows the new
	/// total.
	/// </summary>
	public virtual void AddSpace()
	{
		if (PlayerPrefs.GetInt("Experience") >= 500 && maxSpace < 225) {
			maxSpace += 20;
			PlayerPrefs.SetInt("MaxSpace", maxSpace);
			int xp = PlayerPrefs.GetInt("Experience");
			xp -= 500;
			PlayerPrefs.SetInt("Experience", xp);
		}
	}
	
	/// <summary>
	/// Free item, weight 5.
	/// </summary>
	public virtual void EquipLighter()
	{
		if (!lighter1equipped) {
			if (space + 5 <= maxSpace) {
				space += 5;
				(lighter1ButtonTxt).text = "Unequip";
				(lighter1ButtonTxt).color = Color.red;
				lighter1equipped = true;
			}
		}
		else
		{
			space -= 5;
			(lighter1ButtonTxt).text = "Equip (Free)";
			(lighter1ButtonTxt).color = Color.white;
			lighter1equipped = false;
		}
		click.Play();
	}

	public virtual void Main()
	{
	}
}
