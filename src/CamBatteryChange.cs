/*
 * Refills the camera battery by 50, kept within 0–100, and locks item switching and the fireplace
 * meanwhile. Replace starts Waity, which releases both after 2.1 s. In the meantime Replace spends
 * one stored battery and switches the EnableCam component off for 0.1 s. Update can restore work
 * and the fireplace earlier when tim is set and ChangeBatteryCamera passes 90%.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CamBatteryChange : MonoBehaviour
  {
  public SwitchItems switchIt;
  public EnableCam enabl;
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
    // Negatives are raised to 0 first, so a value of -10 ends at 50, not 40.
    if(enabl.Battery < 0)
    enabl.Battery = 0;
    
    firep.canDoIt = false;
    switchIt.canInteract = false;
    switchIt.CanSwitch = false;
    
    enabl.Battery = enabl.Battery + 50;

    if(enabl.Battery > 100)
    enabl.Battery = 100;
    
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
