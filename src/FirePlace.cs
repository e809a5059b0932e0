/*
 * Runs a campfire whose strength is the range of the Lighty light. While no log is feeding it,
 * Update burns that range down, and it caps the range at 20. From that one value Update sets the
 * trigger sphere radius, the crackle volume, the particle limits and the candle light, and decides
 * when the fire goes out. The player collects logs with GetLog, enters the trigger carrying one
 * and holds E to fill a progress bar; a full bar calls ThrowLog, and Update finishes the throw by
 * watching the hand animation. G throws a rock through Rock69 and ThrowRock, FireStart relights
 * the fire, and WindFire makes it die off faster.
 */
using System;
using Boo.Lang.Runtime;
using System.Collections;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class FirePlace : MonoBehaviour
{
	public ParticleSystem Fire;

	public ParticleSystem Glow;

	public ParticleSystem Smoke;

	public ParticleSystem Sparks;

	public Light Lighty;

	public Animation anim;

	/// <summary>
	/// Arms the extinguish block at the end of Update, which runs once when the range falls to 3 or
	/// below and clears this flag; only FireStart sets it again, after its 3 s delay.
	/// </summary>
	public bool bol = true;

	public AudioSource hiss;

	public AudioSource fajr;

	public GameObject[] Logs;

	public RawImage log;

	public bool haveLog;

	public RawImage noPlace;

	public Text noPlace1;

	public bool np;

	public float timer1;

	/// <summary>
	/// Index of the next entry of Logs that GetLog destroys; it only grows, so logs are removed in
	/// array order.
	/// </summary>
	public int numb;

	public Transform spawn1;

	public GameObject prefabb;

	public GameObject ROCKY;

	public GameObject clone;

	public GameObject clone2;

	public bool isin;

	public ParticleSystem Rain;

	public GameObject throwalog;

	public SwitchItems swith;

	public int item;

	public Animation handLog;

	public Animation handRock;

	public bool throwing;

	public GameObject Loggy;

	public GameObject Rocky;

	public bool throwing2;

	public bool throwing3;

	public bool canDoIt = true;

	/// <summary>
	/// Target range for a thrown log's boost, the range at throw time plus 10; Update caps it at 20
	/// before using it.
	/// </summary>
	public float currentAm;

	public bool addAmount;

	public GameObject Canvy;

	public bool go1;

	/// <summary>
	/// Hold-to-throw progress: E sets it to -0.3, so the bar stays hidden for the first 0.15 s, and
	/// at 2 per second it reaches 1 after 0.65 s of holding.
	/// </summary>
	public float nr1;

	public GameObject load1;

	public Animation candles;

	public MeshRenderer mask;

	public AudioSource[] WindWhoosh;

	public AudioSource CreepyPitch;

	public bool takeDownTheFire;

	public SphereCollider Sphere;

	public Light CandleLight;

	public bool startFire;

	public PlayerSitDown sitt;

	public Transform addF;

	public Transform dirr;

	public virtual void WindFire()
	{
		// Integer Random.Range excludes its upper bound, so the index is 0, 1 or 2 and WindWhoosh
		// needs at least three sources.
		int index = UnityEngine.Random.Range(0, 3);
		WindWhoosh[index].Play();
		CreepyPitch.Play();
		takeDownTheFire = true;
	}

	public virtual void Start()
	{
	}

	/// <summary>
	/// Empties the hold-to-throw bar and hides its mask, cancelling any hold in progress.
	/// </summary>
	public virtual void StopLoad()
	{
		load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0);
		mask.enabled = false;
		go1 = false;
	}

	public virtual void GetLog()
	{
		UnityEngine.Object.Destroy(Logs[numb]);
		numb++;
		// Picking up a log while already carrying one still destroys it from the world but changes
		// nothing else.
		if (haveLog) return;
		haveLog = true;
		log.enabled = true;
	}

	/// <summary>
	/// Called from Update when the hold bar fills; it hides the current item and locks item
	/// switching until Update sees the throw animation finish.
	/// </summary>
	public virtual void ThrowLog()
	{
		Loggy.SetActive(true);
		item = swith.currentItem;
		swith.DisableItem();
		swith.canInteract = false;
		swith.CanSwitch = false;
		swith.enabled = false;
		haveLog = false;
		throwing = true;
		log.enabled = false;
		// At range 3 or below the fire is out, so the log is spent without a boost; otherwise,
		// e.g. at range 8 the target becomes 18 and Update adds 2.5 per second, about 4 s.
		if (Lighty.range <= 3)
		{
			return;
		}
		anim.Play("FireBurst");
		Glow.Play();
		currentAm = Lighty.range + 10f;
		addAmount = true;
	}

	/// <summary>
	/// Started only by Rock69; throwing3 stays true for the whole run, which stops Rock69 from
	/// starting a second throw.
	/// </summary>
	public virtual IEnumerator ThrowRock()
	{
		item = swith.currentItem;
		swith.DisableItem();
		swith.rockAmount--;
		swith.CheckRock();
		swith.canInteract = false;
		swith.CanSwitch = false;
		swith.enabled = false;
		Rocky.SetActive(true);
		throwing3 = true;
		// The rock spawns 0.12 s into the throw, pushed toward dirr by a random integer factor of
		// 120 to 149 and spun by 225 around this object's up axis.
		yield return new WaitForSeconds(0.12f);
		clone2 = UnityEngine.Object.Instantiate(ROCKY, addF.transform.position, addF.transform.rotation);
		clone2.GetComponent<Rigidbody>().AddForce((dirr.transform.position - clone2.transform.position) * UnityEngine.Random.Range(120, 150));
		clone2.GetComponent<Rigidbody>().AddTorque(transform.up * 15 * 15);
		// After another 0.3 s the saved item is restored and switching is unlocked.
		yield return new WaitForSeconds(0.3f);
		throwing3 = false;
		swith.currentItem = item;
		swith.canInteract = true;
		swith.CanSwitch = true;
		swith.enabled = true;
		Rocky.SetActive(false);
		swith.EnableItem();
	}

	/// <summary>
	/// Relights the fire: startFire makes Update raise the range by 4 per second until it reaches
	/// 10, while smoke, sparks and the extinguish flag wait 3 s.
	/// </summary>
	public virtual IEnumerator FireStart()
	{
		Fire.maxParticles = 0;
		anim.Play("StartFire");
		hiss.Play();
		startFire = true;
		Fire.Play();
		Glow.Play();
		hiss.volume = 0.03f;
		fajr.volume = 0.7f;
		yield return new WaitForSeconds(3);
		Smoke.Play();
		Sparks.Play();
		bol = true;
	}

	/// <summary>
	/// Marks the player as at the fire only if they enter carrying a log and not sitting; entering
	/// empty-handed leaves isin as it was.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (!(other.tag == "Player"))
		{
			return;
		}
		if (sitt.isSitting)
		{
			return;
		}
		if (haveLog != true)
		{
			return;
		}
		isin = true;
	}

	/// <summary>
	/// The G key throws a rock only if no rock throw is running, item interaction is allowed, the
	/// player is not sitting and at least one rock is left.
	/// </summary>
	public virtual void Rock69()
	{
		if (throwing3)
		{
			return;
		}
		if (swith.canInteract != true)
		{
			return;
		}
		if (sitt.isSitting)
		{
			return;
		}
		if (swith.rockAmount <= 0)
		{
			return;
		}
		StartCoroutine(ThrowRock());
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (!(other.tag == "Player"))
		{
			return;
		}
		isin = false;
		Canvy.SetActive(true);
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.G))
		{
			Rock69();
		}
		// The trigger radius follows fire strength, e.g. range 20 gives about 5.71 and range 7
		// gives 2.
		Sphere.radius = Lighty.range / 3.5f;
		if (Sphere.radius < 0f)
		{
			Sphere.radius = 0f;
		}
		// Set by WindFire: after a gust the fire keeps losing 8 units of range per second on top
		// of the normal burn-down until it goes out.
		if (takeDownTheFire == true)
		{
			Lighty.range = Lighty.range - Time.deltaTime * 8f;
		}
		if (startFire == true)
		{
			if (Lighty.range < 10f)
			{
				Lighty.range = Lighty.range + Time.deltaTime * 4f;
			}
			else
			{
				startFire = false;
			}
		}
		if (go1 == true)
		{
			nr1 = nr1 + Time.deltaTime * 2f;
			// The bar shows once nr1 turns positive; reaching 1 throws the log and resets the bar,
			// so releasing E sooner, handled further down, cancels the throw.
			if (nr1 > 0f)
			{
				mask.enabled = true;
				load1.GetComponent<Renderer>().enabled = true;
				load1.GetComponent<Renderer>().material.SetFloat("_Progress", nr1);
			}
			if (nr1 >= 1f)
			{
				go1 = false;
				ThrowLog();
				nr1 = 0f;
				mask.enabled = false;
				load1.GetComponent<Renderer>().enabled = false;
				load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0);
			}
		}
		// Second throw phase: when the hand animation is 95% done, the log in hand is hidden and
		// the item saved by ThrowLog is restored.
		if (throwing2 == true)
		{
			if (handLog["throwlog"].normalizedTime > 0.95f)
			{
				Loggy.SetActive(false);
				throwing2 = false;
				swith.currentItem = item;
				swith.canInteract = true;
				swith.CanSwitch = true;
				swith.enabled = true;
				swith.EnableItem();
			}
		}
		// While a log's boost runs, the normal burn-down near the end of Update is paused.
		if (addAmount == true)
		{
			if (currentAm > 20f)
			{
				currentAm = 20;
			}
			if (Lighty.range < currentAm)
			{
				Lighty.range = Lighty.range + Time.deltaTime * 2.5f;
			}
			else
			{
				currentAm = 0f;
				addAmount = false;
			}
		}
		// First throw phase: at 40% of the hand animation the thrown log is spawned at spawn1 and
		// the second phase takes over.
		if (throwing == true)
		{
			if (handLog["throwlog"].normalizedTime > 0.4f)
			{
				throwing = false;
				throwing2 = true;
				clone = UnityEngine.Object.Instantiate(prefabb, spawn1.transform.position, spawn1.transform.rotation);
			}
		}
		// Candles brighten as the fire fades, at 1 unit per second: up to range 2 while the fire
		// is between 3 and 7, up to 5 below 3, otherwise dimming toward 0.
		if ((Lighty.range > 3f) && Lighty.range < 7f)
		{
			if (CandleLight.range < 2f)
			{
				CandleLight.range = CandleLight.range + Time.deltaTime;
			}
		}
		else if (Lighty.range < 3f)
		{
			if (CandleLight.range < 5f)
			{
				CandleLight.range = CandleLight.range + Time.deltaTime;
			}
		}
		else if (CandleLight.range > 0f)
		{
			CandleLight.range = CandleLight.range - Time.deltaTime;
		}
		// After this cap the frame only lowers the range, so it never stays above 20 into the next
		// frame.
		if (Lighty.range > 20f)
		{
			Lighty.range = 20;
		}
		// The throw prompt shows only when canDoIt is set, the player is not zooming, is inside
		// the trigger and carries a log; Canvy is hidden while the prompt shows.
		if (canDoIt == true)
		{
			if (swith.isZooming)
			{
				throwalog.SetActive(false);
			}
			else if (isin == true)
			{
				if (haveLog == true)
				{
					Canvy.SetActive(false);
					throwalog.SetActive(true);
					if (Input.GetKeyDown(KeyCode.E))
					{
						nr1 = -0.3f;
						go1 = true;
					}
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
					throwalog.SetActive(false);
					Canvy.SetActive(true);
				}
			}
			else
			{
				throwalog.SetActive(false);
			}
		}
		else
		{
			Canvy.SetActive(true);
			throwalog.SetActive(false);
		}
		// While np is set, the noPlace notice fades in, and after 2.5 s it fades out and np is
		// cleared.
		if (np == true)
		{
			timer1 = timer1 + Time.deltaTime;
			noPlace.enabled = true;
			noPlace1.enabled = true;
			noPlace.CrossFadeAlpha(1f, 0.4f, false);
			noPlace1.CrossFadeAlpha(1f, 0.4f, false);
			if (timer1 > 2.5f)
			{
				timer1 = 0f;
				np = false;
				noPlace.CrossFadeAlpha(0f, 0.4f, false);
				noPlace1.CrossFadeAlpha(0f, 0.4f, false);
			}
		}
		// Normal burn-down is 1/25 per second in dry weather and 1/8 in rain, so falling from 20
		// to 3 takes 425 s dry and 136 s in rain.
		if (addAmount == false)
		{
			if (Rain.isPlaying)
			{
				Lighty.range = Lighty.range - Time.deltaTime / 8f;
			}
			else
			{
				Lighty.range = Lighty.range - Time.deltaTime / 25f;
			}
		}
		// Range 20 gives volume 0.7, the level FireStart sets.
		fajr.volume = Lighty.range * 0.035f;
		// Particle limits step with the range; Mathf.Lerp clamps t to 1, so each call returns its
		// second value, e.g. range 9 gives Fire 4 and Glow 15.
		if (Lighty.range > 17f)
		{
			Fire.maxParticles = (int)Mathf.Lerp(500f, 500f, 2f);
			Glow.maxParticles = (int)Mathf.Lerp(1000, 1000, 2f);
		}
		else if (!(Lighty.range <= 3f))
		{
			if (Lighty.range <= 5f)
			{
				Fire.maxParticles = (int)Mathf.Lerp(1f, 1f, 2f);
				Glow.maxParticles = 0;
			}
			else if (Lighty.range <= 7f)
			{
				Fire.maxParticles = (int)Mathf.Lerp(1f, 2f, 2f);
				Glow.maxParticles = 0;
			}
			else if (Lighty.range <= 10f)
			{
				Fire.maxParticles = (int)Mathf.Lerp(3f, 4f, 2f);
				Glow.maxParticles = (int)Mathf.Lerp(15, 15, 2f);
			}
			else if (Lighty.range <= 15f)
			{
				Fire.maxParticles = (int)Mathf.Lerp(5f, 6f, 2f);
				Glow.maxParticles = (int)Mathf.Lerp(25, 25, 2f);
			}
			else if (Lighty.range <= 17f)
			{
				Fire.maxParticles = (int)Mathf.Lerp(245f, 250f, 2f);
				Glow.maxParticles = (int)Mathf.Lerp(500, 500, 2f);
			}
		}
		else
		{
			// Puts the fire out once: effects and sounds stop, the range is forced to 0, and the
			// extra drain from WindFire ends.
			if (bol == true)
			{
				Fire.maxParticles = 0;
				Glow.Stop();
				Fire.Stop();
				Smoke.Stop();
				Sparks.Stop();
				Lighty.range = 0f;
				anim.Play("StopFire");
				hiss.Stop();
				hiss.volume = 0f;
				fajr.volume = 0f;
				bol = false;
				takeDownTheFire = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
