/*
 * Tracks a fear meter, mentalHealth, which Update raises and lowers every frame and turns into
 * heartbeat and breathing volume, motion blur, camera sway and random flash animations. It rises
 * when the player strays more than 75 units from ins, while chased, near an enemy, or after sixAM;
 * otherwise it falls at a rate set by light and candle. Above 220, Update starts Die, which
 * freezes the player, stops the AI and UI and collapses the camera. WaitShow then shows the end
 * text, and Escape or a click runs Leavv to load the main menu.
 */
using Boo.Lang.Runtime;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class Health : MonoBehaviour
{
	public float mentalHealth;

	public AudioSource heart;

	public Component motionBlur;

	public GameObject Mb;

	public AudioSource breath;

	public bool enemyClose;

	/// <summary>
	/// Rise per second while an enemy is close, applied only below 100.
	/// </summary>
	public float enemytake;

	/// <summary>
	/// Fall per second when nothing raises the meter; Update sets it from DetectLight except while
	/// chased, so during a chase it keeps its last value.
	/// </summary>
	public float relaxspeed;

	public DetectLight detect;

	public bool isChased;

	public AreaStay areast;

	public Animation[] flashes;

	public string[] flashesAnimName;

	/// <summary>
	/// Seconds since the last flash, scaled by fear level; a flash plays once this passes randomer.
	/// </summary>
	float randomTim;

	float randomer;

	public Transform ins;

	public float distFloat;

	public Animation animCam;

	Component FPSComp;

	public GameObject FPSControl;

	public bool work;

	public CharacterController cha1;

	public CameraMove cameraM;

	public Animation cameraAnim;

	public Animation items;

	public SwitchItems switch1;

	public Animation slots;

	public bool aud;

	public GameObject[] canvass;

	public Crouching crouch;

	public DisableCam disableCam;

	public PlayerSitDown sitdown;

	public AudioSource death1;

	public AudioListener audioList;

	/// <summary>
	/// Set by Die so its body runs once, even though Update starts Die every frame while above 220.
	/// </summary>
	public bool once;

	public AIWoman AIWom;

	public AILeather AILet;

	public AIMan AIMan;

	public MonsterGirlAI Girl;

	public bool basement;

	public GameObject flameCam;

	public bool escapeAchiev;

	public bool getOut;

	public Animation Anim;

	public PauseMenu MainM;

	public Inventory invent;

	public bool onceFade;

	public bool onceFade1;

	public Text textt;

	public bool sixAM;

	public float fass;

	public virtual IEnumerator Die()
	{
		if (!once)
		{
			MainM.work = false;
			FPSControl.tag = "Untagged";
			once = true;
			AIWom.alive = false;
			AILet.alive = false;
			AIMan.alive = false;
			Girl.alive = false;
			invent.killed = true;
			disableCam.enabled = true;
			switch1.isZooming = false;
			cameraAnim.CrossFade("Collapse1", 0.3f);
			// If the player is seated, the sit-down state is undone and its hands animated back
			// before that component is disabled.
			if (sitdown.isSitting)
			{
				sitdown.sitDown = false;
				sitdown.trn = false;
				sitdown.ouija.letternr = 0;
				sitdown.handPlay.CrossFade("backhand", 0.1f);
				sitdown.handBack.CrossFade("handtakeback", 0.1f);
				sitdown.enabled = false;
			}
			StartCoroutine(WaitShow());
			if (crouch.isCrouched)
			{
				crouch.Crouch();
			}
			int index = 0;
			GameObject[] canvases = canvass;
			for (int length = canvases.Length; index < length; index++)
			{
				canvases[index].SetActive(false);
			}
			// The controller is found by type name and disabled through the runtime's reflective
			// setter.
			FPSComp = FPSControl.GetComponent("FirstPersonController");
			RuntimeServices.SetProperty(FPSComp, "enabled", false);
			cameraM.enabled = false;
			cha1.enabled = false;
			if (switch1.countdown)
			{
				slots.Play("SlotDisappear");
			}
			items.Play("HideItemsAll");
			switch1.enabled = false;
			// After 2.5 s, aud starts Update's fade of the global listener volume by 1/8 per
			// second, reaching silence after 8 s from full volume.
			yield return new WaitForSeconds(2.5f);
			aud = true;
		}
	}

	/// <summary>
	/// Update clears getOut before starting this coroutine, so it runs only once; it loads MainMenu
	/// 1.5 s after hiding the text.
	/// </summary>
	public virtual IEnumerator Leavv()
	{
		Anim.Play("HideText");
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("MainMenu");
	}

	/// <summary>
	/// Only after this 6 s wait does Update accept Escape or a click to leave.
	/// </summary>
	public virtual IEnumerator WaitShow()
	{
		yield return new WaitForSeconds(6);
		Anim.Play("AppearText");
		getOut = true;
	}

	public virtual void Start()
	{
		// The blur effect is looked up by type name once here, and every property set in Update
		// goes through this reference.
		motionBlur = Mb.GetComponent("MotionBlur");
	}

	public virtual void Update()
	{
		distFloat = Vector3.Distance(transform.position, ins.transform.position);
		// statue2 adds a second relax drain on top of the one further down.
		if (invent.statue2)
		{
			mentalHealth = mentalHealth - Time.deltaTime * relaxspeed;
		}
		if (getOut)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				getOut = false;
				StartCoroutine(Leavv());
			}
			// The click flag on the ifPressed component is read and cleared through the runtime's
			// reflective helpers.
			if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(FPSControl.GetComponent("ifPressed"), "Click"), true))
			{
				RuntimeServices.SetProperty(FPSControl.GetComponent("ifPressed"), "Click", false);
				getOut = false;
				StartCoroutine(Leavv());
			}
		}
		if (aud)
		{
			if (!(AudioListener.volume <= 0.0))
			{
				AudioListener.volume = AudioListener.volume - Time.deltaTime / 8f;
			}
		}
		if (!sixAM)
		{
			if (basement == false)
			{
				// Beyond 75 units fear rises by distance/6 per second, e.g. 90 units adds 15 per
				// second; the warning fades in once on leaving and fades out once on return.
				if (distFloat > 75f)
				{
					mentalHealth = mentalHealth + Time.deltaTime * (distFloat / 6f);
					if (onceFade == false)
					{
						onceFade = true;
						onceFade1 = false;
						textt.enabled = true;
						textt.text = "You're leaving the area.";
						textt.CrossFadeAlpha(1f, 0.5f, true);
					}
				}
				else if (onceFade1 == false)
				{
					onceFade1 = true;
					onceFade = false;
					textt.CrossFadeAlpha(0f, 0.5f, true);
				}
			}
		}
		else
		{
			// Once sixAM has been set for more than 30 s, fear rises by 9 per second; the message
			// is reapplied every frame.
			fass = fass + Time.deltaTime;
			if (fass > 30f)
			{
				mentalHealth = mentalHealth + Time.deltaTime * 9f;
			}
			onceFade = true;
			onceFade1 = false;
			textt.enabled = true;
			textt.text = "I've had enough of this. I need to get back to my car.";
			textt.CrossFadeAlpha(1f, 0.5f, true);
		}
		// Chase and enemy proximity stop adding at 100, so among the rises in Update only the
		// distance and sixAM rises can pass 220.
		if (mentalHealth > 220f)
		{
			StartCoroutine(Die());
		}
		// Higher fear gives stronger sway and more frequent flashes: the timer runs at 1.5x with
		// gaps of 4 to 28, at 1.25x with 25 to 189, or at 1x with 50 to 399.
		if (mentalHealth > 100f)
		{
			animCam.CrossFade("MediumSway", 2f);
			randomTim = randomTim + Time.deltaTime * 1.5f;
			if (randomTim > randomer)
			{
				randomer = UnityEngine.Random.Range(4, 29);
				randomTim = 0f;
				int index;
				// flashes and flashesAnimName are paired by index, so both arrays need the same
				// length.
				index = UnityEngine.Random.Range(0, flashes.Length);
				flashes[index].Play(flashesAnimName[index]);
			}
		}
		else if (mentalHealth > 80f)
		{
			animCam.CrossFade("LowSway", 2f);
			randomTim = randomTim + Time.deltaTime * 1.25f;
			if (randomTim > randomer)
			{
				randomer = UnityEngine.Random.Range(25, 190);
				randomTim = 0f;
				int index;
				index = UnityEngine.Random.Range(0, flashes.Length);
				flashes[index].Play(flashesAnimName[index]);
			}
		}
		else if (mentalHealth < 80f)
		{
			animCam.CrossFade("NoSway", 2f);
			randomTim = randomTim + Time.deltaTime;
			if (randomTim > randomer)
			{
				randomer = UnityEngine.Random.Range(50, 400);
				randomTim = 0f;
				int index;
				index = UnityEngine.Random.Range(0, flashes.Length);
				flashes[index].Play(flashesAnimName[index]);
			}
		}
		// Relax speed from light and candle: 5 in light with a candle, 3.5 in light alone, 1 with
		// only a candle, 0.5 with neither.
		if (!isChased)
		{
			if (detect.isInLight)
			{
				if (detect.hasCandle)
				{
					relaxspeed = 5f;
				}
				else
				{
					relaxspeed = 3.5f;
				}
			}
			else if (detect.hasCandle)
			{
				relaxspeed = 1f;
			}
			else
			{
				relaxspeed = 0.5f;
			}
		}
		if (isChased)
		{
			if (mentalHealth < 100f)
			{
				mentalHealth = mentalHealth + Time.deltaTime * 6f;
			}
			if (escapeAchiev == false)
			{
				escapeAchiev = true;
			}
		}
		// escapeAchiev stays true for the whole chase, so the enemy and relax branches are
		// skipped; when the chase ends, the achievement method is invoked by name once and the
		// flag is cleared.
		if (escapeAchiev)
		{
			if (isChased == false)
			{
				escapeAchiev = false;
				UnityRuntimeServices.Invoke(FPSControl.GetComponent("GetSteamAchiev1"), "GetAchievChase", new object[0] { }, typeof(MonoBehaviour));
			}
		}
		else if (enemyClose)
		{
			if (mentalHealth < 100f)
			{
				mentalHealth = mentalHealth + Time.deltaTime * enemytake;
			}
		}
		else
		{
			mentalHealth = mentalHealth - Time.deltaTime * relaxspeed;
		}
		if (mentalHealth < 0f)
		{
			mentalHealth = 0f;
		}
		// Heart sound starts above 30, breathing above 70 and blur above 60, each scaled by the
		// meter; e.g. 90 gives heart 0.2, breath 0.18 and blur 0.36.
		if (mentalHealth > 30f)
		{
			heart.volume = mentalHealth / 450f;
		}
		else
		{
			heart.volume = 0f;
		}
		if (mentalHealth > 70f)
		{
			breath.volume = mentalHealth / 500f;
		}
		else
		{
			breath.volume = 0f;
		}
		if (mentalHealth > 60f)
		{
			RuntimeServices.SetProperty(motionBlur, "enabled", true);
			RuntimeServices.SetProperty(motionBlur, "blurAmount", mentalHealth / 250f);
		}
		else
		{
			RuntimeServices.SetProperty(motionBlur, "enabled", false);
		}
		return;
	}

	public virtual void Main()
	{
		return;
	}
}
