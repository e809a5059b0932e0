/*
 * Work lights the candle, or when isFire is set, starts the fireplace coroutine or plays the nope
 * animation instead. Outside candles burn for a random time counted in Update, then play
 * TurnOffCandle.
 */
using UnityEngine;

[System.Serializable]
public class CandleLight : MonoBehaviour
  {
  public Animation Anim;
  public bool isWorking;
  public bool isOutside;
  public float timeWork;
  public float timet;
  public bool go;
  public bool isFire;
  public Animation nope;

  public FirePlace Fireplace;
  
  
   public virtual void Work() 
    {
    if (isFire == false)
        {
        Anim.Play("TurnOnCandle");
        isWorking = true;
        if (isOutside == true)
            {
            // This is the integer overload, so the burn time is a whole number of seconds from 30
            // to 359.
            timeWork = Random.Range(30, 360);
            timet = 0;
            go = true;
            }
        }
    else
        {
        // ran is 1 to 5, and only 4 or 5 pass, so the fire starts 2 times in 5.
        var ran = Random.Range(1, 6);
        if (ran > 3)
            StartCoroutine(Fireplace.FireStart());
        else
            {
            nope.Stop();
            nope.Play("nope");
            }
        }
    }

  
   public virtual void Update() 
    {
    if (go == true)
    {

        timet = timet + Time.deltaTime;

        if (timet > timeWork)
        {
            isWorking = false;
            timet = 0;
            go = false;
            Anim.Play("TurnOffCandle");

        }
    }
    
    }
    
    









}
