/*
 * Lets the player pick up a tripod with the same hold-E progress bar. OnTriggerStay calls onIt,
 * and OnTriggerExit calls offIt, which resets everything. When the bar fills, or when TakeTwo is
 * called with the same conditions met, Take sets inv.tripod2, refreshes the inventory, plays the
 * sound and deactivates this object.
 */
using UnityEngine;

public class TakeTripod : MonoBehaviour {
	
	public bool isOn;
	public GameObject pressE;
	public AudioSource take;

    public GameObject load1;
    public bool go1;
    public float nr1;
    public GameObject canvy;
    public SwitchItems switch1;

    public bool trn;

    public MeshRenderer mask;
	
	public Inventory inv;
	public RayCast rayt;

    /// <summary>
    /// Hides the bar and stops progress but leaves nr1 alone. The next E press sets nr1 again
    /// anyway.
    /// </summary>
    public void StopLoad()
    {
        load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0f);
        load1.GetComponent<Renderer>().enabled = false;
        mask.enabled = false;
        go1 = false;
    }
	
	void  OnTriggerStay ( Collider other  ){
		if(other.tag == "Player")
		{
            onIt();
		}
	}
    /// <summary>
    /// isOn is only set while interaction is allowed. It then stays true until offIt, so Update
    /// handles a later loss of canInteract.
    /// </summary>
    public void onIt()
    {
        if (switch1.canInteract == true)
        {
            isOn = true;
            pressE.SetActive(true);
        }
    }
	
    public void offIt()
    {
        isOn = false;
        go1 = false;
        canvy.SetActive(true);
        nr1 = 0;
        load1.GetComponent<Renderer>().enabled = false;
        mask.enabled = false;
        load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0f);
        pressE.SetActive(false);
    }
	void  OnTriggerExit ( Collider other  ){
		if(other.tag == "Player")
		{
            offIt();
		}
	}
	
	public void  TakeTwo (){
		// Skips the progress bar entirely and takes the tripod at once when all three conditions
		// hold.
		if(isOn == true && switch1.canInteract == true && switch1.enabled == true)
		Take();
	}

	void  Update (){
		if(isOn == true)
		{
		// The first else pairs with the enabled check and only stops the bar. The second pairs
		// with canInteract and also zeroes nr1.
		if(switch1.canInteract == true)
			if(switch1.enabled == true)
			{
				canvy.SetActive(false);
				pressE.SetActive(true);
                if (Input.GetKeyDown(KeyCode.E))
                {
                    nr1 = -0.3f;
                    go1 = true;
                }
			}else { pressE.SetActive(false); StopLoad(); }
            else
            {
                go1 = false;
                nr1 = 0;
                load1.GetComponent<Renderer>().enabled = false;
                mask.enabled = false;
                load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0f);
                pressE.SetActive(false);
            }
            
            // Key-up is checked whatever the inner branches chose, so releasing E always cancels
            // the hold.
            if (Input.GetKeyUp(KeyCode.E))
            {
                go1 = false;
                StopLoad();
            }
		}
        
        // This sits outside the isOn check, but offIt clears go1 on exit, so progress only
        // advances while the player is inside.
        if(go1 == true)
        {
            nr1 += Time.deltaTime * 2.5f;
            if (nr1 > 0)
            {
                load1.GetComponent<Renderer>().enabled = true;
                mask.enabled = true;
                load1.GetComponent<Renderer>().material.SetFloat("_Progress", nr1);
            }
            if(nr1>=1)
            {
                go1 = false;
                // The lines after Take still run in this call even though Take deactivates the
                // object.
                Take();
                nr1 = 0;
                load1.GetComponent<Renderer>().enabled = false;
                mask.enabled = false;
                load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0f);
            }
        }
	}
	
	public void  Take (){
		inv.tripod2 = true;
		inv.CheckStuff();
        // offIt runs before deactivation so the prompt, bar and mask are hidden first.
        offIt();
        take.Play();
		gameObject.SetActive(false);
		
	}
	
	void  Main (){}
}
