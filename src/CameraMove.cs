/*
 * Cross-fades the hand animation and four held-item animations (candle, two cameras, phone)
 * between idle, walk and run every frame to match the player's movement. Speeds are set first.
 * Crouching slows the walk clips to 0.8–0.85, and otherwise they play at 1. When Invent.statue2 is
 * true, the run clips are also set to 1.5. The clip is then picked from work, the controller's
 * enabled state, Moves, m_IsWalking and the crouch flags, and Closet forces idle.
 */
using UnityEngine;

[System.Serializable]
public class CameraMove : MonoBehaviour
  {
  public Animation anim;
  public string idle = "Idle";
  public string walk = "Walk";
  public string run = "Run";
  public float Timer1;
  private float Timer2;
  private bool cansprint = true;
  private bool tired;
  public Crouching crouch;
  
  public Component com;
  public Animation Candle1;
  public Animation Camera1;
  public Animation Camera1b;
  public Animation Phone;
  public GameObject Player;
  public bool work = true;
  public bool canRun2 = true;
  public bool Closet;
  
  public Rigidbody Rigid;
  
  public Inventory Invent;
  
   /// <summary>
   /// Stores the controller as a Component so Update can cast it to Behaviour to read enabled.
   /// </summary>
   public virtual void Start() 
    {
    com = Player.GetComponent<FirstPersonController>();
    }
    
  
   public virtual void Update() 
    {
    if (Rigid.IsSleeping())
    {

    }
    
    // While Closet is true, the speed block and all movement checks are skipped and every
    // animation is held at idle.
    if(!Closet)
    {
        
    if (crouch.isCrouched == true)
        {
        anim[walk].speed = 0.8f;
        Candle1["WalkCandle1"].speed = 0.85f;
        Camera1["WalkCamera1"].speed = 0.85f;
        Camera1b["WalkCamera1"].speed = 0.85f;
        Phone["PhoneWalk"].speed = 0.85f;
        }
    else
        {
        if(Invent.statue2 == false)
        {
        anim[walk].speed = 1f;
        Candle1["WalkCandle1"].speed = 1f;
        Camera1["WalkCamera1"].speed = 1f;
        Camera1b["WalkCamera1"].speed = 1f;
        Phone["PhoneWalk"].speed = 1f;
        }
        else
        {
        // Run speeds are set only in this branch. Elsewhere they keep whatever value they last
        // had.
        anim[walk].speed = 1f;
        anim[run].speed = 1.5f;
        
        Candle1["WalkCandle1"].speed = 1f;
        Camera1b["WalkCamera1"].speed = 1f;
        Camera1["WalkCamera1"].speed = 1f;
        Phone["PhoneWalk"].speed = 1f;
        
        Candle1["RunCandle1"].speed = 1.5f;
        Camera1["RunCamera1"].speed = 1.5f;
        Camera1b["RunCamera1"].speed = 1.5f;
        Phone["PhoneRun"].speed = 1.5f;
        
        }
        }
        
    
    // These ifs have no braces, so each else binds to the nearest if. The idle blocks below cover,
    // in order: run input while crouched, not moving, controller disabled, and work false.
    if (work == true)
        if (((Behaviour)com).enabled == true)
            if (Player.GetComponent<FirstPersonController>().Moves == true)
                {
                // Walk fades are issued on every moving frame. When the run condition holds, the
                // run or idle cross-fade below overrides them in the same frame.
                anim.CrossFade(walk, 0.2f);
                Candle1.CrossFade("WalkCandle1", 0.3f);
                Camera1.CrossFade("WalkCamera1", 0.3f);
                Camera1b.CrossFade("WalkCamera1", 0.3f);
                Phone.CrossFade("PhoneWalk", 0.3f);
                if (Player.GetComponent<FirstPersonController>().m_IsWalking == false && crouch.CanRun == true)
                    if (crouch.isCrouched == false)
                        {
                        anim.CrossFade(run, 0.2f);
                        Candle1.CrossFade("RunCandle1", 0.2f);
                        Camera1.CrossFade("RunCamera1", 0.3f);
                        Camera1b.CrossFade("RunCamera1", 0.3f);
                        Phone.CrossFade("PhoneRun", 0.3f);
                        }
                    else
                        {
                        // Reached when run input is held and CanRun is true but the player is
                        // crouched. The hand animation uses a 0.5 s fade here.
                        anim.CrossFade(idle, 0.5f);
                        Candle1.CrossFade("IdleCandle1", 0.2f);
                        Camera1.CrossFade("IdleCamera2", 0.2f);
                        Camera1b.CrossFade("IdleCamera2", 0.2f);
                        Phone.CrossFade("PhoneIdle", 0.2f);    
                        }
                }
            else
                {
                anim.CrossFade(idle, 0.2f);
                Candle1.CrossFade("IdleCandle1", 0.2f);
                Camera1.CrossFade("IdleCamera2", 0.2f);
                Camera1b.CrossFade("IdleCamera2", 0.2f);
                Phone.CrossFade("PhoneIdle", 0.2f);
                }
        else
            {
            anim.CrossFade(idle, 0.2f);
            Candle1.CrossFade("IdleCandle1", 0.2f);
            Camera1.CrossFade("IdleCamera2", 0.2f);
            Camera1b.CrossFade("IdleCamera2", 0.2f);
            Phone.CrossFade("PhoneIdle", 0.2f);
            }
    else
        {
        anim.CrossFade(idle, 0.2f);
        Candle1.CrossFade("IdleCandle1", 0.2f);
        Phone.CrossFade("PhoneIdle", 0.2f);
        Camera1.CrossFade("IdleCamera2", 0.2f);
        Camera1b.CrossFade("IdleCamera2", 0.2f);
        }
        } else {
            anim.CrossFade(idle, 0.2f);
            Candle1.CrossFade("IdleCandle1", 0.2f);
            Phone.CrossFade("PhoneIdle", 0.2f);
            Camera1.CrossFade("IdleCamera2", 0.2f);
            Camera1b.CrossFade("IdleCamera2", 0.2f);
        }
        }

}
