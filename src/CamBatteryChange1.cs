/*
 * Performs the same battery swap on EnableCam1's BatteryB. Replace adds 50 and caps the result at
 * 100, blocks switching and the fireplace, and starts Waity to release them 2.1 s later. One
 * stored battery is taken after 0.2 s, and the camera component is off for 0.1 s before the flame
 * animation plays.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CamBatteryChange1 : MonoBehaviour
  {
  public SwitchItems switchIt;
  public EnableCam1 enabl;
  public Animation animframe;
  public bool tim;
  public Animation flame;
  public FirePlace firep;
  
   public virtual IEnumerator Waity() 
    
    {
    yield return new WaitForSeconds(2.100000f);
    switchIt.canInteract = true;
    switchIt.CanSwitch = true;
    switchIt.enabled = true;
    enabl.work = true;
    tim = false;
    firep.canDoIt = true;
    }

   public virtual IEnumerator Replace() 
    {
    if(enabl.BatteryB < 0)
    enabl.BatteryB = 0;
    
    firep.canDoIt = false;
    switchIt.canInteract = false;
    switchIt.CanSwitch = false;
    
    enabl.BatteryB = enabl.BatteryB + 50;

    // For example, 80 becomes 130 and is capped to 100, so a swap near full loses the excess 30.
    if(enabl.BatteryB > 100)
    enabl.BatteryB = 100;
    
    StartCoroutine(Waity());
   
   
    
      yield return new WaitForSeconds(0.2000000f);
      switchIt.batteryAmount = switchIt.batteryAmount - 1;
      switchIt.CheckBattery();
        
      enabl.enabled = false;
      enabl.work = false;
      yield return new WaitForSeconds(0.1000000f);
        
      enabl.enabled = true;
      flame.Play("batteryChange");
    }
    
  
   public virtual void Update() 
    {
    if (tim == true && animframe["ChangeBatteryCamera"].normalizedTime > 0.90f)
        {
        enabl.work = true;
        tim = false;
        firep.canDoIt = true;
        }

    }
    
    







}
