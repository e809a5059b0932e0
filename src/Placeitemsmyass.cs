/*
 * A trigger zone where the player places the carried board items by holding E until a progress bar
 * fills, or by a click flag when the "Control" preference is 1. OnTriggerStay arms the zone
 * through onIt, and OnTriggerExit disarms it through offIt. Update runs the hold and then starts
 * the Placing coroutine. Placing blocks switch1.canInteract and the FirstPersonController for 2 s,
 * hands over the tripod, and swaps itemsOn and itemsOff. canPlace is cleared on the first
 * placement, so the zone never re-arms.
 */
using UnityEngine;
using System.Collections;

public class Placeitemsmyass : MonoBehaviour
{
	public SwitchItems switch1;
	public bool isOn;
	public  GameObject pressE;
	public  bool go1 = false;
	public  float nr1 = 0.0f;
	public MeshRenderer mask;
	public GameObject canvy;
	public GameObject load1;
	public Animation camer;
	public Transform fpsC;
	public GameObject[] itemsOff;
	public GameObject[] itemsOn;
	public GameObject tripod;
	public Inventory Inv;
	public Ouija Ouijaa;
	public bool canPlace = true;
	public GameObject Clickk;
	public GameObject object1;
	public int checkInt;
	
	// Use this for initialization
	public void Start()
	{
		// A value of 1 enables the click path through object1's ifPressed flag.
		checkInt = PlayerPrefs.GetInt("Control");
	}

	public void OnTriggerStay(Collider other)
	{
		if(canPlace == true) {
			if (other.tag == "Player")
			onIt();
		}
	}
	
	public void OnTriggerExit(Collider other)
	{
			if (other.tag == "Player")
				offIt();
	}
	
	public IEnumerator Placing()
	{
	// The canInteract check also drops a second start in the same frame, because the first start
	// clears the flag before its first yield.
	if(switch1.canInteract == true) {
	canPlace = false;
	offIt();
	camer.Play("CameraFade1");
	switch1.canInteract = false;
	((Behaviour)fpsC.gameObject.GetComponent("FirstPersonController")).enabled = false;
	yield return new WaitForSeconds (.75f);
	 // Inv.ouija1 is cleared before the tripod check. The tripod is moved to the board only if the
	 // inventory held one.
	 Inv.ouija1 = false;

	if (Inv.tripod1 == true)
	{
	Ouijaa.hasTripod= true;
	Inv.tripod1 = false;
	Inv.CheckStuff();
	tripod.SetActive(true);
	}
	
	int slot = 0;
	for (slot = 0; slot <  itemsOn.Length; slot++) 
		itemsOn[ slot ].SetActive(true);

	int slot1 = 0;
		for (slot1 = 0; slot1 <  itemsOff.Length; slot1++) 
			itemsOff[ slot1 ].SetActive(false);

	yield return new WaitForSeconds (1.25f);
	// Interaction and movement come back 0.75 + 1.25 = 2 s after placing starts.
	switch1.canInteract = true;
	((Behaviour)fpsC.gameObject.GetComponent("FirstPersonController")).enabled = true;
	}
	}

	public void  offIt()
	{
			isOn = false;
			go1 = false;
			canvy.SetActive(true);
			nr1 = 0;
			load1.GetComponent<Renderer>().enabled = false;
			mask.enabled = false;
			load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0);
			pressE.SetActive(false);
	}
	// Update is called once per frame
	public void Update()
	{
		if (isOn == true)
		{
		if (Input.GetKeyDown("e"))
		{
			nr1 = -0.3f;
			go1 = true;
		}

		// Skipped while the game is paused with timeScale at 0. Click is reset so one click places
		// only once.
		if (object1.GetComponent<ifPressed>().Click == true && checkInt == 1)
		if (Time.timeScale > 0)
		{
		object1.GetComponent<ifPressed>().Click = false;
		StartCoroutine(Placing());
		}
		
		if (switch1.canInteract == true)
		{
		if (switch1.enabled == true)
		{
		canvy.SetActive(false);
		pressE.SetActive(true);
		if (Input.GetKeyDown("e"))
		{
			nr1 = -0.3f;
			go1 = true;
		}
		} 
		else
		pressE.SetActive(false);
		} 
		else
		{
			go1 = false;
			nr1 = 0;
			load1.GetComponent<Renderer>().enabled = false;
			mask.enabled = false;
			load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0);
			pressE.SetActive(false);
		}

		if(Input.GetKeyUp("e"))
		{
		go1 = false;
		StopLoad();
		}
		}

		if (go1== true)
			{
				// The hold starts at -0.3 and grows 2.5 per second. The bar appears after 0.12 s
				// and reaches 1 after 1.3 / 2.5 = 0.52 s.
				nr1 += Time.deltaTime*2.5f;
			if(nr1 > 0)
			{
			load1.GetComponent<Renderer>().enabled = true;
			mask.enabled = true;
			load1.GetComponent<Renderer>().material.SetFloat("_Progress", nr1);
			}

			if (nr1 >= 1)
			{
			go1 = false;
			StartCoroutine(Placing());
			nr1 = 0;
			load1.GetComponent<Renderer>().enabled = false;
			mask.enabled = false;
			load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0);
			}
			}

	}

	public void  onIt()
	{
		if(switch1.canInteract == true) {
			isOn = true;
			pressE.SetActive(true);
	}
	}
	/// <summary>
	/// Unlike offIt, this leaves load1's renderer enabled at zero progress and leaves isOn
	/// unchanged.
	/// </summary>
	public void  StopLoad ()
	{
		load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0);
		mask.enabled = false;
		go1 = false;
	}
}
