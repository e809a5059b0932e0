/*
 * Keeps a second battery meter, BatteryB, and enables camera objects and effects in the same way
 * as EnableCam, but with no flashOn check. Update lowers BatteryB at 0.6 per second and sets the
 * tier texture on batteryLevel and on Obj1's ScreenOverlay. OnEnable deactivates objDisable,
 * activates AllCamObj, hides Icons, enables the noise and zoom components and sets Brightness to
 * 8.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class EnableCam1 : MonoBehaviour {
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

	public float BatteryB;

	public RawImage batteryLevel;

	public RawImage batteryLevel1;

	public Texture2D[] batteries;

	public Component overlay;

	public GameObject Obj1;

	public bool work;

	public void Start()  {
		overlay = Obj1.GetComponent("ScreenOverlay");
		// Subtracts one frame's deltaTime from the serialized BatteryB before picking the first
		// texture; BatteryB is then refilled to 100 below.
		if (!(this.BatteryB <= 0)) BatteryB -= Time.deltaTime;
		// Same tiers as EnableCam: 90 and above shows [0], under 40 shows [3], under 60 shows [2],
		// and under 75 shows [1]. From 75 to under 90 the texture is unchanged, and under 20 it is
		// replaced by [4].
		if (!(this.BatteryB < 90)) {
			batteryLevel.texture = batteries[0];
			RuntimeServices.SetProperty(overlay, "texture", batteries[0]);
		} else if (!(this.BatteryB >= 40)) {
			batteryLevel.texture = batteries[3];
			RuntimeServices.SetProperty(overlay, "texture", batteries[3]);
		} else if (!(this.BatteryB >= 60)) {
			batteryLevel.texture = batteries[2];
			RuntimeServices.SetProperty(overlay, "texture", batteries[2]);
		} else if (!(this.BatteryB >= 75)) {
			batteryLevel.texture = batteries[1];
			RuntimeServices.SetProperty(overlay, "texture", batteries[1]);
		}

		if (!(this.BatteryB >= 20)) {
			batteryLevel.texture = batteries[4];
			RuntimeServices.SetProperty(overlay, "texture", batteries[4]);
		}

		// Start follows the first OnEnable, so that enable skips the setup because work is false.
		// After this the component is disabled, and later enables run OnEnable's setup.
		work = true;
		RuntimeServices.SetProperty(gameObject.GetComponent("EnableCam1"), "enabled", false);
		this.BatteryB = 100;
	}

	/// <summary>
	/// Refreshes the textures from the current BatteryB without draining it.
	/// </summary>
	public void Bat()  {
		if (!(this.BatteryB < 90)) {
			batteryLevel.texture = batteries[0];
			RuntimeServices.SetProperty(overlay, "texture", batteries[0]);
		} else if (!(this.BatteryB >= 40)) {
			batteryLevel.texture = batteries[3];
			RuntimeServices.SetProperty(overlay, "texture", batteries[3]);
		} else if (!(this.BatteryB >= 60)) {
			batteryLevel.texture = batteries[2];
			RuntimeServices.SetProperty(overlay, "texture", batteries[2]);
		} else if (!(this.BatteryB >= 75)) {
			batteryLevel.texture = batteries[1];
			RuntimeServices.SetProperty(overlay, "texture", batteries[1]);
		}

		if (!(this.BatteryB >= 20)) {
			batteryLevel.texture = batteries[4];
			RuntimeServices.SetProperty(overlay, "texture", batteries[4]);
		}
	}

	public void Update()  {
		// Example: from 100, BatteryB drops below 75 and switches to batteries[1] after about 41.7
		// seconds. It drops below 20 and switches to batteries[4] after about 133 seconds.
		if (!(this.BatteryB <= 0)) BatteryB -= Time.deltaTime * 0.6f;
		if (!(this.BatteryB < 90)) {
			batteryLevel.texture = batteries[0];
			RuntimeServices.SetProperty(overlay, "texture", batteries[0]);
		} else if (!(this.BatteryB >= 40)) {
			batteryLevel.texture = batteries[3];
			RuntimeServices.SetProperty(overlay, "texture", batteries[3]);
		} else if (!(this.BatteryB >= 60)) {
			batteryLevel.texture = batteries[2];
			RuntimeServices.SetProperty(overlay, "texture", batteries[2]);
		} else if (!(this.BatteryB >= 75)) {
			batteryLevel.texture = batteries[1];
			RuntimeServices.SetProperty(overlay, "texture", batteries[1]);
		}

		if (!(this.BatteryB >= 20)) {
			batteryLevel.texture = batteries[4];
			RuntimeServices.SetProperty(overlay, "texture", batteries[4]);
		}
	}

	public void OnEnable()  {
		// work is true only after Start has run.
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

			RuntimeServices.SetProperty(comp2, "Brightness", 8);
			RuntimeServices.SetProperty(comp, "enabled", true);
			RuntimeServices.SetProperty(comp3, "enabled", true);
		}
	}
}
