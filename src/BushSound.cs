/*
 * Plays one of three tagged bush audio sources when the player enters this trigger while not
 * walking. All references are found by tag in Start, so every tag must exist in the scene before
 * this runs.
 */
using UnityEngine;
 
[System.Serializable]
public class BushSound : MonoBehaviour
  {
  public GameObject fpsController;
  public GameObject bushSound1;
  public GameObject bushSound2;
  public GameObject bushSound3;
  
  
  
   public virtual void Start() 
    {
    fpsController = GameObject.FindGameObjectWithTag("Player");
    bushSound1 = GameObject.FindGameObjectWithTag("BushSound1");
    bushSound2 = GameObject.FindGameObjectWithTag("BushSound2");
    bushSound3 = GameObject.FindGameObjectWithTag("BushSound3");
    }
    
  
   public virtual void OnTriggerEnter(Collider other) 
    {
    if (other.tag == "Player" && fpsController.GetComponent<FirstPersonController>().m_IsWalking == false)
        {
        // The integer overload excludes the upper bound, so ran is 1, 2 or 3 and each sound is
        // equally likely.
        var ran = Random.Range(1, 4);
        if (ran == 1)
            bushSound1.GetComponent<AudioSource>().Play();
        else if (ran == 2)
            bushSound2.GetComponent<AudioSource>().Play();
        else
            bushSound3.GetComponent<AudioSource>().Play();
        }
    }






}
