/*
 * Each F key press toggles candleObject active or inactive, and isOut records the current state.
 */
using UnityEngine;

[System.Serializable]
public class Candle : MonoBehaviour
  {
  public bool isOut;
  public GameObject candleObject;
  
  
   public virtual void Update() 
    {
    if (Input.GetKeyDown(KeyCode.F))
        if (isOut == false)
            {
            candleObject.SetActive(true);
            isOut = true;
            }
        else
            {
            candleObject.SetActive(false);
            isOut = false;
            }
    }
    








}
