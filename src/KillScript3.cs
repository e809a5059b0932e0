/*
 * Runs the player death sequence and the return to the main menu. KillMe freezes player control,
 * destroys the listed canvases and starts KillDrop and WaitShow. Update then acts on the flags
 * those coroutines set: xd forces PlayAnim1, adjust turns the player toward adjustT, aud fades out
 * audio, and work moves on to PlayAnim2 once the first animation stops. When getOut is set, Escape
 * or the on-screen click starts Leavv, which loads MainMenu.
 */
using System;

[Serializable]
public class KillScript3 : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animation[] animations;
	
	public string PlayAnim1;
	
	public float delay;
	
	public string PlayAnim2;
	
	private UnityEngine.Component FPSComp;
	
	public UnityEngine.GameObject FPSControl;
	
	public bool work;
	
	public UnityEngine.CharacterController cha1;
	
	public CameraMove cameraM;
	
	public bool adjust;
	
	public UnityEngine.Transform adjustT;
	
	public UnityEngine.Animation cameraAnim;
	
	public UnityEngine.Animation items;
	
	public SwitchItems switch1;
	
	public UnityEngine.Animation slots;
	
	public UnityEngine.Transform mainCam;
	
	public UnityEngine.GameObject[] canvass;
	
	public Crouching crouch;
	
	public DisableCam disableCam;
	
	public PlayerSitDown sitdown;
	
	public UnityEngine.AudioSource death1;
	
	public UnityEngine.AudioListener audioList;
	
	public bool aud;
	
	public bool xd;
	
	public Ouija Ouij;
	
	public UnityEngine.Animation Anim;
	
	public bool getOut;
	
	public Inventory inv;
	
	public PauseMenu Menu;
	
	public UnityEngine.GameObject object1;
	
	/// <summary>
	/// Started by KillMe. After 0.05 s it plays LookDieMan, and about a second later it ends the
	/// alignment and PlayAnim1 phases and starts the audio fade.
	/// </summary>
	public virtual System.Collections.IEnumerator KillDrop()
	{
		yield return new UnityEngine.WaitForSeconds(0.05f);
		cameraAnim.Play("LookDieMan");
		yield return new UnityEngine.WaitForSeconds(1f);
		adjust = false;
		aud = true;
		xd = false;
	}

	public virtual System.Collections.IEnumerator WaitShow()
	{
		yield return new UnityEngine.WaitForSeconds(6);
		Anim.Play("AppearText");
		getOut = true;
	}

	/// <summary>
	/// Everything before the final six-second wait runs in the frame this coroutine starts. That
	/// includes the first step of KillDrop, which only yields.
	/// </summary>
	public virtual System.Collections.IEnumerator KillMe()
	{
		Ouij.Dead1();
		Menu.work = false;
		inv.killed = true;
		inv.FinalCheck();
		StartCoroutine(WaitShow());
		death1.Play();
		StartCoroutine(KillDrop());
		xd = true;
		disableCam.enabled = true;
		adjust = true;
		switch1.isZooming = false;
		cameraAnim.CrossFade("IdleCamera1", 0.3f);
		// A seated player is stood up first: the sit flags and Ouija letter index are reset, the
		// hand clips play back, and PlayerSitDown is disabled.
		if (sitdown.isSitting)
		{
			sitdown.sitDown = false;
			sitdown.trn = false;
			sitdown.ouija.letternr = 0;
			sitdown.handPlay.CrossFade("backhand", 0.1f);
			sitdown.handBack.CrossFade("handtakeback", 0.1f);
			sitdown.enabled = false;
		}
		if (crouch.isCrouched)
		{
			crouch.Crouch();
		}
		int index = 0;
		UnityEngine.GameObject[] canvases = canvass;
		for (int length = canvases.Length; index < length; index++)
		{
			UnityEngine.Object.Destroy(canvases[index]);
		}
		// The controller is found by type name, and the cast result is used directly, so
		// FPSControl must carry that component.
		FPSComp = FPSControl.GetComponent("FirstPersonController");
		((UnityEngine.Behaviour)FPSComp).enabled = false;
		cameraM.enabled = false;
		cha1.enabled = false;
		if (switch1.countdown)
		{
			slots.Play("SlotDisappear");
		}
		items.Play("HideItemsAll");
		switch1.enabled = false;
		work = true;
		yield return new UnityEngine.WaitForSeconds(6);
		getOut = true;
		Anim.Play("AppearText");
	}

	public virtual System.Collections.IEnumerator Leavv()
	{
		Anim.Play("HideText");
		yield return new UnityEngine.WaitForSeconds(1.5f);
		UnityEngine.Application.LoadLevel("MainMenu");
	}

	public virtual void Update()
	{
		// getOut is cleared before Leavv starts, so a press starts it only once. The click flag is
		// reset so that one click is consumed.
		if (getOut)
		{
			if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
			{
				getOut = false;
				StartCoroutine(Leavv());
			}
			if (((ifPressed)object1.GetComponent("ifPressed")).Click == true)
			{
				((ifPressed)object1.GetComponent("ifPressed")).Click = false;
				getOut = false;
				StartCoroutine(Leavv());
			}
		}
		// Volume falls by deltaTime/8 each frame, so a volume of 1 reaches 0 in about 8 s.
		if (aud && !(UnityEngine.AudioListener.volume <= 0))
		{
			UnityEngine.AudioListener.volume -= UnityEngine.Time.deltaTime / 8;
		}
		if (xd)
		{
			int index = 0;
			UnityEngine.Animation[] anims = animations;
			for (int length = anims.Length; index < length; index++)
			{
				UnityEngine.Animation animation = anims[index];
				animation.CrossFade(PlayAnim1, 0.5f);
				animation[PlayAnim1].speed = 1;
			}
		}
		// Each frame closes a fraction deltaTime*3 of the remaining gap, about 0.05 at 60 fps.
		// Position is left alone while Ouij.isInside.
		if (adjust)
		{
			FPSControl.transform.rotation = UnityEngine.Quaternion.Slerp(FPSControl.transform.rotation, adjustT.rotation, UnityEngine.Time.deltaTime * 3);
			mainCam.transform.rotation = UnityEngine.Quaternion.Slerp(mainCam.transform.rotation, adjustT.rotation, UnityEngine.Time.deltaTime * 3);
			if (!Ouij.isInside)
			{
				FPSControl.transform.position = UnityEngine.Vector3.Lerp(FPSControl.transform.position, adjustT.position, UnityEngine.Time.deltaTime * 3);
			}
		}
		// Waits until animations[0] stops playing, then cross-fades every animation to PlayAnim2
		// once and clears work.
		if (work)
		{
			if (animations[0].isPlaying)
			{
				return;
			}
			work = false;
			int index = 0;
			UnityEngine.Animation[] anims = animations;
			for (int length = anims.Length; index < length; index++)
			{
				UnityEngine.Animation animation = anims[index];
				animation.CrossFade(PlayAnim2, 0.6f);
			}
		}
	}

	public virtual void Main()
	{
	}
}
