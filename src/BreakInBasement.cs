/*
 * Moves the player into and out of a basement area with timed coroutines. Each entry coroutine
 * freezes the first-person controller and item interaction, plays a camera animation, and turns
 * off the volumetric fog. It then activates the basement object, teleports the player to posTel
 * and finally hands control back. GetOut reverses these steps at posTel1. The Health basement flag
 * and RandomEv.workk are flipped in step with entering and leaving, so an entry coroutine should
 * be paired with GetOut.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BreakInBasement : MonoBehaviour
  {
  public GameObject breakInCant;
  public Inventory inv;
  public BoxCollider hatch;
  public GameObject fpsC;
  public AudioSource breakInSound;
  public SwitchItems swith;
  public RayCast rayy;
  public Animation camAnim;
  public Transform posTel;
  public Transform posTel1;
  public GameObject basement;
  public GameObject  volFog;
  public AudioSource doorOpenX;
  public AudioSource LiftUp;
  public bool isInBasement;
  public RandomEvents RandomEv;

  
  
  
   /// <summary>
   /// Waits 0.3 s before reading crowbar1. Without a crowbar, the blocker stays active and the
   /// hatch collider keeps its scene setting.
   /// </summary>
   public virtual IEnumerator Start() 
    {
        yield return new WaitForSeconds(0.3f);
        
        if(inv.crowbar1 == true)
        {
        breakInCant.SetActive(false);
        hatch.enabled = true;
        }
    }
    
  
  public virtual IEnumerator BreakIn() 
    {
    fpsC.GetComponent<Health>().basement = true;
    fpsC.GetComponent<FirstPersonController>().enabled = false;
    camAnim.Play("Teleport1");
    swith.canInteract = false;
    fpsC.GetComponent<GetSteamAchiev1>().GetAchievCellar();
    breakInSound.Play();
    RandomEv.workk = false;
    // The 0.15 s pause lets the camera animation begin before the scene swap. The 3.3 s wait below
    // keeps movement locked while it plays.
    yield return new WaitForSeconds(0.15f);
    volFog.GetComponent<VolumetricFog>().enabled = false;    
    basement.SetActive(true);
    fpsC.transform.localPosition = posTel.localPosition;
    yield return new WaitForSeconds(3.3f);
    fpsC.GetComponent<FirstPersonController>().enabled = true;
    swith.canInteract = true;
    }

  
  /// <summary>
  /// A variant of BreakIn with no sound or achievement call. Control is restored in the same step
  /// as the teleport, 2 s after the animation starts.
  /// </summary>
  public virtual IEnumerator BreakInB() 
    {
    fpsC.GetComponent<Health>().basement = true;
    fpsC.GetComponent<FirstPersonController>().enabled = false;
    camAnim.Play("Teleport1b");
    swith.canInteract = false;
    RandomEv.workk = false;
    
    yield return new WaitForSeconds(2);
    
    volFog.GetComponent<VolumetricFog>().enabled = false;    
    basement.SetActive(true);
    fpsC.transform.localPosition = posTel.localPosition;
    fpsC.GetComponent<FirstPersonController>().enabled = true;
    swith.canInteract = true;
    }
 
  
  public virtual IEnumerator GetOut() 
    {

    fpsC.GetComponent<FirstPersonController>().enabled = false;
    camAnim.Play("Teleport1b");
    LiftUp.Play();
    swith.canInteract = false;
    
    yield return new WaitForSeconds(2);
    

    RandomEv.workk = true;
    // Writes the world position here, while the entry coroutines copy localPosition.
    fpsC.transform.position = posTel1.position;    
    volFog.GetComponent<VolumetricFog>().enabled = true;
    fpsC.GetComponent<FirstPersonController>().enabled = true;
    swith.canInteract = true;
    fpsC.GetComponent<Health>().basement = false;
    basement.SetActive(false);
    

    }
 




}
