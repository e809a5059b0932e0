/*
 * Controls a door's open, close, locked and destruction animations. Unlock toggles isOpen when the
 * door is not locked. On the first opening of a lockpick-flagged door, Lockpickk clears the flag
 * and fades in "Used lockpick" for two seconds. DoorHitB applies damage until health reaches zero.
 */
using System;
using System.Collections;

using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Door : MonoBehaviour {
	public Animation anim;

	public bool isOpen;

	public float health = 100;

	public GameObject normal;

	public GameObject broken;

	public AudioSource[] allNoises;

	public bool once;

	public bool once1;

	public bool isLocked;

	public string Open = "DoorOpen1";

	public string Close = "DoorClose1";

	public string Locked = "DoorLocked";

	public bool lockpickInfo;

	public Text lockpickThing;

	public bool breakDown = false;

	public string breakDownAnim;

	public IEnumerator Lockpickk()  {
		lockpickInfo = false;
		lockpickThing.enabled = true;
		lockpickThing.text = string.Empty;
		lockpickThing.text = "Used lockpick";
		lockpickThing.CrossFadeAlpha(1f, 0.5f, true);
		yield return new WaitForSeconds(2);
		lockpickThing.CrossFadeAlpha(0, 0.5f, true);
	}

	public void Start()  {
		// A lockpick-flagged door starts unlocked when the saved Lockpick1Equipped value is 1.
		if (lockpickInfo == true && PlayerPrefs.GetInt("Lockpick1Equipped") == 1) isLocked = false;
	}

	public void BreakDown()  {
		anim.CrossFade(breakDownAnim, 0.2f);
	}

	public void Unlock()  {
		if (!(isLocked)) if (!(isOpen)) {
			anim.CrossFade(Open, 0.3f);
			isOpen = true;
			if (lockpickInfo == true) StartCoroutine("Lockpickk");
		} else {
			anim.CrossFade(Close, 0.3f);
			isOpen = false;
		} else anim.CrossFade(Locked, 0.3f);
	}

	public void Update()  {
		if (!(health <= 0)) {
			return;
		}

		if (!(once)) {
			once = true;
			// once makes DoorFix start a single time; it sets health to -1500 after 0.8 seconds.
			StartCoroutine("DoorFix");
			return;
		}
	}

	public IEnumerator DoorFix()  {
		yield return new WaitForSeconds(0.8f);
		health = -1500;
	}

	public void DoorHit()  {
		int index = UnityEngine.Random.Range(0, allNoises.Length);
		allNoises[index].Play();
		anim.CrossFade("DoorHit", 0.3f);
	}

	public void DoorHitB()  {
		// Integer Range excludes its maximum, so each hit removes 10 to 19 health. From 100
		// health, the door breaks on the sixth to tenth hit.
		float damage = UnityEngine.Random.Range(10, 20);
		health -= damage;
		if (!(health <= 0)) DoorHit(); else anim.Play("DoorDestroy");
	}
}
