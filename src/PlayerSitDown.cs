/*
 * Seats the player at the Ouija board and stands them back up. The trigger arms isOn, and a 0.52 s
 * hold of E, or a click when the "Control" preference is 1, calls SitDown. SitDown toggles state:
 * it locks movement, saves the camera rotation and the stand-up point, and resets the board
 * counters, or it calls ouija.Leave and starts standing. Update eases the body and camera toward
 * their targets each frame while sitDown or standUp is set. Standing ends only when the player
 * exactly reaches the StandUp point, which then re-enables the controller and crouching.
 */
using UnityEngine;
using System.Collections;

public class PlayerSitDown : MonoBehaviour
{
	public Transform Player;
	public Transform target;
	public Transform target1;
	public Transform lkLeft;
	public Transform lkRight;
	public bool isSitting = false;
	public CharacterController controller;
	public CameraMove fpsc;
	public Component fpsc1;
	public bool isOn;
	public GameObject pressE;
	public Transform StandUp;
	public bool sitDown;
	public bool standUp;
	public Crouching Crouch1;
	public AudioSource stand;
	public AudioSource sit;
	public Ouija ouija;
	public GameObject load1;
	public bool go1 = false;
	public float nr1 = 0.0f;
	public GameObject canvy;
	public GameObject quest;
	public Animation handPlay;
	public Animation handBack;
	public Transform cameraRotation;
	public SwitchItems switch1;
	public Vector3 currentAngle;
	public Transform camera1;
	public Transform camRot;
	public Transform Rotater;
	public bool rotateTo;
	public Vector3 to;
	public bool isInfront;
	public bool isLeft;
	public bool isRight;
	public bool trn;
	public bool lefttrn;
	public bool righttrn;
	public Transform TrnLeft;
	public Transform TrnRight;
	public MeshRenderer mask;
	public Component fogComp;
	public GameObject object1;
	public int checkInt;
	public bool xboxB;
	public GameObject xboxButtons;
	public GameObject ifPressed;
	public GameObject OpenList;
	public GameObject canver;
	
	// Use this for initialization
	public void Start ()
	{
		// fpsc1 is looked up by name and later cast to FirstPersonController to toggle RotateIt.
		checkInt = PlayerPrefs.GetInt("Control");
		fpsc1 = Player.GetComponent("FirstPersonController");
		fogComp = camera1.GetComponent("VolumetricFog");
	}

