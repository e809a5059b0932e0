using UnityEngine;

[System.Serializable]
public class CeramicDrop : MonoBehaviour
  {
  public AudioSource break1;
  
   public virtual void Start() 
    {
    }
    
  
   /// <summary>
   /// Reacts only to objects tagged Structure; the branch does nothing yet.
   /// </summary>
   public virtual void OnTriggerEnter(Collider other) 
    {
    if (other.tag == "Structure")
        {
        }
    }
    
    
    
    








}
