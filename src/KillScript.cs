/*
 * Runs the player's death sequence. KillMe ends the game state, freezes player control, hides UI
 * and items, and starts a randomly chosen attack animation on each entry of animations. Coroutines
 * then drop the camera. Update fades the global volume, eases the player toward adjustT, and
 * switches the attackers to PlayAnim2 once the attack ends. After six seconds, Escape or the
 * ifPressed button returns to the main menu.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class KillScript : MonoBehaviour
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
  public int num;
  public Ouija Ouij;
  public Animation Anim;
  public bool getOut;
  public Inventory inv;
  public PauseMenu Menu;
  public GameObject object1;

  public virtual IEnumerator KillDrop()
  {
    // This is drawn immediately but used only when num is not 1. num is read after the wait, so
    // the attack picked later in KillMe has already set it.
    int rand = UnityEngine.Random.Range(1, 3);
    yield return new WaitForSeconds(0.62f);
    // Clearing adjust makes Update stop pulling the player toward adjustT while the fall animation
    // plays.
    this.adjust = false;
    if (this.num == 1)
    {
      this.cameraAnim.CrossFade("FallDownDead2", 0.3f);
      this.cameraAnim["FallDownDead2"].speed = 1.3f;
    }
    else
    {
      if (rand == 1)
        this.cameraAnim.CrossFade("FallDownDead", 0.3f);
      if (rand == 2)
        this.cameraAnim.CrossFade("FallDownDead2", 0.3f);
    }
    this.aud = true;
  }

  public virtual IEnumerator WaitShow()
  {
    yield return new WaitForSeconds(6f);
    this.Anim.Play("AppearText");
    this.getOut = true;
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
    this.disableCam.enabled = true;
    this.adjust = true;
    this.switch1.isZooming = false;
    this.cameraAnim.CrossFade("IdleCamera1", 0.3f);
    // The seated state is undone so the hands go back and the Ouija letter index restarts at 0
    // before the sit component is turned off.
    if (this.sitdown.isSitting)
    {
      this.sitdown.sitDown = false;
      this.sitdown.trn = false;
      this.sitdown.ouija.letternr = 0;
      this.sitdown.handPlay.CrossFade("backhand", 0.1f);
      this.sitdown.handBack.CrossFade("handtakeback", 0.1f);
      this.sitdown.enabled = false;
    }
    int index = 0;
    GameObject[] canvass = this.canvass;
    for (int length = canvass.Length; index < length; ++index)
      UnityEngine.Object.Destroy(canvass[index]);
    if (this.crouch.isCrouched)
      this.crouch.Crouch();
    this.FPSComp = this.FPSControl.GetComponent("FirstPersonController");
    // The controller is found by name and disabled through the Boo runtime's late-bound property
    // setter, so no compile-time reference to its type is needed.
    RuntimeServices.SetProperty(this.FPSComp, "enabled", false);
    this.cameraM.enabled = false;
    this.cha1.enabled = false;
    if (this.switch1.countdown)
      this.slots.Play("SlotDisappear");
    this.items.Play("HideItemsAll");
    // Random.Range(1, 3) gives 1 or 2 with equal odds. A 2 plays AttackKill2 and sets num to 1,
    // which makes KillDrop use FallDownDead2 at speed 1.3.
    int attack = UnityEngine.Random.Range(1, 3);
    if (attack == 1)
    {
      foreach (Animation animation in this.animations)
      {
        animation.CrossFade(this.PlayAnim1, 0.6f);
        animation[this.PlayAnim1].speed = 1.5f;
      }
    }
    else if (attack == 2)
    {
      foreach (Animation animation in this.animations)
      {
        animation.CrossFade("AttackKill2", 0.6f);
        animation["AttackKill2"].speed = 1.6f;
        this.num = 1;
      }
    }
    this.switch1.enabled = false;
    this.work = true;
  }

  public virtual IEnumerator Leavv()
  {
    this.Anim.Play("HideText");
    yield return new WaitForSeconds(1.5f);
    Application.LoadLevel("MainMenu");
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
      // The button's Click flag is read by name and reset to false so the same press is not
      // handled again.
      if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(this.object1.GetComponent("ifPressed"), "Click"), true))
      {
        RuntimeServices.SetProperty(this.object1.GetComponent("ifPressed"), "Click", false);
        this.getOut = false;
        this.StartCoroutine(this.Leavv());
      }
    }
    if (this.aud && !(AudioListener.volume <= 0f))
      AudioListener.volume -= Time.deltaTime / 8f;
    if (this.adjust)
    {
      // A factor of deltaTime * 3 closes a fraction of the remaining gap each frame, so the player
      // eases toward adjustT rather than snapping to it.
      this.FPSControl.transform.rotation = Quaternion.Slerp(this.FPSControl.transform.rotation, this.adjustT.rotation, Time.deltaTime * 3f);
      this.mainCam.transform.rotation = Quaternion.Slerp(this.mainCam.transform.rotation, this.adjustT.rotation, Time.deltaTime * 3f);
      if (!this.Ouij.isInside)
        this.FPSControl.transform.position = Vector3.Lerp(this.FPSControl.transform.position, this.adjustT.position, Time.deltaTime * 3f);
    }
    if (!this.work)
      return;
    // animations must hold at least one entry, and its first entry stands for the group. PlayAnim2
    // starts only once that entry stops, and work is cleared so this happens once.
    if (this.animations[0].isPlaying)
      return;
    this.work = false;
    int index = 0;
    Animation[] animations = this.animations;
    for (int length = animations.Length; index < length; ++index)
      animations[index].CrossFade(this.PlayAnim2, 0.6f);
  }
}
