/*
 * On each enable it deactivates every object in AllCamObj, activates Icons and sets Cam's field of
 * view to 60. The NoiseAndGrain, brightness filter and CameraZoom components on noise are found by
 * type name and written through late-bound property calls. Brightness drops to 5, and the noise
 * and zoom effects are disabled.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class DisableCam : MonoBehaviour {
	public GameObject[] AllCamObj;

	public GameObject noise;

	public Component comp;

	public GameObject Icons;

	public Component comp2;

	public Component comp3;

	public Crouching swit;

	public Camera Cam;

	public Animation flameAnim;

	public SwitchItems swith;

	public void OnEnable()  {
		comp = noise.GetComponent("NoiseAndGrain");
		comp2 = noise.GetComponent("CameraFilterPack_Color_BrightContrastSaturation");
		comp3 = noise.GetComponent("CameraZoom");
		GameObject camObj;
		int camIndex = 0;
		GameObject[] camObjects = AllCamObj;
		for (int camCount = camObjects.Length; camIndex < camCount; camIndex++) {
			camObj = camObjects[camIndex];
			camObj.SetActive(false);
		}
		Icons.SetActive(true);
		RuntimeServices.SetProperty(comp2, "Brightness", 5);
		RuntimeServices.SetProperty(comp3, "enabled", false);
		Cam.fieldOfView = 60;
		RuntimeServices.SetProperty(comp, "enabled", false);
	}
}
