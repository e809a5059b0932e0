using UnityEngine;

[System.Serializable]
public class CeramicDrop : MonoBehaviour
  {
  public AudioSource break1;
  
   public virtual void Start() 
    {
    }
    
  
   /// <summary>
   /// Reacts only to objects tagged Structure: the ceramic breaks with its sound.
   /// </summary>
   public virtual void OnTriggerEnter(Collider other) 
    {
    if (other.tag == "Structure")
        {
        break1.Play();
        }
    }
    
    
    
    








}
