/*
 * Runs a death sequence with a fixed attack. KillMe ends the game state, freezes player control,
 * hides UI, and sets xd so Update keeps crossfading PlayAnim1 on every attacker each frame.
 * KillDrop plays the NeckBite1 camera clip, ends the easing toward adjustT, starts the volume
 * fade, and finally clears xd. PlayAnim2 then follows once the first attacker stops. After six
 * seconds, Escape or the ifPressed button leads back to the main menu.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class KillScript1 : MonoBehaviour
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
  public bool getOut;
  public Animation Anim;
  public Inventory inv;
  public PauseMenu Menu;
  public GameObject object1;

  public virtual IEnumerator KillDrop()
  {
    // NeckBite1 plays at 0.05 s, easing stops and the fade starts at 2.05 s, and xd clears at 2.65
    // s.
    yield return new WaitForSeconds(0.05f);
    this.cameraAnim.Play("NeckBite1");
    yield return new WaitForSeconds(2f);
    this.adjust = false;
    this.aud = true;
    yield return new WaitForSeconds(0.6f);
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

  public virtual void KillMe()
  {
    this.Ouij.Dead1();
    this.Menu.work = false;
    this.inv.killed = true;
    this.inv.FinalCheck();
    this.StartCoroutine(this.WaitShow());
    this.death1.Play();
    this.StartCoroutine(this.KillDrop());
    // StartCoroutine runs KillDrop only up to its first wait, so setting xd here still takes
    // effect well before the coroutine clears it.
    this.xd = true;
    this.disableCam.enabled = true;
    this.adjust = true;
    this.switch1.isZooming = false;
    this.cameraAnim.CrossFade("IdleCamera1", 0.3f);
    // A seated player is stood up: the hands are crossfaded back and the Ouija letter index
    // returns to 0 before the sit component is disabled.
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
    // The controller is disabled by name through the Boo runtime, so no compile-time reference to
    // its type is needed.
    RuntimeServices.SetProperty(this.FPSComp, "enabled", false);
    this.cameraM.enabled = false;
    this.cha1.enabled = false;
    if (this.switch1.countdown)
      this.slots.Play("SlotDisappear");
    this.items.Play("HideItemsAll");
    this.switch1.enabled = false;
    this.work = true;
  }

  public virtual void Update()
  {
    if (this.getOut)
    {
      if (Input.GetKeyDown(KeyCode.Escape))
      {
        this.getOut = false;
        this.StartCoroutine(this.Leavv());
      }
      if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(this.object1.GetComponent("ifPressed"), "Click"), true))
      {
        RuntimeServices.SetProperty(this.object1.GetComponent("ifPressed"), "Click", false);
        this.getOut = false;
        this.StartCoroutine(this.Leavv());
      }
    }
    // The global listener volume drops by deltaTime / 8 per frame, taking about eight seconds to
    // go from 1 to 0.
    if (this.aud && !(AudioListener.volume <= 0f))
      AudioListener.volume -= Time.deltaTime / 8f;
    // While xd is set, the crossfade to PlayAnim1 is reissued every frame at speed 1, so the work
    // check below sees animations[0] playing and waits.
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
      if (!this.Ouij.isInside)
        this.FPSControl.transform.position = Vector3.Lerp(this.FPSControl.transform.position, this.adjustT.position, Time.deltaTime * 3f);
    }
    if (!this.work)
      return;
    // This needs a non-empty animations array. PlayAnim2 is crossfaded once, when the first
    // attacker has stopped.
    if (this.animations[0].isPlaying)
      return;
    this.work = false;
    int index1 = 0;
    Animation[] animations1 = this.animations;
    for (int length = animations1.Length; index1 < length; ++index1)
      animations1[index1].CrossFade(this.PlayAnim2, 0.6f);
  }
}
