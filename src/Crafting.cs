/*
 * Runs the upgrade-and-craft menu, which has two tabs: the Upgrade and Craft GameObjects. Each tab
 * pages through its own item list, tracked by MainNr or BookNr, with left and right arrows.
 * CraftUpgrade picks an action from the active tab and the current page. Upgrade levels are stored
 * in PlayerPrefs and paid for with Inventory artifacts. Crafted goods cost metal and wood.
 * CheckAll rebuilds the level labels from PlayerPrefs and pushes the backpack capacity into the
 * Inventory. Update copies the resource counts to the screen every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Crafting : MonoBehaviour {

	public GameObject Upgrade;
	public GameObject Craft;
	public UnityEngine.UI.Text metal;
	public UnityEngine.UI.Text woodP;
	public UnityEngine.UI.Text art;

	public Inventory inv;

	public UnityEngine.UI.RawImage UpgradeUI;
	public UnityEngine.UI.RawImage CraftUI;
	public AudioSource click;
	public UnityEngine.UI.Text textC;
	public UnityEngine.UI.Text textC1;

	public UnityEngine.UI.Text cameraUpgrade;
	public UnityEngine.UI.Text videoCameraUpgrade;
	public UnityEngine.UI.Text goProUpgrade;
	public UnityEngine.UI.Text audioRUpdate;
	public UnityEngine.UI.Text tripod1Upgrade;
	public UnityEngine.UI.Text tripod2Upgrade;
	public UnityEngine.UI.Text backpackUpgrade;

	public AudioSource craftTrap;
	public AudioSource craftLight;
	public AudioSource craftStatue;

	public GameObject leaveG;
	public GameObject xboxG;

	/// <summary>
	/// Pages of the Upgrade tab, and the index of the one shown. NextMain and BackMain keep the
	/// index within 0..Length-1, and switching tabs does not reset it.
	/// </summary>
	public GameObject[] MainItems;
	public int MainNr;

	/// <summary>
	/// Pages of the Craft tab, and the index of the one shown, kept in range the same way.
	/// </summary>
	public GameObject[] BookItems;
	public int BookNr;

	public GameObject arrowLeft;
	public GameObject arrowRight;

	public Crouching Crouchin;

	/// <summary>
	/// Page order is the contract here. Upgrade pages 0..6 must be camera, video camera, GoPro,
	/// audio recorder, tripod 1, tripod 2 and backpack. Craft pages 0..3 must be trap, light,
	/// statue and statue 2. Any other index does nothing. If both tabs were active, only the
	/// upgrade branch would run.
	/// </summary>
	public void CraftUpgrade() {

		if(Upgrade.active) {
			if(MainNr == 0)
				UpgradeCamera();

			if(MainNr == 1)
				UpgradeVideoCamera();

			if(MainNr == 2)
				UpgradeGoPro();

			if(MainNr == 3)
				UpgradeAudioRecorder();

			if(MainNr == 4)
				UpgradeTripod1();

			if(MainNr == 5)
				UpgradeTripod2();

			if(MainNr == 6)
				UpgradeBackpack1();
		} else if(Craft.active) {
			if(BookNr == 0)
				CreateTrap();

			if(BookNr == 1)
				CreateLight();

			if(BookNr == 2)
				CreateStatue();

			if(BookNr == 3)
				CreateStatue2();
		}
	}

	/// <summary>
	/// Sets only the arrows from the current index and does not touch the pages. For a one-page
	/// list, index 0 is also the last, so both arrows hide. If both tabs are active, the Craft
	/// block runs last and its result wins.
	/// </summary>
	public void Check () {
		if(Upgrade.active) {
			if(MainNr > 0)
				arrowLeft.SetActive(true);
			else
				arrowLeft.SetActive(false);
			
			if(MainNr == MainItems.Length - 1)
				arrowRight.SetActive(false);
			else
				arrowRight.SetActive(true);
		}

		if(Craft.active) {
			if(BookNr > 0)
				arrowLeft.SetActive(true);
			else
				arrowLeft.SetActive(false);

			if(BookNr == BookItems.Length - 1)
				arrowRight.SetActive(false);
			else
				arrowRight.SetActive(true);
		}
	}

	/// <summary>
	/// Hides every page and then shows the new one, so exactly one page stays visible. For example,
	/// with 7 pages and MainNr 5, the index becomes 6 and the right arrow is hidden.
	/// </summary>
	public void NextMain () {
		if(Upgrade.active) {
			if(MainNr < MainItems.Length - 1) {
				MainNr ++;
				foreach(GameObject i in MainItems)
					i.SetActive(false);
				
				MainItems[MainNr].SetActive(true);
				if(MainNr > 0)
					arrowLeft.SetActive(true);

				if(MainNr == MainItems.Length - 1)
					arrowRight.SetActive(false);
			}
		} else if(Craft.active) {
			if(BookNr < BookItems.Length - 1) {
				BookNr ++;
				foreach(GameObject i in BookItems)
					i.SetActive(false);

				BookItems[BookNr].SetActive(true);
				if(BookNr > 0)
					arrowLeft.SetActive(true);

				if(BookNr == BookItems.Length - 1)
					arrowRight.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Mirrors NextMain. Reaching index 0 hides the left arrow, and the right arrow is re-shown
	/// because the index has moved back from the end.
	/// </summary>
	public void BackMain () {
		if(Upgrade.active) {
			if(MainNr > 0) {
				MainNr --;
				foreach(GameObject i in MainItems)
					i.SetActive(false);
				MainItems[MainNr].SetActive(true);
				if(MainNr == 0)
					arrowLeft.SetActive(false);

				if(MainNr == MainItems.Length - 1)
					arrowRight.SetActive(false);
				else
					arrowRight.SetActive(true);
			}
		} else if(Craft.active) {
			if(BookNr > 0) {
				BookNr --;
				foreach(GameObject i in BookItems)
					i.SetActive(false);
				BookItems[BookNr].SetActive(true);
				if(BookNr == 0)
					arrowLeft.SetActive(false);

				if(BookNr == BookItems.Length - 1)
					arrowRight.SetActive(false);
				else
					arrowRight.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Check runs first so the arrows match the stored indexes. CheckAll then re-applies the stored
	/// MaxSpace to the inventory each time this component starts. A Control preference of 1 swaps
	/// leaveG for xboxG.
	/// </summary>
	public void Start(){
		Check();
		CheckAll();

		if(PlayerPrefs.GetInt("Control") == 1) {
			leaveG.SetActive(false);
			xboxG.SetActive(true);
		}
	}

	/// <summary>
	/// Each label shows the stored level plus one over the level count. For example, CameraUpgrade
	/// 2 gives "Upgraded: 3/5" with "1.5x". Five-level items step by 0.25x and the two- and
	/// three-level ones step by 0.5x. A missing key reads as 0. A level outside the listed values
	/// leaves that label unchanged. The multipliers here are text only.
	/// </summary>
	public void CheckAll(){
		if (PlayerPrefs.GetInt ("CameraUpgrade") == 0) cameraUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("CameraUpgrade") + 1) + "/5" + "\n" + "Points multiplier: 1x";
		if (PlayerPrefs.GetInt ("CameraUpgrade") == 1) cameraUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("CameraUpgrade") + 1) + "/5" + "\n" + "Points multiplier: 1.25x";
		if (PlayerPrefs.GetInt ("CameraUpgrade") == 2) cameraUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("CameraUpgrade") + 1) + "/5" + "\n" + "Points multiplier: 1.5x";
		if (PlayerPrefs.GetInt ("CameraUpgrade") == 3) cameraUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("CameraUpgrade") + 1) + "/5" + "\n" + "Points multiplier: 1.75x";
		if (PlayerPrefs.GetInt ("CameraUpgrade") == 4) cameraUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("CameraUpgrade") + 1) + "/5" + "\n" + "Points multiplier: 2x";

		if (PlayerPrefs.GetInt ("VideoCameraUpgrade") == 0) videoCameraUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("VideoCameraUpgrade") + 1) + "/5" + "\n" + "Points multiplier: 1x";
		if (PlayerPrefs.GetInt ("VideoCameraUpgrade") == 1) videoCameraUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("VideoCameraUpgrade") + 1) + "/5" + "\n" + "Points multiplier: 1.25x";
		if (PlayerPrefs.GetInt ("VideoCameraUpgrade") == 2) videoCameraUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("VideoCameraUpgrade") + 1) + "/5" + "\n" + "Points multiplier: 1.5x";
		if (PlayerPrefs.GetInt ("VideoCameraUpgrade") == 3) videoCameraUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("VideoCameraUpgrade") + 1) + "/5" + "\n" + "Points multiplier: 1.75x";
		if (PlayerPrefs.GetInt ("VideoCameraUpgrade") == 4) videoCameraUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("VideoCameraUpgrade") + 1) + "/5" + "\n" + "Points multiplier: 2x";

		if (PlayerPrefs.GetInt ("GoProUpgrade") == 0) goProUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("GoProUpgrade") + 1) + "/2" + "\n" + "Points multiplier: 1x";
		if (PlayerPrefs.GetInt ("GoProUpgrade") == 1) goProUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("GoProUpgrade") + 1) + "/2" + "\n" + "Points multiplier: 1.5x";

		if (PlayerPrefs.GetInt ("AudioRecorderUpgrade") == 0) audioRUpdate.text = "Upgraded: " + (PlayerPrefs.GetInt ("AudioRecorderUpgrade") + 1) + "/5" + "\n" + "Points multiplier: 1x";
		if (PlayerPrefs.GetInt ("AudioRecorderUpgrade") == 1) audioRUpdate.text = "Upgraded: " + (PlayerPrefs.GetInt ("AudioRecorderUpgrade") + 1) + "/5" + "\n" + "Points multiplier: 1.25x";
		if (PlayerPrefs.GetInt ("AudioRecorderUpgrade") == 2) audioRUpdate.text = "Upgraded: " + (PlayerPrefs.GetInt ("AudioRecorderUpgrade") + 1) + "/5" + "\n" + "Points multiplier: 1.5x";
		if (PlayerPrefs.GetInt ("AudioRecorderUpgrade") == 3) audioRUpdate.text = "Upgraded: " + (PlayerPrefs.GetInt ("AudioRecorderUpgrade") + 1) + "/5" + "\n" + "Points multiplier: 1.75x";
		if (PlayerPrefs.GetInt ("AudioRecorderUpgrade") == 4) audioRUpdate.text = "Upgraded: " + (PlayerPrefs.GetInt ("AudioRecorderUpgrade") + 1) + "/5" + "\n" + "Points multiplier: 2x";

		if (PlayerPrefs.GetInt ("CameraTripodUpgrade") == 0) tripod1Upgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("CameraTripodUpgrade") + 1) + "/3" + "\n" + "Points multiplier: 1x";
		if (PlayerPrefs.GetInt ("CameraTripodUpgrade") == 1) tripod1Upgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("CameraTripodUpgrade") + 1) + "/3" + "\n" + "Points multiplier: 1.5x";
		if (PlayerPrefs.GetInt ("CameraTripodUpgrade") == 2) tripod1Upgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("CameraTripodUpgrade") + 1) + "/3" + "\n" + "Points multiplier: 2x";

		if (PlayerPrefs.GetInt ("MotionCameraTripodUpgrade") == 0) tripod2Upgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("MotionCameraTripodUpgrade") + 1) + "/3" + "\n" + "Points multiplier: 1x";
		if (PlayerPrefs.GetInt ("MotionCameraTripodUpgrade") == 1) tripod2Upgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("MotionCameraTripodUpgrade") + 1) + "/3" + "\n" + "Points multiplier: 1.5x";
		if (PlayerPrefs.GetInt ("MotionCameraTripodUpgrade") == 2) tripod2Upgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("MotionCameraTripodUpgrade") + 1) + "/3" + "\n" + "Points multiplier: 2x";

		// Backpack capacity is 100 + 25 × level, so level 3 gives 175. The value is written to
		// MaxSpace and then inv.ChangeMaxSpace is called so the inventory picks it up.
		if (PlayerPrefs.GetInt ("BackpackUpgrade") == 0) {
			backpackUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("BackpackUpgrade") + 1) + "/6" + "\n" + "Current max space: 100";
			PlayerPrefs.SetInt ("MaxSpace", 100);
			inv.ChangeMaxSpace ();
		}

		if (PlayerPrefs.GetInt ("BackpackUpgrade") == 1) {
			backpackUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("BackpackUpgrade") + 1) + "/6" + "\n" + "Current max space: 125";
			PlayerPrefs.SetInt ("MaxSpace", 125);
			inv.ChangeMaxSpace ();
		}

		if (PlayerPrefs.GetInt ("BackpackUpgrade") == 2) {
			backpackUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("BackpackUpgrade") + 1) + "/6" + "\n" + "Current max space: 150";
			PlayerPrefs.SetInt ("MaxSpace", 150);
			inv.ChangeMaxSpace ();
		}

		if (PlayerPrefs.GetInt ("BackpackUpgrade") == 3) {
			backpackUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("BackpackUpgrade") + 1) + "/6" + "\n" + "Current max space: 175";
			PlayerPrefs.SetInt ("MaxSpace", 175);
			inv.ChangeMaxSpace ();
		}

		if (PlayerPrefs.GetInt ("BackpackUpgrade") == 4) {
			backpackUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("BackpackUpgrade") + 1) + "/6" + "\n" + "Current max space: 200";
			PlayerPrefs.SetInt ("MaxSpace", 200);
			inv.ChangeMaxSpace ();
		}

		if (PlayerPrefs.GetInt ("BackpackUpgrade") == 5) {
			backpackUpgrade.text = "Upgraded: " + (PlayerPrefs.GetInt ("BackpackUpgrade") + 1) + "/6" + "\n" + "Current max space: 225";
			PlayerPrefs.SetInt ("MaxSpace", 225);
			inv.ChangeMaxSpace ();
		}
	}

	/// <summary>
	/// Costs 1 artifact and stops at stored level 4, the fifth displayed level. The click plays
	/// even when the upgrade is refused. CheckAll refreshes the label and the capacity after the
	/// level is saved.
	/// </summary>
	public void UpgradeCamera () {
		click.Play ();
		if (inv.artifactA > 0) {
			int i = PlayerPrefs.GetInt ("CameraUpgrade");

			if (i < 4) {
				inv.artifactA --;

				i ++;
				PlayerPrefs.SetInt ("CameraUpgrade", i);
				CheckAll();
			}
		}
	}

	/// <summary>
	/// Same rules as the camera upgrade: 1 artifact, cap 4.
	/// </summary>
	public void UpgradeVideoCamera () {
		click.Play ();
		int i = PlayerPrefs.GetInt ("VideoCameraUpgrade");
		if (inv.artifactA > 0 && i < 4) {
			inv.artifactA --;

			i ++;
			PlayerPrefs.SetInt ("VideoCameraUpgrade", i);
			CheckAll();
		}
	}

	/// <summary>
	/// Costs 3 artifacts and has a single step, from level 0 to 1.
	/// </summary>
	public void UpgradeGoPro () {
		click.Play ();
		int i = PlayerPrefs.GetInt ("GoProUpgrade");
		if (i < 1 && inv.artifactA >= 3) {
			inv.artifactA -= 3;

			i ++;
			PlayerPrefs.SetInt ("GoProUpgrade", i);
			CheckAll ();
		}
	}

	/// <summary>
	/// Costs 2 artifacts, cap 4.
	/// </summary>
	public void UpgradeAudioRecorder () {
		click.Play ();
		int i = PlayerPrefs.GetInt ("AudioRecorderUpgrade");
		if (i < 4 && inv.artifactA >= 2) {
			inv.artifactA -= 2;

			i ++;
			PlayerPrefs.SetInt ("AudioRecorderUpgrade", i);
			CheckAll ();
		}
	}

	/// <summary>
	/// Costs 2 artifacts, cap 2, which matches the "/3" label.
	/// </summary>
	public void UpgradeTripod1 () {
		click.Play ();
		int i = PlayerPrefs.GetInt ("CameraTripodUpgrade");
		if (i < 2 && inv.artifactA >= 2) {
			inv.artifactA -= 2;

			i ++;
			PlayerPrefs.SetInt ("CameraTripodUpgrade", i);
			CheckAll ();
		}
	}

	/// <summary>
	/// Same cost and cap as UpgradeTripod1, but it uses its own key.
	/// </summary>
	public void UpgradeTripod2 () {
		click.Play ();
		int i = PlayerPrefs.GetInt ("MotionCameraTripodUpgrade");
		if (i < 2 && inv.artifactA >= 2) {
			inv.artifactA -= 2;

			i ++;
			PlayerPrefs.SetInt ("MotionCameraTripodUpgrade", i);
			CheckAll ();
		}
	}

	/// <summary>
	/// Costs 1 artifact, cap 5. The CheckAll call is what actually raises MaxSpace and tells the
	/// inventory.
	/// </summary>
	public void UpgradeBackpack1 () {
		click.Play ();
		int i = PlayerPrefs.GetInt ("BackpackUpgrade");
		if (i < 5 && inv.artifactA >= 1) {
			inv.artifactA --;

			i ++;
			PlayerPrefs.SetInt ("BackpackUpgrade", i);
			CheckAll ();
		}
	}

	/// <summary>
	/// The inactive tab button is tinted grey (105) and the active one white. Check runs after the
	/// switch so the arrows reflect MainNr.
	/// </summary>
	public void UpgradeOpen () {
		click.Play ();
		Upgrade.SetActive (true);
		Craft.SetActive (false);
		CraftUI.color = new Color32 (105, 105, 105, 255);
		UpgradeUI.color = new Color32 (255, 255, 255, 255);
		Check ();
	}

	/// <summary>
	/// Mirror of UpgradeOpen. After the switch, the arrows reflect BookNr.
	/// </summary>
	public void CraftOpen () {
		click.Play ();
		Upgrade.SetActive (false);
		Craft.SetActive (true);
		UpgradeUI.color = new Color32 (105, 105, 105, 255);
		CraftUI.color = new Color32 (255, 255, 255, 255);
		Check ();
	}

	/// <summary>
	/// Turns 2 metal into one trap. The craft sound plays only on success.
	/// </summary>
	public void CreateTrap () {
		click.Play ();
		if (inv.metalP >= 2) {
			craftTrap.Play ();
			inv.metalP -= 2;
			inv.trapAm ++;
		}
	}

	/// <summary>
	/// Costs 6 wood, the same as CreateStatue2. The result goes through inv.HaveStatue rather than
	/// a counter.
	/// </summary>
	public void CreateStatue () {
		click.Play ();
		if (inv.woodyP >= 6) {
			craftStatue.Play ();
			inv.woodyP -= 6;
			inv.HaveStatue ();
		}
	}

	/// <summary>
	/// Same cost as CreateStatue, but it also notifies Crouchin through HaveStatueX.
	/// </summary>
	public void CreateStatue2 () {
		click.Play ();
		if (inv.woodyP >= 6) {
			craftStatue.Play ();
			inv.woodyP -= 6;
			inv.HaveStatue2 ();
			Crouchin.HaveStatueX ();
		}
	}

	/// <summary>
	/// Needs both 4 metal and 2 wood. Nothing is spent unless both are available.
	/// </summary>
	public void CreateLight () {
		click.Play ();
		if (inv.metalP >= 4 && inv.woodyP >= 2) {
			craftLight.Play ();
			inv.metalP -= 4;
			inv.woodyP -= 2;
			inv.lightAm ++;
		}
	}

	/// <summary>
	/// Polled every frame because crafting and other code change the inventory counters without
	/// notifying this component.
	/// </summary>
	public void Update () {
		metal.text = "" + inv.metalP;
		woodP.text = "" + inv.woodyP;
		art.text = "" + inv.artifactA;
		textC.text = "" + inv.trapAm + " created";
		textC1.text = "" + inv.lightAm + " created";
	}
}
