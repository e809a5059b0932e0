/*
 * Runs a death sequence using the LookDie camera clip. KillMe ends the game state, freezes player
 * control, hides UI, and sets xd so Update crossfades PlayAnim1 on each attacker every frame. At
 * about 1.35 seconds, KillDrop clears xd, stops the easing toward adjustT and starts the volume
 * fade together. PlayAnim2 then follows once the first attacker stops. Six seconds in, Escape or
 * the ifPressed button returns to the main menu.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class KillScript2 : MonoBehaviour
{
  public Animation[] animations;
  public string PlayAnim1;
  public float delay;
  public string PlayAnim2;
  private Component FPSComp;
  public GameObject FPSControl;
  public bool work;
  public CharacterController cha1;
  public CameraMove cameraM;
  public bool adjust;
  public Transform adjustT;
  public Animation cameraAnim;
  public Animation items;
  public SwitchItems switch1;
  public Animation slots;
  public Transform mainCam;
  public GameObject[] canvass;
  public Crouching crouch;
  public DisableCam disableCam;
  public PlayerSitDown sitdown;
  public AudioSource death1;
  public AudioListener audioList;
  public bool aud;
  public bool xd;
  public Ouija Ouij;
  public Animation Anim;
  public bool getOut;
  public Inventory inv;
  public PauseMenu Menu;
  public GameObject object1;

  public virtual IEnumerator KillDrop()
  {
    // The coroutine waits 0.05 s before LookDie, then 1.3 s more before releasing the camera and
    // starting the fade.
    yield return new WaitForSeconds(0.05f);
    this.cameraAnim.Play("LookDie");
    yield return new WaitForSeconds(1.3f);
    this.adjust = false;
    this.aud = true;
    this.xd = false;
  }

  public virtual IEnumerator WaitShow()
  {
    yield return new WaitForSeconds(6f);
    this.Anim.Play("AppearText");
    this.getOut = true;
  }

  public virtual IEnumerator Leavv()
  {
    this.Anim.Play("HideText");
    yield return new WaitForSeconds(1.5f);
    Application.LoadLevel("MainMenu");
  }

  /// <summary>
  /// KillMe is an iterator, so calling it does nothing until it is passed to StartCoroutine.
  /// Everything before the wait runs in the first step, and the getOut and AppearText lines run six
  /// seconds later.
  /// </summary>
  public virtual IEnumerator KillMe()
  {
    this.Ouij.Dead1();
    this.Menu.work = false;
    this.inv.killed = true;
    this.inv.FinalCheck();
    this.StartCoroutine(this.WaitShow());
    this.death1.Play();
    this.StartCoroutine(this.KillDrop());
    this.xd = true;
    this.disableCam.enabled = true;
    this.adjust = true;
    this.switch1.isZooming = false;
    this.cameraAnim.CrossFade("IdleCamera1", 0.3f);
    // A seated player is stood up first: the Ouija letter index is reset to 0 and the sit
    // component is disabled.
    if (this.sitdown.isSitting)
    {
      this.sitdown.sitDown = false;
      this.sitdown.trn = false;
      this.sitdown.ouija.letternr = 0;
      this.sitdown.handPlay.CrossFade("backhand", 0.1f);
      this.sitdown.handBack.CrossFade("handtakeback", 0.1f);
      this.sitdown.enabled = false;
    }
    if (this.crouch.isCrouched)
      this.crouch.Crouch();
    int index = 0;
    GameObject[] canvass = this.canvass;
    for (int length = canvass.Length; index < length; ++index)
      UnityEngine.Object.Destroy(canvass[index]);
    this.FPSComp = this.FPSControl.GetComponent("FirstPersonController");
    // FirstPersonController is looked up by name and disabled through the Boo runtime's late-bound
    // setter.
    RuntimeServices.SetProperty(this.FPSComp, "enabled", false);
    this.cameraM.enabled = false;
    this.cha1.enabled = false;
    if (this.switch1.countdown)
      this.slots.Play("SlotDisappear");
    this.items.Play("HideItemsAll");
    this.switch1.enabled = false;
    this.work = true;
    yield return new WaitForSeconds(6f);
    this.getOut = true;
    this.Anim.Play("AppearText");
  }

  public virtual void Update()
  {
    if (this.getOut)
    {
      // Escape takes precedence, and the button is checked only in frames without it. The button's
      // Click flag is cleared so one press is handled once.
      if (Input.GetKeyDown(KeyCode.Escape))
      {
        this.getOut = false;
        this.StartCoroutine(this.Leavv());
      }
      else if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(this.object1.GetComponent("ifPressed"), "Click"), true))
      {
        RuntimeServices.SetProperty(this.object1.GetComponent("ifPressed"), "Click", false);
        this.getOut = false;
        this.StartCoroutine(this.Leavv());
      }
    }
    if (this.aud && !(AudioListener.volume <= 0f))
      AudioListener.volume -= Time.deltaTime / 8f;
    // While xd holds, PlayAnim1 is reissued each frame at speed 1. This keeps animations[0]
    // playing, so the PlayAnim2 switch below waits for KillDrop to clear xd and the clip to end.
    if (this.xd)
    {
      int index = 0;
      Animation[] animations = this.animations;
      for (int length = animations.Length; index < length; ++index)
      {
        animations[index].CrossFade(this.PlayAnim1, 0.5f);
        animations[index][this.PlayAnim1].speed = 1f;
      }
    }
    if (this.adjust)
    {
      this.FPSControl.transform.rotation = Quaternion.Slerp(this.FPSControl.transform.rotation, this.adjustT.rotation, Time.deltaTime * 3f);
      this.mainCam.transform.rotation = Quaternion.Slerp(this.mainCam.transform.rotation, this.adjustT.rotation, Time.deltaTime * 3f);
      // Position follows adjustT only when the player is not inside, while rotation always follows
      // it.
      if (!this.Ouij.isInside)
        this.FPSControl.transform.position = Vector3.Lerp(this.FPSControl.transform.position, this.adjustT.position, Time.deltaTime * 3f);
    }
    if (!this.work)
      return;
    // This requires at least one animation. work is cleared so PlayAnim2 is crossfaded only once.
    if (this.animations[0].isPlaying)
      return;
    this.work = false;
    int index1 = 0;
    Animation[] animations1 = this.animations;
    for (int length = animations1.Length; index1 < length; ++index1)
      animations1[index1].CrossFade(this.PlayAnim2, 0.6f);
  }
}
