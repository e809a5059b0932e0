/*
 * On each enable, activates every object in obs, or deactivates them when Disable is set. Disable
 * is read only at enable time, so changing it takes effect on the next enable.
 */
using System;
using UnityEngine;

[Serializable]
public class DisableEnableSmth : MonoBehaviour {
	public GameObject[] obs;

	public bool Disable;

	public void OnEnable()  {
		GameObject toEnable;
		GameObject toDisable;
		if (!(Disable)) {
			int index = 0;
			GameObject[] objects = obs;
			for (int count = objects.Length; index < count; index++) {
				toEnable = objects[index];
				toEnable.SetActive(true);
			}

		} else {
			int index = 0;
			GameObject[] objects = obs;
			for (int count = objects.Length; index < count; index++) {
				toDisable = objects[index];
				toDisable.SetActive(false);
			}

		}
	}
}
