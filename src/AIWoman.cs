/*
 * Drives a patrolling enemy through string-named states on a Unity NavMeshAgent. ChangeState is
 * the coroutine that enters a state by setting animation, speed and flags. Update then turns those
 * flags, every frame, into movement, arrival checks, vision, Health proximity effects, music and
 * footstep sounds. Trigger callbacks and Stepped push the enemy into Explore, Chase or AttackDoor
 * from sounds, doors and player steps, and FixedUpdate picks the next unvisited checkpoint
 * whenever lookfor is set. A round visits two to eight checkpoints, then walks to a leave
 * location, and ends by deactivating ME once the player is far away and the chase music has faded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class AIWoman : MonoBehaviour
{
	public Transform player;
	public Transform Rayc;
	public LayerMask myLayerMask;
	public DetectLight detectlight;
	/// <summary>
	/// Detection distance, recomputed at the end of each Update from flashlight, lighting and
	/// crouching as 12, 30, 45 or 75 units; actualRange is derived from it.
	/// </summary>
	public float range;
	public Crouching crouch;
	public AudioSource footsteps;
	/// <summary>
	/// Every entry is crossfaded together, but footstep and door-hit timing read only
	/// Animations[0].
	/// </summary>
	public Animation[] Animations;
	/// <summary>
	/// State name compared by string in ChangeState and Update; the values used are Idle, Explore,
	/// Chase, Spot, Looking, AttackDoor and Hurt, and a mistyped literal matches no branch.
	/// </summary>
	public string currentState;
	public Transform[] allCheckpoints;
	/// <summary>
	/// Name of the last checkpoint picked, compared by name so the same place is not picked twice
	/// in a row.
	/// </summary>
	public string currentPoint;
	private bool rerollPoint;
	private bool restartState;
	public UnityEngine.AI.NavMeshAgent NavMesh;
	/// <summary>
	/// While true, Update checks for arrival at the NavMesh destination and enters Idle on arrival.
	/// </summary>
	public bool reaching;
	/// <summary>
	/// While true, Update re-aims the agent at the player every frame at run speed.
	/// </summary>
	public bool chasing;
	public int randomPoint;
	public bool canSeeYou;
	/// <summary>
	/// Seconds the player may stay out of sight before the chase turns into Looking; it refills
	/// toward 3 while the player is seen.
	/// </summary>
	public float LoseTimer;
	public Door door;
	/// <summary>
	/// Set after the Spot scream; while true, seeing the player starts a chase at once without
	/// another scream, until timerchase runs out.
	/// </summary>
	public bool canChase;
	/// <summary>
	/// Held at 15 while chasing and counted down otherwise; when it drops below zero, canChase is
	/// cleared and the next sighting screams again.
	/// </summary>
	public float timerchase;
	/// <summary>
	/// Latched when Spot starts so the scream is not restarted each frame while the player stays
	/// visible; cleared when the vision ray misses.
	/// </summary>
	public bool canChase2;
	public bool attackingDoor;
	public Transform insideHouse;
	/// <summary>
	/// Score computed by Stepped from distance; lower scores get the stronger reaction.
	/// </summary>
	public float hearMeter;
	public bool addonce;
	/// <summary>
	/// Distance to the player, measured near the end of Update, so checks earlier in Update see the
	/// previous frame's value.
	/// </summary>
	public float distFloat;
	/// <summary>
	/// Allows one DoorHitB per scratch animation cycle; cleared when the cycle rewinds.
	/// </summary>
	public bool DoorGotHit;
	public AudioClip[] FootstepsRoad;
	public AudioClip[] FootstepsWood;
	public AudioClip[] FootstepsWood2;
	public AudioClip[] FootstepsGrass;
	public AudioClip[] FootstepsGrassRun;
	public AudioClip[] FootstepsMat;
	public AudioClip[] FootstepsRock;
	/// <summary>
	/// Surface flags set by OnTriggerStay, where each tag clears the other five; they pick the
	/// footstep clip set, and with none set no steps play.
	/// </summary>
	public bool Grass;
	public bool Road;
	public bool Wood;
	public bool Mat;
	public bool Rock;
	public bool Wood2;
	/// <summary>
	/// Mark that the first and second footstep of the current walk or run cycle have played; both
	/// reset when the clip wraps.
	/// </summary>
	public bool stepOne;
	public bool stepTwo;
	public AudioSource Footsteps;
	public AudioSource BassRumble;
	public bool canInhale;
	public AudioClip[] Inhale;
	public AudioSource InhaleS;
	public float timerInhale;
	public AudioSource DemonScream;
	/// <summary>
	/// Last remaining distance read from the agent, compared against infinity so arrival checks are
	/// skipped while the agent reports no known distance.
	/// </summary>
	public float distB;
	/// <summary>
	/// Visited marks indexed by randomPoint, like allCheckpoints, so it needs at least as many
	/// entries; cleared when a round ends.
	/// </summary>
	public bool[] Visited;
	public int currentNr;
	public int randomr;
	public bool lookfor;
	public Transform[] LeaveLoc;
	/// <summary>
	/// Arrivals this round; once the count reaches nrToVisit (2 to 8, rolled in OnEnable), Idle
	/// heads for a leave location instead of another checkpoint.
	/// </summary>
	public int nrVisited;
	public int nrToVisit;
	public int RandomLeave;
	public SwitchItems switch1;
	public RayCast raycast;
	/// <summary>
	/// Length of the vision ray: range, or range / 1.5 when the player sits or Cross is active, so
	/// 30 becomes 20.
	/// </summary>
	public float actualRange;
	public GameObject Cross;
	public AudioSource chase;
	public Health Healt;
	public Transform footOne;
	public Transform footTwo;
	public GameObject sandPrefab;
	public bool killed;
	public KillScript Kill;
	public Closet closet;
	/// <summary>
	/// Arrival tolerance for the reaching check: 2 units while the player is in the closet,
	/// otherwise 0.
	/// </summary>
	public float rem;
	public Drawer Toilet;
	public PlayerSitDown sitDown;
	public bool alive;
	public Light flash;
	/// <summary>
	/// Set five seconds after a leave location is chosen; Update then deactivates ME once the
	/// conditions at its top hold.
	/// </summary>
	public bool isLeaving;
	public GameObject ME;
	public MonstersAppear ass1;
	public Door doorC;

	/// <summary>
	/// alive starts true; when it is false, the chasing branch in Update walks away instead of
	/// running at the player.
	/// </summary>
	public AIWoman() => this.alive = true;

	/// <summary>
	/// The int Random.Range excludes the upper bound, so any index of LeaveLoc can come up; with an
	/// empty array it returns 0 and the index lookup throws.
	/// </summary>
	public virtual void PickRandomLeave()
	{
		this.RandomLeave = UnityEngine.Random.Range(0, (this.LeaveLoc).Length);
		this.NavMesh.destination = this.LeaveLoc[this.RandomLeave].position;
	}

	/// <summary>
	/// Stun reaction that stops the agent, plays Hit1 on every Animation and re-enters Chase 0.8
	/// seconds later. ChangeState has no Hurt branch, so the first call only clears Healt.isChased.
	/// </summary>
	public virtual IEnumerator Hit()
	{
		this.currentState = "Hurt";
		this.StartCoroutine(this.ChangeState());
		this.NavMesh.speed = 0f;
		int i = 0;
		Animation[] anims = this.Animations;
		int count = anims.Length;
		while (i < count)
		{
			anims[i].CrossFade("Hit1", 0.3f);
			i++;
		}
		yield return new WaitForSeconds(0.8f);
		// The Chase branch sets chasing, and Update then restores run speed and aims at the
		// player.
		this.currentState = "Chase";
		this.StartCoroutine(this.ChangeState());
	}

	/// <summary>
	/// Scores a player step from distance after a 0.1 second delay and picks a reaction; nothing
	/// happens while already chasing.
	/// </summary>
	public virtual IEnumerator Stepped()
	{
		this.hearMeter = 0f;
		yield return new WaitForSeconds(0.1f);
		if (!this.crouch.isCrouched)
		{
			// Standing steps score distFloat times 0.6 and crouched steps times 1.25, so crouching
			// raises the score and weakens the reaction: at 10 units, 6 standing against 12.5
			// crouched.
			this.hearMeter = this.hearMeter + this.distFloat * 0.6f;
		}
		else
		{
			this.hearMeter = this.hearMeter + this.distFloat * 1.25f;
		}
		if (!this.chasing)
		{
			// Below 5 the enemy chases outright, for example a standing step at 8 units scores
			// 4.8; a score of 26 or more gets no reaction.
			if (!(this.hearMeter >= 5))
			{
				this.currentState = "Chase";
				this.StartCoroutine(this.ChangeState());
			}
			else if (!(this.hearMeter >= 10))
			{
				int chance = 0;
				if (this.Cross.active)
				{
					// Range(1, 9) yields 1 to 8, so chance > 4 passes 4 times in 8 with Cross
					// active; without it, 1 to 12 passes 8 times in 12.
					chance = UnityEngine.Random.Range(1, 9);
				}
				else
				{
					chance = UnityEngine.Random.Range(1, 13);
				}
				if (chance > 4)
				{
					this.currentState = "Explore";
					this.NavMesh.destination = this.player.position;
					this.StartCoroutine(this.ChangeState());
				}
			}
			else if (!(this.hearMeter >= 15))
			{
				int chance = 0;
				if (this.Cross.active)
				{
					// Here 1 to 9 passes 2 times in 9 with Cross active, and 1 to 10 passes 3
					// times in 10 without.
					chance = UnityEngine.Random.Range(1, 10);
				}
				else
				{
					chance = UnityEngine.Random.Range(1, 11);
				}
				if (chance > 7)
				{
					this.currentState = "Explore";
					this.NavMesh.destination = this.player.position;
					this.StartCoroutine(this.ChangeState());
				}
			}
			else if (!(this.hearMeter >= 26))
			{
				// The int overload yields 1 to 10, so only a 10 passes: one chance in ten, whether
				// Cross is active or not.
				float chance = UnityEngine.Random.Range(1, 11);
				if (!(chance <= 9))
				{
					this.currentState = "Explore";
					this.NavMesh.destination = this.player.position;
					this.StartCoroutine(this.ChangeState());
				}
			}
		}
	}

	/// <summary>
	/// Runs on each activation. It resets the last point name, rolls 2 to 8 checkpoints to visit
	/// and 8 to 27 seconds until the next inhale, and re-enters whatever currentState holds.
	/// </summary>
	public virtual void OnEnable()
	{
		// After this reset, the first pick rerolls only for a checkpoint named exactly GameObject.
		this.currentPoint = "GameObject";
		this.nrToVisit = UnityEngine.Random.Range(2, 9);
		this.timerInhale = UnityEngine.Random.Range(8, 28);
		this.StartCoroutine(this.ChangeState());
	}

	/// <summary>
	/// A SoundR trigger sends an enemy that is not chasing walking to the sound's position.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "SoundR" && !this.chasing)
		{
			this.currentState = "Explore";
			this.NavMesh.destination = other.transform.position;
			this.StartCoroutine(this.ChangeState());
		}
	}

	/// <summary>
	/// Runs every physics step while overlapping, so the door, state and surface actions repeat for
	/// as long as the contact lasts.
	/// </summary>
	public virtual void OnTriggerStay(Collider other)
	{
		// The DoorB door is only unlocked during a chase.
		if (other.tag == "DoorB" && this.currentState == "Chase" && !this.Toilet.isOpen)
		{
			this.Toilet.Unlock();
		}
		if (other.tag == "DoorC" && !this.doorC.isOpen)
		{
			this.doorC.BreakDown();
		}
		// While the enemy touches the DoorCollider and the door is closed, AttackDoor and a fresh
		// ChangeState start each step; once the door is open, attackingDoor is cleared and Update
		// stops scratching.
		if (other.tag == "DoorCollider")
		{
			if (!this.door.isOpen)
			{
				this.currentState = "AttackDoor";
				this.StartCoroutine(this.ChangeState());
			}
			else
			{
				this.attackingDoor = false;
			}
		}
		// The last surface tag touched picks the footstep set.
		if (other.transform.tag == "Grass")
		{
			this.Grass = true;
			this.Road = false;
			this.Wood = false;
			this.Mat = false;
			this.Rock = false;
			this.Wood2 = false;
		}
		if (other.transform.tag == "Road")
		{
			this.Grass = false;
			this.Road = true;
			this.Wood = false;
			this.Mat = false;
			this.Rock = false;
			this.Wood2 = false;
		}
		if (other.transform.tag == "Wood")
		{
			this.Grass = false;
			this.Road = false;
			this.Wood = true;
			this.Mat = false;
			this.Rock = false;
			this.Wood2 = false;
		}
		if (other.transform.tag == "Mat")
		{
			this.Grass = false;
			this.Road = false;
			this.Wood = false;
			this.Mat = true;
			this.Rock = false;
			this.Wood2 = false;
		}
		if (other.transform.tag == "Rock")
		{
			this.Grass = false;
			this.Road = false;
			this.Wood = false;
			this.Mat = false;
			this.Rock = true;
			this.Wood2 = false;
		}
		if (other.transform.tag == "Wood2")
		{
			this.Grass = false;
			this.Road = false;
			this.Wood = false;
			this.Mat = false;
			this.Rock = false;
			this.Wood2 = true;
		}
	}

	/// <summary>
	/// Tries the checkpoint at randomPoint; on success it stores the name and sets the NavMesh
	/// destination, otherwise it flags a reroll.
	/// </summary>
	public virtual void PickRandomPoint()
	{
		// Stops FixedUpdate from rolling further; a reroll sets lookfor again in Update.
		this.lookfor = false;
		// Any two checkpoints whose names contain "Campfire" count as the same place. Picking one
		// while standing at another sets rerollPoint, which restarts the search on the next Update.
		if (this.currentPoint.Contains("Campfire") && (this.allCheckpoints[this.randomPoint].name).Contains("Campfire"))
		{
			this.rerollPoint = true;
		}
		else if (this.currentPoint == this.allCheckpoints[this.randomPoint].name)
		{
			this.rerollPoint = true;
		}
		else
		{
			this.currentPoint = this.allCheckpoints[this.randomPoint].name;
			this.NavMesh.destination = this.allCheckpoints[this.randomPoint].position;
		}
	}

	/// <summary>
	/// Enters currentState by setting crossfades, speed and flags, and for some states waits and
	/// then moves on to the next state. It clears Healt.isChased first; Update sets it again each
	/// frame while chasing. Nothing stops a ChangeState already running, so an earlier call still
	/// finishes its waits and applies its later steps.
	/// </summary>
	public virtual IEnumerator ChangeState()
	{
		this.Healt.isChased = false;
		if (this.currentState == "Idle")
		{
			// Int overload: 2 to 7 seconds of idling.
			float randomWait = UnityEngine.Random.Range(2, 8);
			int i = 0;
			Animation[] anims = this.Animations;
			int count = anims.Length;
			while (i < count)
			{
				anims[i].CrossFade("IdleFemale", 1f);
				i++;
			}
			yield return new WaitForSeconds(0.2f);
			// Speed is zeroed after the fade has had 0.2 seconds; Update also holds speed at 0
			// while Idle.
			this.NavMesh.speed = 0f;
			if (this.nrVisited < this.nrToVisit)
			{
				// FixedUpdate now rolls for an unvisited checkpoint and sets the destination while
				// the enemy waits.
				this.lookfor = true;
				yield return new WaitForSeconds(randomWait);
				this.reaching = true;
				this.currentState = "Explore";
				// restartState makes Update start ChangeState again next frame, which runs the
				// Explore branch and sets walk speed.
				this.restartState = true;
			}
			else
			{
				// With enough points visited, the next walk targets a random leave location
				// instead.
				this.PickRandomLeave();
				yield return new WaitForSeconds(randomWait);
				this.reaching = true;
				this.currentState = "Explore";
				this.restartState = true;
				// isLeaving is set only five seconds into the walk, so the leaving check in Update
				// starts after that.
				yield return new WaitForSeconds(5);
				this.isLeaving = true;
			}
		}
		else if (this.currentState == "Explore")
		{
			int i = 0;
			Animation[] anims = this.Animations;
			int count = anims.Length;
			while (i < count)
			{
				anims[i].CrossFade("WalkFemale", 1f);
				i++;
			}
			yield return new WaitForSeconds(0.3f);
			// Walk speed 1.1 applies after the walk crossfade has had 0.3 seconds.
			this.NavMesh.speed = 1.1f;
		}
		else if (this.currentState == "Chase")
		{
			// Only sets the lose delay and chasing; the pursuit itself runs in Update. With Cross
			// active, the player escapes after 2 seconds out of sight instead of 3.
			if (this.Cross.active)
			{
				this.LoseTimer = 2;
			}
			else
			{
				this.LoseTimer = 3;
			}
			this.reaching = false;
			this.chasing = true;
		}
		else if (this.currentState == "Spot")
		{
			// Scream: the enemy stands still for 1.75 seconds, then sets canChase and chasing, so
			// Update takes over the pursuit without another ChangeState call.
			int i = 0;
			Animation[] anims = this.Animations;
			int count = anims.Length;
			while (i < count)
			{
				anims[i].CrossFade("ScreamFemale", 0.5f);
				i++;
			}
			this.reaching = false;
			this.chasing = false;
			this.NavMesh.speed = 0f;
			yield return new WaitForSeconds(1.75f);
			this.canChase = true;
			this.currentState = "Chase";
			this.chasing = true;
		}
		else if (this.currentState == "Looking")
		{
			// Looking keeps the destination last set during the chase, so the enemy walks to where
			// it last aimed and goes Idle on arrival.
			this.reaching = true;
			int i = 0;
			Animation[] anims = this.Animations;
			int count = anims.Length;
			while (i < count)
			{
				anims[i].CrossFade("WalkFemale", 1f);
				i++;
			}
			yield return new WaitForSeconds(0.2f);
			this.NavMesh.speed = 1.1f;
		}
		else if (this.currentState == "AttackDoor")
		{
			// Stops before scratching; Update plays the scratch and hits the door while
			// attackingDoor is true.
			this.NavMesh.speed = 0f;
			yield return new WaitForSeconds(0.3f);
			this.attackingDoor = true;
			int i = 0;
			Animation[] anims = this.Animations;
			int count = anims.Length;
			while (i < count)
			{
				anims[i].CrossFade("ScratchFemale", 0.2f);
				i++;
			}
		}
	}

	/// <summary>
	/// While lookfor is set, rolls one random checkpoint index per physics step until it lands on
	/// one not marked in Visited, then hands it to PickRandomPoint. While every Visited entry is
	/// true, it keeps rolling without picking.
	/// </summary>
	public virtual void FixedUpdate()
	{
		if (this.lookfor)
		{
			if (this.Visited[this.randomPoint])
			{
				this.randomPoint = UnityEngine.Random.Range(0, (this.allCheckpoints).Length);
			}
			else if (!this.Visited[this.randomPoint])
			{
				this.lookfor = false;
				this.PickRandomPoint();
			}
		}
	}

	/// <summary>
	/// Per-frame driver. The order is: leaving and kill checks, then audio and Health effects from
	/// last frame's distance, then footsteps and the door attack. Chase and arrival handling and
	/// the deferred flags follow, and last come the new distance, range and vision test that the
	/// next frame reads.
	/// </summary>
	public virtual void Update()
	{
		// Ends a round when the enemy is leaving, has a known remaining distance of at most 4, the
		// player is over 50 units away and chase music is at or below 0.01. The visits are cleared
		// so the next round starts fresh.
		if (this.isLeaving && !RuntimeServices.EqualityOperator(this.distB, UnityRuntimeServices.GetProperty(typeof(Mathf), "Infinity")) && !(this.NavMesh.remainingDistance > 4) && !(this.distFloat <= 50) && !(this.chase.volume > 0.01f))
		{
			this.isLeaving = false;
			this.nrVisited = 0;
			int i = 0;
			bool[] visited = this.Visited;
			int count = visited.Length;
			while (i < count)
			{
				visited[i] = false;
				i++;
			}
			this.ass1.ghostOut = false;
			this.StartCoroutine(this.ChangeState());
			this.ME.SetActive(false);
		}
		if (this.closet.inCloset)
		{
			this.rem = 2;
		}
		else
		{
			this.rem = 0;
		}
		// The kill happens within 2 units while the player is seen, only once, and then disables
		// this GameObject so Update stops.
		if (!(this.distFloat >= 2) && this.canSeeYou && !this.killed && this.alive)
		{
			this.NavMesh.speed = 0f;
			this.Kill.KillMe();
			this.killed = true;
			this.gameObject.SetActive(false);
		}
		// Holds the enemy still for the whole scream.
		if (this.currentState == "Spot")
		{
			this.NavMesh.speed = 0f;
		}
		if (!this.killed)
		{
			if (this.currentState == "Chase")
			{
				// Chase music starts if silent and rises by deltaTime / 3, about 1.2 seconds from
				// 0 to 0.4; outside Chase it falls by deltaTime / 20, 8 seconds from 0.4 to 0.
				if (!this.chase.isPlaying)
				{
					this.chase.Play();
				}
				if (!(this.chase.volume >= 0.4f))
				{
					this.chase.volume = this.chase.volume + Time.deltaTime / 3;
				}
			}
			else if (!(this.chase.volume <= 0))
			{
				this.chase.volume = this.chase.volume - Time.deltaTime / 20;
			}
			// Uses the range computed at the end of the previous Update.
			if (this.sitDown.isSitting)
			{
				this.actualRange = this.range / 1.5f;
			}
			else if (this.Cross.active)
			{
				this.actualRange = this.range / 1.5f;
			}
			else
			{
				this.actualRange = this.range;
			}
			// Within 7 units Health gets enemytake 4, within 18 it gets 2, and farther it gets 0.
			// A noise flagged by raycast within 7 units is consumed and sends the enemy walking to
			// the player.
			if (!(this.distFloat >= 7))
			{
				this.Healt.enemyClose = true;
				this.Healt.enemytake = 4;
				if (this.raycast.makesNoise)
				{
					this.raycast.makesNoise = false;
					this.currentState = "Explore";
					this.NavMesh.destination = this.player.position;
					this.StartCoroutine(this.ChangeState());
				}
			}
			else if (!(this.distFloat >= 18))
			{
				this.Healt.enemyClose = true;
				this.Healt.enemytake = 2;
			}
			else
			{
				this.Healt.enemyClose = false;
				this.Healt.enemytake = 0;
			}
			// Bass rumble eases toward a volume per distance band at 0.1 per second: 0 beyond 30
			// units (twice as fast while above 0.1), 0.1 between 20 and 30, 0.25 between 15 and
			// 20, and 0.4 under 15. At exactly 15, 20 or 30, no band matches and the volume holds.
			if (!(this.distFloat <= 30))
			{
				if (!(this.BassRumble.volume <= 0))
				{
					this.BassRumble.volume = this.BassRumble.volume - Time.deltaTime / 10;
				}
				if (!(this.BassRumble.volume <= 0.1f))
				{
					this.BassRumble.volume = this.BassRumble.volume - Time.deltaTime / 10;
				}
			}
			else if (!(this.distFloat <= 20) && !(this.distFloat >= 30))
			{
				if (!(this.BassRumble.volume >= 0.1f))
				{
					this.BassRumble.volume = this.BassRumble.volume + Time.deltaTime / 10;
				}
				if (!(this.BassRumble.volume <= 0.1f))
				{
					this.BassRumble.volume = this.BassRumble.volume - Time.deltaTime / 10;
				}
			}
			else if (!(this.distFloat <= 15) && !(this.distFloat >= 20))
			{
				if (!(this.BassRumble.volume >= 0.25f))
				{
					this.BassRumble.volume = this.BassRumble.volume + Time.deltaTime / 10;
				}
				if (!(this.BassRumble.volume <= 0.25f))
				{
					this.BassRumble.volume = this.BassRumble.volume - Time.deltaTime / 10;
				}
			}
			else if (!(this.distFloat >= 15))
			{
				if (!(this.BassRumble.volume >= 0.4f))
				{
					this.BassRumble.volume = this.BassRumble.volume + Time.deltaTime / 10;
				}
				if (!(this.BassRumble.volume <= 0.4f))
				{
					this.BassRumble.volume = this.BassRumble.volume - Time.deltaTime / 10;
				}
			}
			// The condition holds in every state but Chase, so inhale clips play at random 8 to 27
			// second intervals.
			if (this.currentState == "Spot" || this.currentState != "Chase")
			{
				if (this.canInhale)
				{
					this.canInhale = false;
					int clipIndex = UnityEngine.Random.Range(0, (this.Inhale).Length);
					this.InhaleS.clip = this.Inhale[clipIndex];
					this.InhaleS.Play();
					this.timerInhale = UnityEngine.Random.Range(8, 28);
				}
				if (!this.canInhale)
				{
					this.timerInhale -= Time.deltaTime;
					if (!(this.timerInhale >= 0))
					{
						this.canInhale = true;
					}
				}
			}
			// Walk footsteps fire at normalized time 0.3 and 0.8, each spawning sandPrefab at its
			// foot and playing a random clip for the surface. At 1 or more, every Animation's clip
			// is rewound to 0 and both step marks are cleared for the next cycle.
			if (this.currentState == "Explore" || this.currentState == "Looking")
			{
				int i = 0;
				Animation[] anims = this.Animations;
				int count = anims.Length;
				while (i < count)
				{
					anims[i].CrossFade("WalkFemale", 1f);
					i++;
				}
				// Grass and Road share the FootstepsGrass clips, and Wood and Wood2 share
				// FootstepsWood.
				bool softGround = this.Grass;
				if (!softGround)
				{
					softGround = this.Road;
				}
				if (softGround)
				{
					if (!(this.Animations[0]["WalkFemale"].normalizedTime < 0.3f) && !this.stepOne)
					{
						int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsGrass).Length);
						this.stepOne = true;
						UnityEngine.Object.Instantiate(this.sandPrefab, this.footOne.transform.position, this.footOne.transform.rotation);
						this.Footsteps.clip = this.FootstepsGrass[clipIndex];
						this.Footsteps.Play();
					}
					if (!(this.Animations[0]["WalkFemale"].normalizedTime < 0.8f) && !this.stepTwo)
					{
						int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsGrass).Length);
						this.stepTwo = true;
						UnityEngine.Object.Instantiate(this.sandPrefab, this.footTwo.transform.position, this.footTwo.transform.rotation);
						this.Footsteps.clip = this.FootstepsGrass[clipIndex];
						this.Footsteps.Play();
					}
					if (!(this.Animations[0]["WalkFemale"].normalizedTime < 1f))
					{
						int k = 0;
						Animation[] resetAnims = this.Animations;
						int resetCount = resetAnims.Length;
						while (k < resetCount)
						{
							resetAnims[k]["WalkFemale"].normalizedTime = 0f;
							k++;
						}
						this.stepOne = false;
						this.stepTwo = false;
					}
				}
				else
				{
					bool woodGround = this.Wood;
					if (!woodGround)
					{
						woodGround = this.Wood2;
					}
					if (woodGround)
					{
						if (!(this.Animations[0]["WalkFemale"].normalizedTime < 0.3f) && !this.stepOne)
						{
							int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsWood).Length);
							this.stepOne = true;
							UnityEngine.Object.Instantiate(this.sandPrefab, this.footOne.transform.position, this.footOne.transform.rotation);
							this.Footsteps.clip = this.FootstepsWood[clipIndex];
							this.Footsteps.Play();
						}
						if (!(this.Animations[0]["WalkFemale"].normalizedTime < 0.8f) && !this.stepTwo)
						{
							int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsWood).Length);
							this.stepTwo = true;
							UnityEngine.Object.Instantiate(this.sandPrefab, this.footTwo.transform.position, this.footTwo.transform.rotation);
							this.Footsteps.clip = this.FootstepsWood[clipIndex];
							this.Footsteps.Play();
						}
						if (!(this.Animations[0]["WalkFemale"].normalizedTime < 1f))
						{
							int k = 0;
							Animation[] resetAnims = this.Animations;
							int resetCount = resetAnims.Length;
							while (k < resetCount)
							{
								resetAnims[k]["WalkFemale"].normalizedTime = 0f;
								k++;
							}
							this.stepOne = false;
							this.stepTwo = false;
						}
					}
					else if (this.Mat)
					{
						if (!(this.Animations[0]["WalkFemale"].normalizedTime < 0.3f) && !this.stepOne)
						{
							int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsMat).Length);
							this.stepOne = true;
							UnityEngine.Object.Instantiate(this.sandPrefab, this.footOne.transform.position, this.footOne.transform.rotation);
							this.Footsteps.clip = this.FootstepsMat[clipIndex];
							this.Footsteps.Play();
						}
						if (!(this.Animations[0]["WalkFemale"].normalizedTime < 0.8f) && !this.stepTwo)
						{
							int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsMat).Length);
							this.stepTwo = true;
							UnityEngine.Object.Instantiate(this.sandPrefab, this.footTwo.transform.position, this.footTwo.transform.rotation);
							this.Footsteps.clip = this.FootstepsMat[clipIndex];
							this.Footsteps.Play();
						}
						if (!(this.Animations[0]["WalkFemale"].normalizedTime < 1f))
						{
							int k = 0;
							Animation[] resetAnims = this.Animations;
							int resetCount = resetAnims.Length;
							while (k < resetCount)
							{
								resetAnims[k]["WalkFemale"].normalizedTime = 0f;
								k++;
							}
							this.stepOne = false;
							this.stepTwo = false;
						}
					}
					else if (this.Rock)
					{
						if (!(this.Animations[0]["WalkFemale"].normalizedTime < 0.3f) && !this.stepOne)
						{
							int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsRock).Length);
							this.stepOne = true;
							UnityEngine.Object.Instantiate(this.sandPrefab, this.footOne.transform.position, this.footOne.transform.rotation);
							this.Footsteps.clip = this.FootstepsRock[clipIndex];
							this.Footsteps.Play();
						}
						if (!(this.Animations[0]["WalkFemale"].normalizedTime < 0.8f) && !this.stepTwo)
						{
							int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsRock).Length);
							this.stepTwo = true;
							UnityEngine.Object.Instantiate(this.sandPrefab, this.footTwo.transform.position, this.footTwo.transform.rotation);
							this.Footsteps.clip = this.FootstepsRock[clipIndex];
							this.Footsteps.Play();
						}
						if (!(this.Animations[0]["WalkFemale"].normalizedTime < 1f))
						{
							int k = 0;
							Animation[] resetAnims = this.Animations;
							int resetCount = resetAnims.Length;
							while (k < resetCount)
							{
								resetAnims[k]["WalkFemale"].normalizedTime = 0f;
								k++;
							}
							this.stepOne = false;
							this.stepTwo = false;
						}
					}
				}
			}
			else if (this.currentState == "Chase" || this.chasing)
			{
				bool softGroundRun = this.Grass;
				if (!softGroundRun)
				{
					softGroundRun = this.Road;
				}
				if (softGroundRun)
				{
					if (!(this.Animations[0]["RunFemale"].normalizedTime < 0.46f) && !this.stepOne)
					{
						int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsGrassRun).Length);
						this.stepOne = true;
						UnityEngine.Object.Instantiate(this.sandPrefab, this.footOne.transform.position, this.footOne.transform.rotation);
						this.Footsteps.clip = this.FootstepsGrassRun[clipIndex];
						this.Footsteps.Play();
					}
					if (!(this.Animations[0]["RunFemale"].normalizedTime < 0.95f) && !this.stepTwo)
					{
						int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsGrassRun).Length);
						this.stepTwo = true;
						UnityEngine.Object.Instantiate(this.sandPrefab, this.footTwo.transform.position, this.footTwo.transform.rotation);
						this.Footsteps.clip = this.FootstepsGrassRun[clipIndex];
						this.Footsteps.Play();
					}
					if (!(this.Animations[0]["RunFemale"].normalizedTime < 1f))
					{
						int k = 0;
						Animation[] resetAnims = this.Animations;
						int resetCount = resetAnims.Length;
						while (k < resetCount)
						{
							resetAnims[k]["RunFemale"].normalizedTime = 0f;
							k++;
						}
						this.stepOne = false;
						this.stepTwo = false;
					}
				}
				else
				{
					bool woodGroundRun = this.Wood;
					if (!woodGroundRun)
					{
						woodGroundRun = this.Wood2;
					}
					if (woodGroundRun)
					{
						if (!(this.Animations[0]["RunFemale"].normalizedTime < 0.46f) && !this.stepOne)
						{
							int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsWood).Length);
							this.stepOne = true;
							UnityEngine.Object.Instantiate(this.sandPrefab, this.footOne.transform.position, this.footOne.transform.rotation);
							this.Footsteps.clip = this.FootstepsWood[clipIndex];
							this.Footsteps.Play();
						}
						if (!(this.Animations[0]["RunFemale"].normalizedTime < 0.96f) && !this.stepTwo)
						{
							int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsWood).Length);
							this.stepTwo = true;
							UnityEngine.Object.Instantiate(this.sandPrefab, this.footTwo.transform.position, this.footTwo.transform.rotation);
							this.Footsteps.clip = this.FootstepsWood[clipIndex];
							this.Footsteps.Play();
						}
						if (!(this.Animations[0]["RunFemale"].normalizedTime < 1f))
						{
							int k = 0;
							Animation[] resetAnims = this.Animations;
							int resetCount = resetAnims.Length;
							while (k < resetCount)
							{
								resetAnims[k]["RunFemale"].normalizedTime = 0f;
								k++;
							}
							this.stepOne = false;
							this.stepTwo = false;
						}
					}
					else if (this.Mat)
					{
						if (!(this.Animations[0]["RunFemale"].normalizedTime < 0.46f) && !this.stepOne)
						{
							int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsMat).Length);
							this.stepOne = true;
							UnityEngine.Object.Instantiate(this.sandPrefab, this.footOne.transform.position, this.footOne.transform.rotation);
							this.Footsteps.clip = this.FootstepsMat[clipIndex];
							this.Footsteps.Play();
						}
						if (!(this.Animations[0]["RunFemale"].normalizedTime < 0.96f) && !this.stepTwo)
						{
							int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsMat).Length);
							this.stepTwo = true;
							UnityEngine.Object.Instantiate(this.sandPrefab, this.footTwo.transform.position, this.footTwo.transform.rotation);
							this.Footsteps.clip = this.FootstepsMat[clipIndex];
							this.Footsteps.Play();
						}
						if (!(this.Animations[0]["RunFemale"].normalizedTime < 1f))
						{
							int k = 0;
							Animation[] resetAnims = this.Animations;
							int resetCount = resetAnims.Length;
							while (k < resetCount)
							{
								resetAnims[k]["RunFemale"].normalizedTime = 0f;
								k++;
							}
							this.stepOne = false;
							this.stepTwo = false;
						}
					}
					else if (this.Rock)
					{
						if (!(this.Animations[0]["RunFemale"].normalizedTime < 0.46f) && !this.stepOne)
						{
							int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsRock).Length);
							this.stepOne = true;
							UnityEngine.Object.Instantiate(this.sandPrefab, this.footOne.transform.position, this.footOne.transform.rotation);
							this.Footsteps.clip = this.FootstepsRock[clipIndex];
							this.Footsteps.Play();
						}
						if (!(this.Animations[0]["RunFemale"].normalizedTime < 0.96f) && !this.stepTwo)
						{
							int clipIndex = UnityEngine.Random.Range(0, (this.FootstepsRock).Length);
							this.stepTwo = true;
							UnityEngine.Object.Instantiate(this.sandPrefab, this.footTwo.transform.position, this.footTwo.transform.rotation);
							this.Footsteps.clip = this.FootstepsRock[clipIndex];
							this.Footsteps.Play();
						}
						if (!(this.Animations[0]["RunFemale"].normalizedTime < 1f))
						{
							int k = 0;
							Animation[] resetAnims = this.Animations;
							int resetCount = resetAnims.Length;
							while (k < resetCount)
							{
								resetAnims[k]["RunFemale"].normalizedTime = 0f;
								k++;
							}
							this.stepOne = false;
							this.stepTwo = false;
						}
					}
				}
			}
			// Door attack: the scratch plays every frame, and each cycle past normalized time 0.25
			// deals one DoorHitB until door health reaches 0 or below; the enemy stands still
			// throughout.
			if (this.attackingDoor)
			{
				int i = 0;
				Animation[] anims = this.Animations;
				int count = anims.Length;
				while (i < count)
				{
					anims[i].CrossFade("ScratchFemale", 0.2f);
					i++;
				}
				if (!(this.door.health <= 0))
				{
					if (!(this.Animations[0]["ScratchFemale"].normalizedTime <= 0.25f) && !this.DoorGotHit)
					{
						this.DoorGotHit = true;
						this.door.DoorHitB();
					}
					if (!(this.Animations[0]["ScratchFemale"].normalizedTime < 1f))
					{
						int k = 0;
						Animation[] resetAnims = this.Animations;
						int resetCount = resetAnims.Length;
						while (k < resetCount)
						{
							resetAnims[k]["ScratchFemale"].normalizedTime = 0f;
							k++;
						}
						this.DoorGotHit = false;
					}
				}
				this.reaching = false;
				this.chasing = false;
				this.NavMesh.speed = 0f;
				// At health 0 or below, the idle crossfade follows the scratch one, so idle wins
				// this frame.
				if (!(this.door.health > 0))
				{
					int k = 0;
					Animation[] idleAnims = this.Animations;
					int idleCount = idleAnims.Length;
					while (k < idleCount)
					{
						idleAnims[k].CrossFade("IdleFemale", 0.3f);
						k++;
					}
				}
				// Only below -1000 does the attack end: unseen, the enemy walks to insideHouse;
				// seen, it chases.
				if (!(this.door.health >= -1000))
				{
					if (!this.canSeeYou)
					{
						this.attackingDoor = false;
						this.reaching = true;
						this.NavMesh.destination = this.insideHouse.position;
						this.currentState = "Explore";
						this.StartCoroutine(this.ChangeState());
						int k = 0;
						Animation[] walkAnims = this.Animations;
						int walkCount = walkAnims.Length;
						while (k < walkCount)
						{
							walkAnims[k].CrossFade("WalkFemale", 1f);
							k++;
						}
					}
					else
					{
						this.currentState = "Chase";
						this.StartCoroutine(this.ChangeState());
					}
				}
			}
			// Counts down the post-scream window; chasing holds timerchase at 15, so the 15
			// seconds start when the chase ends.
			if (this.canChase && !this.chasing)
			{
				this.timerchase -= Time.deltaTime;
				if (!(this.timerchase >= 0))
				{
					this.canChase = false;
					this.timerchase = 0;
				}
			}
			// Inside the window, sight alone restarts the chase, or the door attack if one is
			// still running.
			if (this.canSeeYou && !this.chasing && this.canChase)
			{
				if (!this.attackingDoor)
				{
					this.currentState = "Chase";
					this.StartCoroutine(this.ChangeState());
				}
				else
				{
					this.currentState = "AttackDoor";
					this.StartCoroutine(this.ChangeState());
				}
			}
			// Pursuit, every frame: the destination is the player's current position at speed
			// 3.75. LoseTimer drains while the player is unseen, so 3 seconds out of sight turn
			// the chase into Looking, and it refills while the player is seen.
			if (this.chasing)
			{
				if (this.alive)
				{
					this.currentState = "Chase";
					this.timerchase = 15;
					this.Healt.isChased = true;
					this.reaching = false;
					this.NavMesh.destination = this.player.position;
					this.NavMesh.speed = 3.75f;
					int i = 0;
					Animation[] anims = this.Animations;
					int count = anims.Length;
					while (i < count)
					{
						anims[i].CrossFade("RunFemale", 0.6f);
						i++;
					}
					if (!this.canSeeYou)
					{
						this.LoseTimer -= Time.deltaTime;
						if (!(this.LoseTimer >= 0))
						{
							this.chasing = false;
							this.LoseTimer = 3;
							this.currentState = "Looking";
							this.StartCoroutine(this.ChangeState());
						}
					}
					else if (!(this.LoseTimer >= 3))
					{
						this.LoseTimer += Time.deltaTime;
					}
				}
				else
				{
					// When alive is false, the enemy walks instead and goes Idle within 4 units of
					// its destination, counting that as a visit.
					this.currentState = "Explore";
					this.distB = this.NavMesh.remainingDistance;
					this.chasing = false;
					this.reaching = true;
					int i = 0;
					Animation[] anims = this.Animations;
					int count = anims.Length;
					while (i < count)
					{
						anims[i].CrossFade("WalkFemale", 0.6f);
						i++;
					}
					this.NavMesh.speed = 1.1f;
					if (!RuntimeServices.EqualityOperator(this.distB, UnityRuntimeServices.GetProperty(typeof(Mathf), "Infinity")) && !(this.NavMesh.remainingDistance > 4))
					{
						this.currentState = "Idle";
						this.StartCoroutine(this.ChangeState());
						this.reaching = false;
						this.Visited[this.randomPoint] = true;
						this.nrVisited++;
					}
				}
			}
			// Arrival needs a finite distance of at most rem, so 1.5 units left counts only while
			// the player is in the closet; it enters Idle and marks randomPoint visited.
			if (this.reaching)
			{
				this.distB = this.NavMesh.remainingDistance;
				if (!RuntimeServices.EqualityOperator(this.distB, UnityRuntimeServices.GetProperty(typeof(Mathf), "Infinity")) && !(this.NavMesh.remainingDistance > this.rem))
				{
					this.currentState = "Idle";
					this.StartCoroutine(this.ChangeState());
					this.reaching = false;
					this.Visited[this.randomPoint] = true;
					this.nrVisited++;
				}
			}
			if (this.currentState == "Idle")
			{
				this.NavMesh.speed = 0f;
			}
			// rerollPoint and restartState defer work to the next Update. PickRandomPoint and the
			// Idle coroutine set them instead of acting directly.
			if (this.rerollPoint)
			{
				this.rerollPoint = false;
				this.randomPoint = UnityEngine.Random.Range(0, (this.allCheckpoints).Length);
				this.lookfor = true;
			}
			if (this.restartState)
			{
				this.restartState = false;
				this.StartCoroutine(this.ChangeState());
			}
			// New distance and range are measured here, after every check above has used last
			// frame's values.
			Vector3 to = this.player.position - this.transform.position;
			float angle = Vector3.Angle(to, this.transform.forward);
			this.distFloat = Vector3.Distance(this.player.position, this.transform.position);
			// An enabled flash sets range 75 outright; otherwise darkness gives 12 crouched or 30
			// standing, and light, candle or lightning gives 45 or 75.
			if (!this.flash.enabled)
			{
				if (!this.detectlight.isInLight && !this.detectlight.hasCandle && !this.detectlight.lightning)
				{
					if (this.crouch.isCrouched)
					{
						this.range = 12;
					}
					else
					{
						this.range = 30;
					}
				}
				else if (this.crouch.isCrouched)
				{
					this.range = 45;
				}
				else
				{
					this.range = 75;
				}
			}
			else
			{
				this.range = 75;
			}
			// Vector3.Angle returns 0 to 180, so this passes when the player is within 80 degrees
			// of forward.
			if (!(angle < -80 || angle > 80))
			{
				// Rayc is turned to the player, and the ray, limited to actualRange and
				// myLayerMask, must hit a collider tagged Player; anything hit first blocks sight.
				this.Rayc.LookAt(this.player);
				RaycastHit hitInfo = default (RaycastHit);
				Debug.DrawRay(this.Rayc.transform.position, this.Rayc.transform.forward * this.actualRange, Color.green);
				if (Physics.Raycast(this.Rayc.transform.position, this.Rayc.transform.forward, out hitInfo, this.actualRange, this.myLayerMask) && hitInfo.collider.gameObject.tag == "Player")
				{
					// A player in the closet is never seen, even when the ray reaches them.
					if (!this.closet.inCloset)
					{
						this.canSeeYou = true;
						// A first sighting outside the post-scream window starts Spot once.
						if (!this.canChase && !this.canChase2)
						{
							this.currentState = "Spot";
							this.StartCoroutine(this.ChangeState());
							this.canChase2 = true;
						}
					}
					else
					{
						this.canSeeYou = false;
					}
				}
				else
				{
					this.canSeeYou = false;
					this.canChase2 = false;
				}
			}
			else
			{
				this.canSeeYou = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
