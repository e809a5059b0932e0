/*
 * Manages crouching and running stamina by writing m_WalkSpeed and m_RunSpeed on the player's
 * FirstPersonController through late-bound property calls. Update adds running time to tm and
 * compares it with maxRun, which is 40 while any of the three AI is chasing and 25 otherwise.
 * Passing maxRun plays breath and drops run speed to 2.5 until rest exceeds 8 seconds. Crouch
 * toggles between crouched and standing speeds and footstep volume.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Crouching : MonoBehaviour {
	public Animation crouchAnim;

	public bool isCrouched;

	public AudioSource audioS;

	private Component com;

	public GameObject Player;

	public float tm;

	public AudioSource breath;

	public bool CanRun = true;

	public float rest;

	public float runSpeed = 5.5f;

	public bool CanRun2 = true;

	public int maxRun = 14;

	public AIWoman woman;

	public AIMan man;

	public AILeather man1;

	public bool canCrouch1;

	public Inventory invent;

	public void Start()  {
		// com is looked up only here, so Start must run before Crouch, HaveStatueX or Update write
		// speeds through it.
		com = Player.GetComponent("FirstPersonController");
		RuntimeServices.SetProperty(com, "m_RunSpeed", runSpeed);
	}

	public void HaveStatueX()  {
		runSpeed = 7;
		RuntimeServices.SetProperty(com, "m_RunSpeed", runSpeed);
		CanRun = true;
		rest = 0;
	}

	public void Crouch()  {
		if (!(crouchAnim.isPlaying)) {
			if (!(isCrouched)) {
				crouchAnim.Play("crouch1");
				audioS.volume = 0.1f;
				RuntimeServices.SetProperty(com, "m_WalkSpeed", 2);
				RuntimeServices.SetProperty(com, "m_RunSpeed", 2);
			} else {
				crouchAnim.Play("StandUp2");
				audioS.volume = 0.175f;
				RuntimeServices.SetProperty(com, "m_WalkSpeed", 2.5f);
				RuntimeServices.SetProperty(com, "m_RunSpeed", runSpeed);
			}
			isCrouched = !(isCrouched);
		}
	}

	public void Update()  {
		if (invent.statue2) runSpeed = 7;
		if (!(woman.chasing) && !(man.chasing) && !(man1.chasing)) maxRun = 25; else maxRun = 40;
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(com, "m_IsWalking"), false)) {
			if (!(isCrouched)) if (CanRun) tm += Time.deltaTime;
			// Example: with maxRun 25, 25 seconds of running while standing exhaust the player and
			// reset tm to 0. When the player is not running, tm drains at 1.5 times deltaTime
			// instead.
			if (!(tm <= maxRun)) {
				tm = 0;
				breath.Play();
				CanRun = false;
				RuntimeServices.SetProperty(com, "m_RunSpeed", runSpeed);
				runSpeed = 2.5f;
				RuntimeServices.SetProperty(com, "m_RunSpeed", runSpeed);
			}
		} else if (!(tm <= 0)) tm -= Time.deltaTime * 1.5f;
		if (!(CanRun)) {
			rest += Time.deltaTime;
			if (!(rest <= 8)) {
				CanRun = true;
				if (invent.statue2) runSpeed = 7; else runSpeed = 5.5f;
				if (!(isCrouched)) RuntimeServices.SetProperty(com, "m_RunSpeed", runSpeed);
				rest = 0;
			}
		}
		if (canCrouch1) {
			if (Time.timeScale <= 0) return;
			// Running while crouched stands the player up automatically.
			if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Player.GetComponent("FirstPersonController"), "Moves"), true) && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Player.GetComponent("FirstPersonController"), "m_IsWalking"), false) && isCrouched && !(crouchAnim.isPlaying)) {
				Crouch();
				isCrouched = false;
			}

			if (Input.GetKeyDown(KeyCode.LeftControl)) Crouch();
		}
	}
}
