using System;
using UnityEngine;

[Serializable]
public class DisableEnableSmth : MonoBehaviour {
	public GameObject[] obs;

	public bool Disable;

	/// <summary>
	/// Runs on every enable and sets all of obs active, or all inactive when Disable is set. An
	/// empty array does nothing.
	/// </summary>
	public void OnEnable()  {
		GameObject toEnable;
		GameObject toDisable;
		if (!(Disable)) {
			int num = 0;
			GameObject[] objects = obs;
			for (int i = objects.Length; num < i; num++) {
				toEnable = objects[num];
				toEnable.SetActive(true);
			}

		} else {
			int num = 0;
			GameObject[] objects = obs;
			for (int i = objects.Length; num < i; num++) {
				toDisable = objects[num];
				toDisable.SetActive(false);
			}

		}
	}
}
