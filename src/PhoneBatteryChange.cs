/*
 * Swaps the phone battery. Replace blocks SwitchItems and the FirePlace, adds 200 charge, spends
 * one battery and rechecks. Waity restores interaction after 2.1 s, and Update restores it earlier
 * when tim is set and the ChangeBatteryPhone animation nears its end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PhoneBatteryChange : MonoBehaviour
{
	public SwitchItems switchIt;

	public Animation animframe;

	public bool tim;

	public FirePlace firep;

	public virtual IEnumerator Waity()
	{
		yield return new WaitForSeconds(2.1f);
		switchIt.canInteract = true;
		switchIt.CanSwitch = true;
		switchIt.enabled = true;
		tim = false;
		firep.canDoIt = true;
	}

	public virtual IEnumerator Replace()
	{
		firep.canDoIt = false;
		StartCoroutine(Waity());
		yield return new WaitForSeconds(0.05f);
		switchIt.canInteract = false;
		switchIt.CanSwitch = false;
		switchIt.Battery += 200;
		// The charge is capped, for example 600 plus 200 gives 800, which is clamped to 700.
		if (switchIt.Battery > 700) switchIt.Battery = 700;
		yield return new WaitForSeconds(0.2f);
		switchIt.PhoneScreen.SetActive(true);
		switchIt.batteryAmount -= 1;
		switchIt.CheckBattery();
	}

	public virtual void Update()
	{
		if (tim && animframe["ChangeBatteryPhone"].normalizedTime > 0.99f)
		{
			tim = false;
			switchIt.canInteract = true;
			switchIt.enabled = true;
			firep.canDoIt = true;
		}
	}

	public virtual void Main()
	{
	}
}
