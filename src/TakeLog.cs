/*
 * Lets the player, while standing in a trigger zone, hold E to fill a progress bar that hands a
 * log to the fireplace when it is full. Progress nr1 starts at -0.3 and grows by 2.5 per second.
 * The bar therefore appears after 0.12 s and completes about 0.52 s after the key goes down.
 * Releasing E, leaving the zone or losing switch1.canInteract clears it. Once the fireplace count
 * reaches 36, the collider col is destroyed a single time.
 */
using UnityEngine;

public class TakeLog : MonoBehaviour {

	public bool isOn;
	public GameObject pressE;
	public FirePlace Fireplace;
	public AudioSource wood;
	public GameObject col;
	public bool once1 = true;
    public GameObject Canvy;

    public bool go1;
    public float nr1;
    public GameObject load1;
    public MeshRenderer mask;

    public SwitchItems switch1;

	void  OnTriggerEnter ( Collider other  ){
			  if (other.tag == "Player") {
                  isOn = true;
                  // Canvy is hidden while the player is inside and shown again on exit or after a
                  // log is taken.
                  Canvy.SetActive(false);
              }  
	}
	
	void  OnTriggerExit ( Collider other  ){
            if (other.tag == "Player")
            {
                isOn = false;
                go1 = false;
                mask.enabled = false;
                load1.GetComponent<Renderer>().enabled = false;
                Canvy.SetActive(true);
            }
	}
	
	public void  GetLog (){
		Fireplace.GetLog();
		wood.Play();
        Canvy.SetActive(true);
	}

	void  Update (){
        // This runs every frame while interaction is blocked, so progress cannot build up and the
        // prompt stays hidden.
        if(switch1.canInteract == false)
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
            nr1 += Time.deltaTime * 2.5f;
            // The negative starting value delays showing the bar and mask until nr1 passes zero.
            if (nr1 > 0)
            {
                mask.enabled = true;
                load1.GetComponent<Renderer>().enabled = true;
                load1.GetComponent<Renderer>().material.SetFloat("_Progress", nr1);
            }
            if (nr1>=1)
            {
                go1 = false;
                GetLog();
                mask.enabled = false;
                nr1 = 0;
                load1.GetComponent<Renderer>().enabled = false;
                load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0f);
            }
        }
		// once1 keeps Destroy from being called again on later frames.
		if (Fireplace.numb == 36 && once1 == true) {
			Destroy(col);
			once1 = false;
		}
			// Each else pairs with the nearest if. The prompt is hidden unless the player is
			// inside, the fireplace holds no log and its count is below 36.
			if (isOn == true)
			if (!Fireplace.haveLog)
			if(Fireplace.numb < 36)
			{
                if (switch1.canInteract == true) pressE.SetActive(true);

                if (Input.GetKeyDown(KeyCode.E))
                {
                    // Starting below zero gives a 0.3 / 2.5 = 0.12 s pause before the bar shows.
                    nr1 = -0.3f;
                    go1 = true;
                }

                if (Input.GetKeyUp(KeyCode.E))
                {
                    go1 = false;
                    load1.GetComponent<Renderer>().enabled = false;
                    mask.enabled = false;
                    load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0f);
                }
			} else pressE.SetActive(false);
				else pressE.SetActive(false);
			else pressE.SetActive(false);
	}

	void  Main (){}
}