	/// <summary>
	/// xboxB starts false unless set in the Inspector and becomes true only after this coroutine's
	/// 2 s wait. The click path needs it, so each click toggle locks out clicks for 2 s.
	/// </summary>
	public virtual IEnumerator xboxBX()
	{
	xboxB = false;
	yield return new WaitForSeconds ((2));
	xboxB = true;
	}
	public void  StopLoad ()
	{
		load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0);
		mask.enabled = false;
		go1 = false;
	}
	
	public void OnTriggerStay(Collider other)

	{
	if (other.tag == "Player")
	onIt();
	}
	
	/// <summary>
	/// Not re-armed while seated. isOn stays true from before sitting until the player leaves the
	/// trigger.
	/// </summary>
	public void onIt()
	{

	if(isSitting == false)
	if(switch1.canInteract == true) {
		isOn = true;
		pressE.SetActive(true);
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
	
	public void OnTriggerExit(Collider other)

	{
		if (other.tag == "Player")
	offIt();
	}
	// Update is called once per frame
	public void Update ()
	{
		// The click path needs every condition: armed, canver hidden, the lockout expired, a click
		// in click mode, the board allowing stand-up, and an unpaused game.
		if (isOn == true)
		if (canver.active == false)
		if (xboxB == true)
		if (object1.GetComponent<ifPressed>().Click == true && checkInt == 1)
		if (ouija.standUpCanAsk == true)
		if (Time.timeScale > 0)
		{
		object1.GetComponent<ifPressed>().Click = false;
		StartCoroutine(SitDown());
		StartCoroutine(xboxBX());
		}
	
		if (isOn == true)
		{
			if (isSitting == true)
			{
				// While seated, switch1 is disabled by SitDown, so this is the only E handler that
				// starts the hold. When the hold finishes, SitDown takes its standing branch.
				if (Input.GetKeyDown("e"))
				{
					nr1 = -0.3f;
					go1 = true;
				}

				if (checkInt == 1)
				if (ouija.canAsk == false)
					xboxButtons.SetActive(false);
				else
					xboxButtons.SetActive(true);

				// Holding both mouse buttons looks toward target, the left button toward lkLeft
				// and the right button toward lkRight. Releasing them sets rotateTo, which lets
				// the sitDown block ease the camera back.
				if (Input.GetMouseButton(0) && Input.GetMouseButton(1))
				{
				rotateTo = false;
				camera1.transform.rotation = Quaternion.Slerp(camera1.transform.rotation, target.rotation, Time.deltaTime*5);
				}
				else

				if (Input.GetMouseButton(0))
				{
				rotateTo = false;
				camera1.transform.rotation = Quaternion.Slerp(camera1.transform.rotation, lkLeft.rotation, Time.deltaTime*5);
				}
				else

				if (Input.GetMouseButton(1))
				{
				rotateTo = false;
				camera1.transform.rotation = Quaternion.Slerp(camera1.transform.rotation, lkRight.rotation, Time.deltaTime*5);
				}
				else
				rotateTo = true;

				
			}

			// Cancels any hold every frame while the board disallows standing. The player cannot
			// leave during that time.
			if (ouija.standUpCanAsk == false)
			{
			go1 = false;
			nr1 = -0.5f;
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

		// Same timing as the placing zone: from -0.3 at 2.5 per second, the bar shows after 0.12 s
		// and completes at 0.52 s.
		if (go1== true)
			{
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
			StartCoroutine(SitDown());
			nr1 = 0;
			load1.GetComponent<Renderer>().enabled = false;
			mask.enabled = false;
			load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0);
			}
			}

		// Lerp and Slerp with deltaTime * 3 move a fixed fraction of the remaining distance each
		// frame. They ease in toward the seat target while sitDown stays set.
		if(sitDown == true) 
		{
				if (rotateTo == true)
			if(camera1.rotation.x != 75)
			{
			camera1.transform.rotation = Quaternion.Slerp(camera1.transform.rotation, Quaternion.Euler( 75, 0, 0 ), Time.deltaTime*3);
			}
			if(Player.transform.position != target.position)
				Player.transform.position = Vector3.Lerp (Player.transform.position, target.position, Time.deltaTime*3);
				
			if(Player.transform.rotation.y != 0)
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, target.rotation, Time.deltaTime*3);
				
		}

		// These fast turns run only in the 0.2 s window between SitDown's two waits. The turn
		// faces target, TrnLeft or TrnRight, depending on the side flags.
		if(trn == true) 
		{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, target.rotation, Time.deltaTime*15);
		}
		if(lefttrn == true) 
		{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, TrnLeft.rotation, Time.deltaTime*15);
		}
		if(righttrn == true) 
		{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, TrnRight.rotation, Time.deltaTime*15);
		}
		
		// The camera returns to the rotation saved at sit time. MoveTowards steps 3 units per
		// second and lands exactly on StandUp, so the else branch is reached.
		if(standUp == true) 
		{
			if(camera1.transform.rotation != camRot.rotation)
				camera1.transform.rotation = Quaternion.Slerp (camera1.transform.rotation, camRot.rotation, Time.deltaTime*15);
			
			if(Player.transform.position != StandUp.position) {
			nr1 = 0;
			load1.GetComponent<Renderer>().enabled = false;
			mask.enabled = false;
			load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0);
				Player.transform.position = Vector3.MoveTowards(Player.transform.position, StandUp.position, Time.deltaTime*3);
				}
			else
			{
				standUp = false;
				pressE.SetActive(true);
				((FirstPersonController)fpsc1).RotateIt = true;
				controller.enabled = true;
				Crouch1.enabled = true;
			}
			
		}
	}
	
	/// <summary>
	/// Acts as a toggle. It sits when neither seated nor standing, stands when seated, and does
	/// nothing during a stand-up in progress, because the else binds to the isSitting test.
	/// </summary>
	public IEnumerator SitDown()
	{
		if (standUp == false)
		if(isSitting == false)
		{
			if(switch1.canInteract == true) {
		ouija.Sat();
		OpenList.SetActive(true);
		// This saved rotation is the camera target the standing block returns to.
		camRot.transform.rotation = camera1.transform.rotation;
		switch1.DisableItem();
		rotateTo = true;
		((FirstPersonController)fpsc1).RotateIt = false;
		if (this.isInfront == true)
		trn = true;
		if (isLeft == true)
		lefttrn = true;
		if (isRight == true)
		righttrn = true;
		yield return new WaitForSeconds (0.1f);
		Quaternion temp = camera1.rotation;
		temp.y = 0; 
		camera1.rotation = temp; 
		switch1.enabled = false;
		currentAngle = Player.transform.eulerAngles;
		ouija.array1 = 0;
		handPlay.CrossFade("comehand", 0.1f);
		handBack.CrossFade("idleHand", 0.1f);
		ouija.wordnr = 0;
				ouija.AnswerStill = true;
		ouija.worknot = true;
		ouija.canAsk = true;
		ouija.Sat();
		ouija.letternr = 0;
		pressE.SetActive(false);
		// The current spot becomes the point the player walks back to on standing.
		StandUp.position = Player.transform.position;
		isSitting = true;
		ouija.isInside = true;
		controller.enabled = false;
		fpsc.work = false;
		sitDown = true;

		// A crouched player is un-crouched instead of playing the sit sound, then crouching is
		// disabled while seated.
		if (Crouch1.isCrouched == true)
			{
			Crouch1.Crouch();
			Crouch1.isCrouched = false;
			}
			else
			sit.Play();
			
		Crouch1.enabled = false;
		// Ends the fast turn flags about 0.2 s after the sit began.
		yield return new WaitForSeconds (0.1f);
		trn = false;
		lefttrn = false;
		righttrn = false;
		}
		}
		else
		{
		OpenList.SetActive(false);
		canver.SetActive(false);
		sitDown = false;
		trn = false;
		xboxButtons.SetActive(false);
		ouija.letternr = 0;
		handPlay.CrossFade("backhand", 0.1f);
		handBack.CrossFade("handtakeback", 0.1f);
		ouija.Leave();
		isSitting = false;
		ouija.isInside = false;
		ouija.canAsk = true;
		StartCoroutine (ouija.Waity());
		// Movement control returns after 0.5 s and the walk back begins. The item switcher is
		// re-enabled 0.5 s later.
		yield return new WaitForSeconds (.5f);
		fpsc.work = true;
			ouija.anim.Play("TextNormal");
			standUp = true;
			stand.Play();
		quest.SetActive(false);
		yield return new WaitForSeconds (.5f);
		switch1.enabled = true;
		switch1.EnableItem();
		
	}
	}
}
