/*
 * Shows a battery level and switches on a set of camera objects and effects. While enabled, Update
 * drains Battery and picks a texture from batteries for both batteryLevel and the ScreenOverlay
 * component on Obj1. OnEnable deactivates objDisable, activates the AllCamObj objects and hides
 * each Icons entry. It also raises the filter's Brightness to 7 and enables the noise and zoom
 * components.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class EnableCam : MonoBehaviour {
	public GameObject[] AllCamObj;

	public GameObject noise;

	public Component comp;

	public GameObject[] Icons;

	public Component comp2;

	public Component comp3;

	public RawImage[] Overlay;

	public RawImage[] Overlay2;

	public Crouching swit;

	public GameObject objDisable;

	public float Battery;

	public RawImage batteryLevel;

	public RawImage batteryLevel1;

	public Texture2D[] batteries;

	public Component overlay;

	public GameObject Obj1;

	public bool work;

	public SwitchItems switchh;

	/// <summary>
	/// Unity calls OnEnable before Start, so the first enable finds work false and skips the setup.
	/// Start then sets work, disables this component, and refills Battery to 100 after showing the
	/// texture for its serialized value.
	/// </summary>
	public void Start()  {
		overlay = Obj1.GetComponent("ScreenOverlay");
		// Tiers: 90 and up shows batteries[0], below 40 shows [3], below 60 shows [2], and below
		// 75 shows [1]. From 75 to under 90 the texture stays as it was, and below 20 it is then
		// overridden with [4]. Battery 50 gives batteries[2], and 15 gives [4].
		if (!(Battery < 90)) {
			batteryLevel.texture = batteries[0];
			RuntimeServices.SetProperty(overlay, "texture", batteries[0]);
		} else if (!(Battery >= 40)) {
			batteryLevel.texture = batteries[3];
			RuntimeServices.SetProperty(overlay, "texture", batteries[3]);
		} else if (!(Battery >= 60)) {
			batteryLevel.texture = batteries[2];
			RuntimeServices.SetProperty(overlay, "texture", batteries[2]);
		} else if (!(Battery >= 75)) {
			batteryLevel.texture = batteries[1];
			RuntimeServices.SetProperty(overlay, "texture", batteries[1]);
		}

		if (!(Battery >= 20)) {
			batteryLevel.texture = batteries[4];
			RuntimeServices.SetProperty(overlay, "texture", batteries[4]);
		}

		work = true;
		RuntimeServices.SetProperty(gameObject.GetComponent("EnableCam"), "enabled", false);
		Battery = 100;
	}

	/// <summary>
	/// Applies the same tiers without draining, so a caller can refresh the display while this
	/// component is disabled and Update is idle.
	/// </summary>
	public void Bat()  {
		if (!(Battery < 90)) {
			batteryLevel.texture = batteries[0];
			RuntimeServices.SetProperty(overlay, "texture", batteries[0]);
		} else if (!(Battery >= 40)) {
			batteryLevel.texture = batteries[3];
			RuntimeServices.SetProperty(overlay, "texture", batteries[3]);
		} else if (!(Battery >= 60)) {
			batteryLevel.texture = batteries[2];
			RuntimeServices.SetProperty(overlay, "texture", batteries[2]);
		} else if (!(Battery >= 75)) {
			batteryLevel.texture = batteries[1];
			RuntimeServices.SetProperty(overlay, "texture", batteries[1]);
		}

		if (!(Battery >= 20)) {
			batteryLevel.texture = batteries[4];
			RuntimeServices.SetProperty(overlay, "texture", batteries[4]);
		}
	}

	public void Update()  {
		// Drains only while above zero, at 1.75 per second when switchh.flashOn is true and 0.75
		// otherwise. Starting from 100 with flashOn true, Battery falls below 75 and shows
		// batteries[1] after about 14.3 seconds. The last step can take Battery slightly below
		// zero.
		if (!(Battery <= 0)) if (switchh.flashOn == true) Battery -= Time.deltaTime * 1.75f; else Battery -= Time.deltaTime * 0.75f;
		if (!(Battery < 90)) {
			batteryLevel.texture = batteries[0];
			RuntimeServices.SetProperty(overlay, "texture", batteries[0]);
		} else if (!(Battery >= 40)) {
			batteryLevel.texture = batteries[3];
			RuntimeServices.SetProperty(overlay, "texture", batteries[3]);
		} else if (!(Battery >= 60)) {
			batteryLevel.texture = batteries[2];
			RuntimeServices.SetProperty(overlay, "texture", batteries[2]);
		} else if (!(Battery >= 75)) {
			batteryLevel.texture = batteries[1];
			RuntimeServices.SetProperty(overlay, "texture", batteries[1]);
		}

		if (!(Battery >= 20)) {
			batteryLevel.texture = batteries[4];
			RuntimeServices.SetProperty(overlay, "texture", batteries[4]);
		}
	}

	public void OnEnable()  {
		if (work == true) {
			objDisable.SetActive(false);
			comp = noise.GetComponent("NoiseAndGrain");
			comp2 = noise.GetComponent("CameraFilterPack_Color_BrightContrastSaturation");
			comp3 = noise.GetComponent("CameraZoom");
			GameObject camObj;
			int camIndex = 0;
			GameObject[] camObjects = AllCamObj;
			int camCount;
			for (camCount = camObjects.Length; camIndex < camCount; camIndex++) {
				camObj = camObjects[camIndex];
				camObj.SetActive(true);
			}

			GameObject icon;
			int iconIndex = 0;
			GameObject[] icons = Icons;
			for (int iconCount = icons.Length; iconIndex < iconCount; iconIndex++) {
				icon = icons[iconIndex];
				icon.SetActive(false);
			}

			RuntimeServices.SetProperty(comp2, "Brightness", 7);
			RuntimeServices.SetProperty(comp, "enabled", true);
			RuntimeServices.SetProperty(comp3, "enabled", true);
		}
	}
}
