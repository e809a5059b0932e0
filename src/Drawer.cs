/*
 * Unlock toggles the drawer between animOpen and animClose. While the drawer is locked, it instead
 * plays "nope" on wontBudge and the locked sound, leaving isOpen unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class Drawer : MonoBehaviour {
	public Animation anim;

	public bool isOpen;

	public string animOpen = "drawerOpen1";

	public string animClose = "drawerClose1";

	public bool locked;

	public Animation wontBudge;

	public AudioSource lockedA;

	public void Unlock() {
		if (!(locked)) if (!(isOpen)) {
			anim.Play(animOpen);
			isOpen = true;
		} else {
			anim.Play(animClose);
			isOpen = false;
		} else {
			wontBudge.Play("nope");
			lockedA.Play();
		}
	}
}
