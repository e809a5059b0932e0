/*
 * Ends a session when the player leaves by car. Inside this trigger, holding E fills a progress
 * shader to 1, or a click through ifPressed counts when Control is 1, and either one starts
 * GetLog. GetLog adds Ouij.SCORE to the saved Experience, locks the player, destroys the listed
 * objects and moves the player into the car. After 5.5 s it shows the exit text. Update then fades
 * the global audio and waits for Escape or a click to run Leavv, which loads MainMenu.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CarLeave : MonoBehaviour
  {
  public bool isOn;
  public GameObject pressE;
  public AudioSource wood;
  public GameObject col;
  public bool once1 = true;
  public GameObject Canvy;
  public bool go1 = false;
  public float nr1 = 0;
  public GameObject load1;

  public MeshRenderer mask;

  public SwitchItems switch1;

  public PauseMenu Menu;
  
  public bool runS = true;
  
  public Animation cam;
  public GameObject fpsC;
  public SwitchItems swith;
  public Health health;
  public Transform inA;
  public AudioSource carEnter;
  public AudioListener audioo;
  public bool gett = false;
  public GameObject Canvas;
  public Animation Anim;

  public Ouija Ouij;

  public GameObject object1;
  public int checkInt;
  
  public GameObject achiev;
  
  public bool worky = true;
  
  public GameObject xboxM;
  
  public bool playCar = true;
  
  public GameObject[] destroys;

  
  
  
  
   /// <summary>
   /// Entering hides Canvy. Leaving shows it again and clears the hold progress.
   /// </summary>
   public virtual void OnTriggerEnter(Collider other) 
    {
    if (other.tag == "Player")
        {
        isOn = true;
        Canvy.SetActive(false);
        }
    }
    
  
   public virtual void OnTriggerExit(Collider other) 
    {
    if (other.tag == "Player")
        {
        isOn = false;
        go1 = false;
        mask.enabled = false;
        load1.GetComponent<Renderer>().enabled = false;
        Canvy.SetActive(true);
        }
    }
    
  
   /// <summary>
   /// Does nothing when runS is false or time is paused at scale 0.
   /// </summary>
   public virtual IEnumerator GetLog() 
    {
    if (runS == true)
        if (Time.timeScale > 0)
        {
            
        Ouij.Dead1();
        
        Menu.work = false;
        
        // A missing key reads as 0, so on the first run the stored value becomes exactly
        // Ouij.SCORE.
        var experience = PlayerPrefs.GetInt("Experience");        
        PlayerPrefs.SetInt("Experience",experience+Ouij.SCORE);
        
        cam.Stop();
        cam.Play("CarEnter");
        
        achiev.GetComponent<GetSteamAchiev1>().LeaveCar1();
        
        fpsC.GetComponent<FirstPersonController>().enabled = false;
        swith.canInteract = false;
        health.enabled = false;

        Canvas.SetActive(false);
        
        foreach(GameObject go in destroys)
        {
        Destroy(go);
        }
        

        // The half-second pause lets the CarEnter camera animation begin before the player is
        // moved to inA.
        yield return new WaitForSeconds(0.5f);

        fpsC.transform.position = inA.transform.position;

        if(playCar == true)
        carEnter.Play();
            

        yield return new WaitForSeconds(5f);
        gett = true;
        Anim.Play("AppearText");

        }
    }

    
    
   public virtual IEnumerator Leavv() 
    {
    Anim.Play("HideText");
    yield return new WaitForSeconds(1.5f);
    Application.LoadLevel("MainMenu");
    }
    
  
   /// <summary>
   /// Control is read once here. Only a value of 1 enables the click paths in Update.
   /// </summary>
   public virtual void Start() 
    {
    checkInt = PlayerPrefs.GetInt("Control");
    }
    
  
   /// <summary>
   /// Clears worky for 0.5 s, which blocks the click path in Update during that window.
   /// </summary>
   public virtual IEnumerator Delay() 
    {
    worky = false;
    yield return new WaitForSeconds(0.5f);
    worky = true;
    }
    
  
   public virtual void Update() 
    {
    
    // The click is consumed before GetLog starts, so a single click starts it once.
    if (isOn == true && switch1.canInteract == true && object1.GetComponent<ifPressed>().Click == true && checkInt == 1 && xboxM.active == false && worky == true)
      {
          if (Time.timeScale > 0)
          {
            object1.GetComponent<ifPressed>().Click = false;
            StartCoroutine(GetLog());
          }
      }
    
    if (gett == true)
    {
        // Lowers the global volume by one third per second, so a volume of 1 reaches 0 in about 3
        // s.
        if (AudioListener.volume > 0)
        AudioListener.volume -= Time.deltaTime/3;
        
        
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            gett = false;
            StartCoroutine(Leavv());
        }
        
      else if (object1.GetComponent<ifPressed>().Click == true && checkInt == 1)
      {
        object1.GetComponent<ifPressed>().Click = false;
        gett = false;
        StartCoroutine(Leavv());
      }
        
        
    }
    
    
    // Whenever interaction is locked, including after GetLog disables it, the hold progress, bar
    // and prompt are reset every frame.
    if (switch1.canInteract == false)
        {
        nr1 = 0;
        mask.enabled = false;
        go1 = false;
        load1.GetComponent<Renderer>().enabled = false;
        load1.GetComponent<Renderer>().material.SetFloat("_Progress", nr1);
        pressE.SetActive(false);
        }
    if (go1 == true)
        {
        // The fill rate is 1.5 per second from a start of -0.15. The bar appears after 0.1 s, and
        // GetLog fires after (1 + 0.15) / 1.5 ≈ 0.77 s of holding.
        nr1 = nr1 + Time.deltaTime * 1.5f;
        if (nr1 > 0)
            {
            mask.enabled = true;
            load1.GetComponent<Renderer>().enabled = true;
            load1.GetComponent<Renderer>().material.SetFloat("_Progress", nr1);
            }
        if (nr1 >= 1)
            {
            go1 = false;

            StartCoroutine(GetLog());
            mask.enabled = false;
            nr1 = 0;
            load1.GetComponent<Renderer>().enabled = false;
            load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0);
            }
        }
    if (isOn == true)
        {
        if (switch1.canInteract == true)
            pressE.SetActive(true);
        if (Input.GetKeyDown(KeyCode.E))
            {
            // The negative start keeps the bar hidden for the first tenth of a second of each
            // hold.
            nr1 = -0.15f;
            go1 = true;
            }
        // Releasing E before the bar fills cancels the hold and hides the bar. The next E press
        // restarts the count from -0.15.
        if (Input.GetKeyUp(KeyCode.E))
            {
            go1 = false;
            load1.GetComponent<Renderer>().enabled = false;
            mask.enabled = false;
            load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0f);
            }
        }
        else
            pressE.SetActive(false);

    }
    
    








}
