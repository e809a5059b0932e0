/*
 * Treats the player as hidden while inside this trigger with both drawers closed. It copies that
 * state into CameraMove.Closet, which makes its animations hold idle. Opening either drawer or
 * leaving the trigger clears it.
 */
using UnityEngine;


[System.Serializable]
public class Closet : MonoBehaviour
  {
  public Drawer drawer1;
  public Drawer drawer2;
  public CameraMove cameram;
  public bool inCloset;
  
  
   public virtual void OnTriggerStay(Collider other) 
    {
    if (other.tag == "Player")
        if (drawer1.isOpen == false && drawer2.isOpen == false)
            {
            inCloset = true;
            cameram.Closet = true;
            }
        else
            {
            inCloset = false;
            cameram.Closet = false;
            }
    }
    
  
   public virtual void OnTriggerExit(Collider other) 
    {
    if (other.tag == "Player")
        {
        cameram.Closet = false;
        inCloset = false;
        }
    }
    
    








}
