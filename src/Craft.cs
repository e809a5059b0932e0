/*
 * Runs a crafting station that the player opens by standing in its trigger and holding E until a
 * progress bar fills, or through a click flag when the saved control mode is 1. GetLog opens the
 * station: it disables the first-person controller, item switching and the pause menu, plays the
 * open animation and turns on the camera blur. Holding the right mouse button starts GetOut, which
 * restores these after 0.3 seconds. Update eases the blur in while the station is open and out
 * after it closes.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Craft : MonoBehaviour
{
	public bool isOn;

	public GameObject pressE;

	public AudioSource wood;

	public GameObject col;

	public bool once1 = true;

	public GameObject Canvy;

	public bool go1;

	public float nr1;

	public GameObject load1;

	public MeshRenderer mask;

	public SwitchItems switch1;

	public bool runS = true;

	public Animation cam;

	public GameObject fpsC;

	public SwitchItems swith;

	public Health health;

	public Transform inA;

	public AudioSource carEnter;

	public AudioListener audioo;

	public bool gett;

	public GameObject Canvas;

	public Animation Anim;

	public Ouija Ouij;

	public GameObject oj;

	public Animation Craft1;

	public GameObject Cam1;

	public bool isON;

	public bool blure;

	public LockCursor locc;

	public PauseMenu menuu;

	public int numm;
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
			load1.GetComponent<Renderer>().enabled = false;
			Canvy.SetActive(true);
		}
	}

	/// <summary>
	/// Sets isON, which makes Update grow the blur. The blur component must be enabled here, or
	/// that growth would not be visible.
	/// </summary>
	public virtual void GetLog()
	{
		locc.lock1 = false;
		isON = true;
		menuu.work = false;
		RuntimeServices.SetProperty(fpsC.GetComponent("FirstPersonController"), "enabled", false);
		swith.canInteract = false;
		swith.CanSwitch = false;
		oj.SetActive(true);
		Craft1.Play("craftOn");
		RuntimeServices.SetProperty(Cam1.GetComponent("BlurOptimized"), "enabled", true);
		swith.HideItem();
	}

	/// <summary>
	/// isON is cleared before the yield, so the coroutines Update starts on later frames while the
	/// right button is still held do nothing.
	/// </summary>
	public virtual IEnumerator GetOut()
	{
		if (isON)
		{
			Craft1.Play("craftOff");
			locc.lock1 = true;
			isON = false;
			yield return new WaitForSeconds(0.3f);
			menuu.work = true;
			RuntimeServices.SetProperty(fpsC.GetComponent("FirstPersonController"), "enabled", true);
			swith.canInteract = true;
			swith.TakeOutItem();
			swith.CanSwitch = true;
		}
	}

	public virtual void Leavv()
	{
	}

	public virtual void Update()
	{
		if (isON)
		{
			if (Input.GetMouseButton(1))
				StartCoroutine(GetOut());
			blure = true;
			// The blur grows by 3 per second until it reaches 2, which takes about 0.67 s from
			// zero. The last frame's step can pass 2 slightly.
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(Cam1.GetComponent("BlurOptimized"), "blurSize"), 2)))
				RuntimeServices.SetProperty(Cam1.GetComponent("BlurOptimized"), "blurSize", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(Cam1.GetComponent("BlurOptimized"), "blurSize"), Time.deltaTime * 3));
		}
		else
		{
			if (blure)
			{
				// The blur shrinks by 6 per second, so it clears from 2 in about 0.33 s. The
				// component is disabled only once the value is no longer above zero, and clearing
				// blure ends this branch.
				if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(Cam1.GetComponent("BlurOptimized"), "blurSize"), 0)))
					RuntimeServices.SetProperty(Cam1.GetComponent("BlurOptimized"), "blurSize", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(Cam1.GetComponent("BlurOptimized"), "blurSize"), Time.deltaTime * 6));
				else
				{
					RuntimeServices.SetProperty(Cam1.GetComponent("BlurOptimized"), "enabled", false);
					blure = false;
				}
			}
		}
		if (gett)
		{
			// The listener volume falls by a third per second, so it goes from 1 to 0 in about 3
			// s.
			if (!(AudioListener.volume <= 0))
				AudioListener.volume -= Time.deltaTime / 3;
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				gett = false;
				Leavv();
			}
		}
		// While switch1 cannot interact, the bar and prompt are reset every frame, which also
		// cancels an E hold in progress.
		if (!switch1.canInteract)
		{
			nr1 = 0;
			mask.enabled = false;
			go1 = false;
			load1.GetComponent<Renderer>().enabled = false;
			load1.GetComponent<Renderer>().material.SetFloat("_Progress", nr1);
			pressE.SetActive(false);
		}
		if (go1)
		{
			// The hold starts at -0.3, so the bar appears after 0.12 s and reaches 1 after about
			// 0.52 s. At that point the station opens and the bar resets.
			nr1 += Time.deltaTime * 2.5f;
			if (!(nr1 <= 0))
			{
				mask.enabled = true;
				load1.GetComponent<Renderer>().enabled = true;
				load1.GetComponent<Renderer>().material.SetFloat("_Progress", nr1);
			}
			if (!(nr1 < 1))
			{
				go1 = false;
				GetLog();
				mask.enabled = false;
				nr1 = 0;
				load1.GetComponent<Renderer>().enabled = false;
				load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0);
			}
		}
		if (isOn)
		{
			if (switch1.canInteract)
			{
				pressE.SetActive(true);
			}
			if (Input.GetKeyDown(KeyCode.E))
			{
				nr1 = -.3f;
				go1 = true;
			}
			// In control mode 1, a pending ifPressed click opens the station only while items can
			// be used and the game is not paused. The click is cleared so that it opens the
			// station once.
			if (numm == 1)
			{
				if (swith.canInteract)
				{
					if (!(Time.timeScale <= 0))
					{
						if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(fpsC.GetComponent("ifPressed"), "Click"), true))
						{
							GetLog();
							RuntimeServices.SetProperty(fpsC.GetComponent("ifPressed"), "Click", false);
						}
					}
				}
			}
			// Releasing E hides the bar without resetting nr1; the next press sets it to -0.3
			// again.
			if (Input.GetKeyUp(KeyCode.E))
			{
				go1 = false;
				load1.GetComponent<Renderer>().enabled = false;
				mask.enabled = false;
				load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0);
			}
		}
		else
		{
			pressE.SetActive(false);
		}
	}

	public virtual void Start()
	{
		// The mode is read once, and GetInt returns 0 when the key is absent.
		numm = PlayerPrefs.GetInt("Control");
	}

	public virtual void Main()
	{
	}
}
