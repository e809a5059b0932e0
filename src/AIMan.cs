/*
 * Drives a NavMesh enemy through a state machine keyed by strings. currentState picks a branch of
 * the ChangeState coroutine, which sets animations and agent speed. Update runs every frame: it
 * measures the player's distance and view angle, raycasts for sight, runs chases, builds up noise
 * and smell, fades the music and rumble, times footstep sounds to animation progress and breaks
 * doors. FixedUpdate and PickRandomPoint choose unvisited checkpoints; Update marks each arrival
 * visited, and after nrToVisit arrivals the enemy walks to a leave location and deactivates. Each
 * StartCoroutine call starts a new run and none is stopped, so a run that is still waiting can
 * apply its speed after a later state change.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.AI;

[System.Serializable]
public class AIMan : MonoBehaviour
{
	/// <summary>
	/// Target of chases, smell and noise investigations; its distance from this object becomes
	/// distFloat.
	/// </summary>
	public Transform player
	;
	/// <summary>
	/// Turned toward the player on each frame the player is inside the view cone; the sight ray is
	/// cast along its forward axis.
	/// </summary>
	public Transform Rayc
	;
	public LayerMask myLayerMask
	;
	public DetectLight detectlight
	;
	/// <summary>
	/// Recomputed at the end of each Update from light, crouch and flash state, so actualRange is
	/// always derived from the previous frame's value.
	/// </summary>
	public float range
	;
	public Crouching crouch
	;
	public AudioSource footsteps
	;
	public Animation[] Animations
	;
	/// <summary>
	/// One of "Idle", "Explore", "Crouch", "Chase", "Spot", "Looking" or "AttackDoor"; any other
	/// string matches no branch of ChangeState and leaves speed and animation as they were.
	/// </summary>
	public string currentState
	;
	/// <summary>
	/// Indexed in step with Visited through randomPoint, so Visited needs at least as many entries
	/// as this array.
	/// </summary>
	public Transform[] allCheckpoints
	;
	/// <summary>
	/// Holds the accepted checkpoint's name, so two checkpoints with the same name count as one
	/// place; OnEnable seeds it with "GameObject".
	/// </summary>
	public string currentPoint
	;
	/// <summary>
	/// Raised by PickRandomPoint when it rejects a draw; Update clears it, draws a new index and
	/// restarts the search.
	/// </summary>
	private bool rerollPoint
	;
	/// <summary>
	/// Raised inside ChangeState so that Update starts a fresh run of it on the next frame.
	/// </summary>
	private bool restartState
	;
	public NavMeshAgent NavMesh
	;
	/// <summary>
	/// While true, Update treats reaching the agent's destination within rem as arriving at a
	/// checkpoint and switches to Idle.
	/// </summary>
	public bool reaching
	;
	/// <summary>
	/// While true, Update re-targets the player every frame and counts LoseTimer down whenever
	/// sight is lost.
	/// </summary>
	public bool chasing
	;
	/// <summary>
	/// The index marked visited on arrival is whatever this holds at that moment, including after a
	/// Looking walk or a noise investigation.
	/// </summary>
	public int randomPoint
	;
	public bool canSeeYou
	;
	/// <summary>
	/// Seconds of lost sight a chase survives: 2 with Cross active, otherwise 3, refilled toward 3
	/// while the player is seen.
	/// </summary>
	public float LoseTimer
	;
	public Door door
	;
	/// <summary>
	/// Set by a Spot within 25 units; while true, a sighting starts a chase at once without going
	/// through Spot.
	/// </summary>
	public bool canChase
	;
	/// <summary>
	/// Held at 15 during a chase; once the chase ends, canChase stays true until this counts below
	/// zero.
	/// </summary>
	public float timerchase
	;
	/// <summary>
	/// Latches on the first sighting so that Spot fires once per unbroken sighting; it clears when
	/// the ray misses.
	/// </summary>
	public bool canChase2
	;
	public bool attackingDoor
	;
	public Transform insideHouse
	;
	/// <summary>
	/// Filled by Stepped from distance; a lower value means a closer, louder step.
	/// </summary>
	public float hearMeter
	;
	public bool addonce
	;
	/// <summary>
	/// Written near the end of Update, so every check earlier in Update reads the previous frame's
	/// distance.
	/// </summary>
	public float distFloat
	;
	/// <summary>
	/// Ensure that each slap of one DoubleSlap cycle calls DoorHitB only once.
	/// </summary>
	public bool DoorGotHit1
	;
	public bool DoorGotHit2
	;
	public AudioClip[] FootstepsRoad
	;
	public AudioClip[] FootstepsWood
	;
	public AudioClip[] FootstepsWood2
	;
	public AudioClip[] FootstepsGrass
	;
	public AudioClip[] FootstepsGrassRun
	;
	public AudioClip[] FootstepsMat
	;
	public AudioClip[] FootstepsRock
	;
	/// <summary>
	/// Exactly one of the six surface flags is set by the last ground trigger touched, and it stays
	/// set after that trigger is left.
	/// </summary>
	public bool Grass
	;
	public bool Road
	;
	public bool Wood
	;
	public bool Mat
	;
	public bool Rock
	;
	public bool Wood2
	;
	/// <summary>
	/// Mark that the first or second footstep of the current walk or run cycle has already sounded.
	/// </summary>
	public bool stepOne
	;
	public bool stepTwo
	;
	public AudioSource Footsteps
	;
	public AudioSource BassRumble
	;
	public bool canInhale
	;
	public AudioClip[] Inhale
	;
	public AudioSource InhaleS
	;
	/// <summary>
	/// Counted down outside chases until canInhale is raised; OnEnable draws a whole number from 8
	/// to 27.
	/// </summary>
	public float timerInhale
	;
	/// <summary>
	/// Last reading of the agent's remaining distance; Infinity means it is not yet known and
	/// blocks arrival and leave checks.
	/// </summary>
	public float distB
	;
	public bool[] Visited
	;
	public int currentNr
	;
	public int randomr
	;
	public bool lookfor
	;
	public Transform[] LeaveLoc
	;
	/// <summary>
	/// Arrivals since the last leave; once this reaches nrToVisit, Idle sends the enemy to a leave
	/// location instead of a checkpoint.
	/// </summary>
	public int nrVisited
	;
	public int nrToVisit
	;
	public int RandomLeave
	;
	public SwitchItems switch1
	;
	public RayCast raycast
	;
	/// <summary>
	/// Length of the sight ray: range divided by 1.5 while the player sits, by 1.1 with Cross
	/// active, otherwise range itself.
	/// </summary>
	public float actualRange
	;
	public GameObject Cross
	;
	public AudioSource chase
	;
	public Health Healt
	;
	public Transform footOne
	;
	public Transform footTwo
	;
	public GameObject sandPrefab
	;
	public Weather Weath
	;
	/// <summary>
	/// Builds in windy or rainy weather while the player is near and Ouijaa.isInside is false;
	/// passing 20 sends the enemy to the player's position.
	/// </summary>
	public float smell
	;
	public Ouija Ouijaa
	;
	/// <summary>
	/// Noise build-up raised by Stepped and drained by Update; above 15 within 12 units, or above
	/// 35 within 22 units, it starts a chase.
	/// </summary>
	public float step1
	;
	public bool canDo
	;
	/// <summary>
	/// Chase speed applied to the agent every chasing frame.
	/// </summary>
	public float speedy
	;
	public bool isCrouching
	;
	public KillScript3 Kill
	;
	public bool killed
	;
	public float timet
	;
	/// <summary>
	/// Arrival tolerance for reaching: 2 while the player is in the closet, otherwise 0.
	/// </summary>
	public float rem
	;
	public Closet closet
	;
	public Drawer Toilet
	;
	public PlayerSitDown sitDown
	;
	public bool alive = true
	;
	public Light flash
	;
	/// <summary>
	/// True for 0.1 seconds after TakePic starts; a chase runs at speed 15 during that time.
	/// </summary>
	public bool tookPic
	;
	/// <summary>
	/// Raised 5 seconds after the final Idle wait; from then on Update deactivates ME once the
	/// leave conditions hold.
	/// </summary>
	public bool isLeaving
	;
	public GameObject ME
	;
	public MonstersAppear ass1
	;
	public Door doorC
	;

	/// <summary>
	/// Picks a leave location uniformly; integer Random.Range excludes its maximum, so every index
	/// drawn is valid, and an empty LeaveLoc throws.
	/// </summary>
	public virtual void PickRandomLeave (  )
	{
		RandomLeave = UnityEngine.Random.Range(0, LeaveLoc.Length);
		NavMesh.destination = LeaveLoc[RandomLeave].position;
	}

	/// <summary>
	/// Ignored during a chase; otherwise the enemy walks to the sound's position in Explore, and
	/// reaching keeps whatever value it already had.
	/// </summary>
	public virtual void OnTriggerEnter ( Collider other  )
	{
		if (other.tag ==  "SoundR" && !chasing)
		{
			currentState = "Explore";
			NavMesh.destination = other.transform.position;
			StartCoroutine( ChangeState() );
		}
	}

	public virtual IEnumerator TakePic (  )
	{
		tookPic = true;
		yield return new WaitForSeconds(0.1f);
		tookPic = false;
	}

	/// <summary>
	/// Clears hearMeter, waits 0.1 seconds for a fresh distance, then scores the step as distance
	/// times 0.6 standing or 1.25 crouched. Below 7 the enemy chases at once, from 7 up to 30 it
	/// may investigate by chance, and from 30 up nothing happens. Example: standing at 10 units
	/// scores 6 and starts a chase; crouched at 10 units scores 12.5 and lands in the first chance
	/// band. Nothing happens while already chasing.
	/// </summary>
	public virtual IEnumerator Stepped (  )
	{
		hearMeter = 0;
		yield return new WaitForSeconds(0.1f);
		if (!crouch.isCrouched)
		{
			hearMeter += distFloat * 0.6f;
		}
		else
		{
			hearMeter += distFloat * 1.25f;
		}
		if (!chasing)
		{
			if (!(hearMeter >= 7))
			{
				currentState = "Chase";
				StartCoroutine( ChangeState() );
			}
			else
			{
				if (!(hearMeter >= 14))
				{
					// Band from 7 to under 14: adds 3 to 11 to step1, then investigates on a roll
					// of 7 or 8, which is 2 in 8 with Cross active and 6 in 12 otherwise.
					int chance1 = default(int);
					step1 += UnityEngine.Random.Range(3, 12);
					if (Cross.active)
					{
						chance1 = UnityEngine.Random.Range(1, 9);
					}
					else
					{
						chance1 = UnityEngine.Random.Range(1, 13);
					}
					if (chance1 > 6)
					{
						currentState = "Explore";
						NavMesh.destination = player.position;
						StartCoroutine( ChangeState() );
					}
				}
				else
				{
					if (!(hearMeter >= 20))
					{
						// Band from 14 to under 20: adds 1 or 2 to step1, then investigates on a
						// roll of 9 or more, which is 1 in 9 with Cross active and 2 in 10
						// otherwise.
						int chance3 = default(int);
						step1 += UnityEngine.Random.Range(1, 3);
						if (Cross.active)
						{
							chance3 = UnityEngine.Random.Range(1, 10);
						}
						else
						{
							chance3 = UnityEngine.Random.Range(1, 11);
						}
						if (chance3 > 8)
						{
							currentState = "Explore";
							NavMesh.destination = player.position;
							StartCoroutine( ChangeState() );
						}
					}
					else
					{
						if (!(hearMeter >= 30))
						{
							// Band from 20 to under 30: step1 is not raised; investigates on a
							// roll of 8 or more, which is 1 in 8 with Cross active and 2 in 9
							// otherwise.
							int chance2 = default(int);
							if (Cross.active)
							{
								chance2 = UnityEngine.Random.Range(1, 9);
							}
							else
							{
								chance2 = UnityEngine.Random.Range(1, 10);
							}
							if (chance2 > 7)
							{
								currentState = "Explore";
								NavMesh.destination = player.position;
								StartCoroutine( ChangeState() );
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Each activation draws a new visit quota of 2 to 8 and a new inhale delay, then reruns
	/// ChangeState for whatever currentState was left, so a reactivated enemy resumes that state's
	/// animation and speed.
	/// </summary>
	public virtual void OnEnable (  )
	{
		currentPoint = "GameObject";
		nrToVisit = UnityEngine.Random.Range(2, 9);
		timerInhale = UnityEngine.Random.Range(8, 28);
		StartCoroutine( ChangeState() );
	}

	public virtual void SpeedUp (  )
	{
	}

	/// <summary>
	/// Runs on every physics step while overlapping, so a closed DoorCollider restarts the
	/// AttackDoor branch on each step; once the door is open, attackingDoor is cleared.
	/// </summary>
	public virtual void OnTriggerStay ( Collider other  )
	{
		if (other.tag ==  "DoorB" && currentState ==  "Chase" && !Toilet.isOpen)
		{
			Toilet.Unlock();
		}
		if (other.tag ==  "DoorC")
		{
			if (!doorC.isOpen)
			{
				doorC.BreakDown();
			}
		}
		if (other.tag ==  "DoorCollider")
		{
			if (!door.isOpen)
			{
				currentState = "AttackDoor";
				StartCoroutine( ChangeState() );
			}
			else
			{
				attackingDoor = false;
			}
		}
		if (other.transform.tag ==  "Grass")
		{
			Grass = true;
			Road = false;
			Wood = false;
			Mat = false;
			Rock = false;
			Wood2 = false;
		}
		if (other.transform.tag ==  "Road")
		{
			Grass = false;
			Road = true;
			Wood = false;
			Mat = false;
			Rock = false;
			Wood2 = false;
		}
		if (other.transform.tag ==  "Wood")
		{
			Grass = false;
			Road = false;
			Wood = true;
			Mat = false;
			Rock = false;
			Wood2 = false;
		}
		if (other.transform.tag ==  "Mat")
		{
			Grass = false;
			Road = false;
			Wood = false;
			Mat = true;
			Rock = false;
			Wood2 = false;
		}
		if (other.transform.tag ==  "Rock")
		{
			Grass = false;
			Road = false;
			Wood = false;
			Mat = false;
			Rock = true;
			Wood2 = false;
		}
		if (other.transform.tag ==  "Wood2")
		{
			Grass = false;
			Road = false;
			Wood = false;
			Mat = false;
			Rock = false;
			Wood2 = true;
		}
	}

	/// <summary>
	/// This avoids choosing the checkpoint it is already at, and treats all Campfire checkpoints as
	/// one. Rejection sets rerollPoint, and Update turns that back into a new search.
	/// </summary>
	public virtual void PickRandomPoint (  )
	{
		// Stops FixedUpdate from drawing while this index is being judged.
		lookfor = false;
		if (currentPoint.Contains("Campfire") && allCheckpoints[randomPoint].name.Contains("Campfire"))
		{
			rerollPoint = true;
		}
		else
		{
			if (currentPoint == allCheckpoints[randomPoint].name)
			{
				rerollPoint = true;
			}
			else
			{
				// Accepting a checkpoint only sets the destination; reaching, raised by the Idle
				// branch, lets Update detect arrival.
				currentPoint = allCheckpoints[randomPoint].name;
				NavMesh.destination = allCheckpoints[randomPoint].position;
			}
		}
	}

	/// <summary>
	/// Runs the entry actions of currentState. It first clears Healt.isChased, which Update sets
	/// again on every chasing frame. Branches that wait let the cross-fade begin before they change
	/// speed.
	/// </summary>
	public virtual IEnumerator ChangeState (  )
	{
		Healt.isChased = false;
		if (currentState ==  "Idle")
		{
			// The integer overload is used, so the wait is a whole number of seconds from 2 to 7.
			float randomWait = UnityEngine.Random.Range(2, 8);
			int animIndex = 0;
			Animation[] anims = Animations;
			for( ; animIndex < anims.Length; ++animIndex )
			{
				anims[animIndex].CrossFade("IdleLeather", 0.7f);
			}
			yield return new WaitForSeconds(0.2f);
			NavMesh.speed = 0;
			// Under the quota, lookfor lets FixedUpdate pick the next checkpoint during the wait.
			// After the wait, reaching and restartState make Update rerun this coroutine in
			// Explore, which starts the walk.
			if (nrVisited < nrToVisit)
			{
				lookfor = true;
				yield return new WaitForSeconds(randomWait);
				reaching = true;
				currentState = "Explore";
				restartState = true;
			}
			else
			{
				// Quota met: the destination becomes a leave location, walking starts after the
				// wait, and isLeaving is raised 5 seconds after that.
				PickRandomLeave();
				yield return new WaitForSeconds(randomWait);
				reaching = true;
				currentState = "Explore";
				restartState = true;
				yield return new WaitForSeconds(5);
				isLeaving = true;
			}
		}
		else
		{
			if (currentState ==  "Explore")
			{
				int animIndex = 0;
				Animation[] anims = Animations;
				for( ; animIndex < anims.Length; ++animIndex )
				{
					anims[animIndex].CrossFade("WalkLeather", 0.5f);
				}
				yield return new WaitForSeconds(0.3f);
				NavMesh.speed = 2.1f;
			}
			else
			{
				if (currentState ==  "Crouch")
				{
					int animIndex = 0;
					Animation[] anims = Animations;
					for( ; animIndex < anims.Length; ++animIndex )
					{
						anims[animIndex].CrossFade("Crouch", 0.3f);
					}
					isCrouching = true;
				}
				else
				{
					if (currentState ==  "Chase")
					{
						if (Cross.active)
						{
							LoseTimer = 2;
						}
						else
						{
							LoseTimer = 3;
						}
						// From here Update carries the chase, because chasing makes it re-target
						// the player every frame.
						reaching = false;
						chasing = true;
					}
					else
					{
						if (currentState ==  "Spot")
						{
							// Within 25 units, Spot becomes a chase without rerunning this
							// coroutine, since chasing hands control to Update. Farther away, the
							// enemy freezes and enters Crouch on the next frame.
							if (distFloat < 25)
							{
								reaching = false;
								chasing = false;
								NavMesh.speed = 0;
								canChase = true;
								currentState = "Chase";
								chasing = true;
							}
							else
							{
								if (currentState !=  "Chase")
								{
									reaching = false;
									chasing = false;
									NavMesh.speed = 0;
									currentState = "Crouch";
									restartState = true;
								}
							}
						}
						else
						{
							if (currentState ==  "Looking")
							{
								// Walks to the current destination, which is the player's last
								// position from the chase; reaching is true, so arrival there
								// leads to Idle and marks Visited[randomPoint].
								reaching = true;
								int animIndex = 0;
								Animation[] anims = Animations;
								for( ; animIndex < anims.Length; ++animIndex )
								{
									anims[animIndex].CrossFade("WalkLeather", 0.5f);
								}
								yield return new WaitForSeconds(0.2f);
								NavMesh.speed = 2.1f;
							}
							else
							{
								if (currentState ==  "AttackDoor")
								{
									// Stops first; after 0.3 seconds, attackingDoor lets Update
									// drive the slaps and the door damage.
									NavMesh.speed = 0;
									yield return new WaitForSeconds(0.3f);
									attackingDoor = true;
									int animIndex = 0;
									Animation[] anims = Animations;
									for( ; animIndex < anims.Length; ++animIndex )
									{
										anims[animIndex].CrossFade("DoubleSlap", 0.2f);
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// While lookfor is set, draws one new index per physics step until it finds an unvisited
	/// checkpoint, then hands it to PickRandomPoint. If every checkpoint is visited it keeps
	/// drawing until Visited is cleared on leaving.
	/// </summary>
	public virtual void FixedUpdate (  )
	{
		if (lookfor)
		{
			if (Visited[randomPoint])
			{
				randomPoint = UnityEngine.Random.Range(0, allCheckpoints.Length);
			}
			else
			{
				if (!Visited[randomPoint])
				{
					lookfor = false;
					PickRandomPoint();
				}
			}
		}
	}

	/// <summary>
	/// Clears isCrouching before its first wait, so the crouch block in Update stops on the next
	/// frame and does not start this again; after the 1.2 second rise it enters Chase.
	/// </summary>
	public virtual IEnumerator StandChase (  )
	{
		isCrouching = false;
		int animIndex = 0;
		Animation[] anims = Animations;
		for( ; animIndex < anims.Length; ++animIndex )
		{
			anims[animIndex].CrossFade("Idle", 1f);
		}
		yield return new WaitForSeconds(1.2f);
		currentState = "Chase";
		StartCoroutine( ChangeState() );
	}

	public virtual void Update (  )
	{
		// Leaving needs isLeaving, a state other than Looking, a known path with at most 4 units
		// left, the player more than 50 units away and the chase music faded to 0.01 or less.
		// Visits are cleared before ME is deactivated, so the next activation patrols from
		// scratch.
		if (isLeaving && currentState !=  "Looking" && distB != Mathf.Infinity && !(NavMesh.remainingDistance > 4) && !(distFloat <= 50) && !(chase.volume > 0.01f))
		{
			isLeaving = false;
			nrVisited = 0;
			int visitIndex = 0;
			bool[] visited = Visited;
			for( ; visitIndex < visited.Length; ++visitIndex )
			{
				visited[visitIndex] = false;
			}
			ass1.ghostOut = false;
			StartCoroutine( ChangeState() );
			ME.SetActive( false );
		}
		if (sitDown.isSitting)
		{
			// Example: a range of 40 while the player sits gives about 26.7 units of sight.
			actualRange = range / 1.5f;
		}
		else
		{
			if (Cross.active)
			{
				actualRange = range / 1.1f;
			}
			else
			{
				actualRange = range;
			}
		}
		if (closet.inCloset)
		{
			rem = 2;
		}
		else
		{
			rem = 0;
		}
		// KillMe is started on Kill, so it runs on that component and not on this one, which is
		// deactivated in the same frame; killed blocks a second start.
		if (distFloat < 2.5f && canSeeYou && !killed && alive)
		{
			NavMesh.speed = 0;
			Kill.StartCoroutine( Kill.KillMe() );
			killed = true;
			gameObject.SetActive(false);
		}
		// Example: step1 at 16 within 12 units starts a chase and resets to 0. Between 12 and 22
		// units it drains twice as fast and must pass 35.
		if (!(distFloat >= 12))
		{
			step1 -= Time.deltaTime;
			if (!(step1 <= 15))
			{
				step1 = 0;
				currentState = "Chase";
				StartCoroutine( ChangeState() );
			}
		}
		else
		{
			if (!(distFloat >= 22))
			{
				step1 -= Time.deltaTime * 2;
				if (!(step1 <= 35))
				{
					step1 = 0;
					currentState = "Chase";
					StartCoroutine( ChangeState() );
				}
			}
		}
		if (!(smell >= 0))
		{
			smell = 0;
		}
		// Clamping stops step1 from going negative, so drained time cannot bank against later
		// noise; smell is clamped above for the same reason.
		if (!(step1 >= 0))
		{
			step1 = 0;
		}
		// Smell changes only in these weathers; in any other weather it stays where it is.
		if (Weath.WeatherWindy1 || Weath.WeatherWindy2 || Weath.WeatherRainy1)
		{
			if (!Ouijaa.isInside)
			{
				if (!(smell <= 20))
				{
					smell = 0;
					currentState = "Explore";
					NavMesh.destination = player.position;
					StartCoroutine( ChangeState() );
				}
				if (!(distFloat >= 15))
				{
					// Random.Range(2, 3) uses the integer overload, which always returns 2, so
					// within 15 units smell passes 20 after about 10 seconds.
					smell += Time.deltaTime * UnityEngine.Random.Range(2, 3);
				}
				else
				{
					if (!(distFloat >= 25))
					{
						smell += Time.deltaTime * UnityEngine.Random.Range(0.3f, 1.5f);
					}
					else
					{
						if (!(distFloat >= 35))
						{
							smell += Time.deltaTime * UnityEngine.Random.Range(0.05f, 0.1f);
						}
						else
						{
							smell -= Time.deltaTime;
						}
					}
				}
			}
			else
			{
				smell -= Time.deltaTime;
			}
		}
		// Chase music fades in at a third per second to 0.4, taking about 1.2 seconds. Outside a
		// chase it fades at a twentieth per second, taking 8 seconds from 0.4, and that fade
		// delays the leave check.
		if (currentState ==  "Chase")
		{
			if (!chase.isPlaying)
			{
				chase.Play();
			}
			if (!(chase.volume >= 0.4f))
			{
				chase.volume = chase.volume + Time.deltaTime / 3;
			}
		}
		else
		{
			if (!(chase.volume <= 0))
			{
				chase.volume = chase.volume - Time.deltaTime / 20;
			}
		}
		// makesNoise is read only within 11 units, where it sends the enemy to the player; farther
		// out it stays set until the player comes that close.
		if (!(distFloat >= 11))
		{
			Healt.enemyClose = true;
			Healt.enemytake = 4;
			if (raycast.makesNoise)
			{
				raycast.makesNoise = false;
				currentState = "Explore";
				NavMesh.destination = player.position;
				StartCoroutine( ChangeState() );
			}
		}
		else
		{
			if (!(distFloat >= 18))
			{
				Healt.enemyClose = true;
				Healt.enemytake = 2;
			}
			else
			{
				Healt.enemyClose = false;
				Healt.enemytake = 0;
			}
		}
		// Nudges the rumble toward a volume set by distance: 0 beyond 25 units, 0.1 from 20 to 25,
		// 0.25 from 15 to 20 and 0.4 under 15, at a tenth per second. Beyond 25, both decrements
		// run while the volume is above 0.1, doubling the fade there. At exactly 15, 20 or 25
		// units the volume does not change.
		if (!(distFloat <= 25))
		{
			if (!(BassRumble.volume <= 0))
			{
				BassRumble.volume = BassRumble.volume - Time.deltaTime / 10;
			}
			if (!(BassRumble.volume <= 0.1f))
			{
				BassRumble.volume = BassRumble.volume - Time.deltaTime / 10;
			}
		}
		else
		{
			if (!(distFloat <= 20) && !(distFloat >= 25))
			{
				if (!(BassRumble.volume >= 0.1f))
				{
					BassRumble.volume = BassRumble.volume + Time.deltaTime / 10;
				}
				if (!(BassRumble.volume <= 0.1f))
				{
					BassRumble.volume = BassRumble.volume - Time.deltaTime / 10;
				}
			}
			else
			{
				if (!(distFloat <= 15) && !(distFloat >= 20))
				{
					if (!(BassRumble.volume >= 0.25f))
					{
						BassRumble.volume = BassRumble.volume + Time.deltaTime / 10;
					}
					if (!(BassRumble.volume <= 0.25f))
					{
						BassRumble.volume = BassRumble.volume - Time.deltaTime / 10;
					}
				}
				else
				{
					if (!(distFloat >= 15))
					{
						if (!(BassRumble.volume >= 0.4f))
						{
							BassRumble.volume = BassRumble.volume + Time.deltaTime / 10;
						}
						if (!(BassRumble.volume <= 0.4f))
						{
							BassRumble.volume = BassRumble.volume - Time.deltaTime / 10;
						}
					}
				}
			}
		}
		// Cleared and then rechecked on every non-chase frame, so once the timer is below zero
		// canInhale reads true after each Update; the timer is not reset here.
		if (currentState !=  "Chase")
		{
			if (canInhale)
			{
				canInhale = false;
			}
			if (!canInhale)
			{
				timerInhale -= Time.deltaTime;
				if (!(timerInhale >= 0))
				{
					canInhale = true;
				}
			}
		}
		// Animations[0] times the steps: sounds at 30% and 80% of the walk cycle, each with a
		// random clip and a sandPrefab spawned at that foot. At the end of the cycle, every
		// animation's time is reset to 0 so they stay in sync. Road uses the grass clips, and with
		// no surface flag set the walk is silent.
		if (currentState ==  "Explore" || currentState ==  "Looking")
		{
			int animIndex = 0;
			Animation[] anims = Animations;
			for( ; animIndex < anims.Length; ++animIndex )
			{
				anims[animIndex].CrossFade("WalkLeather", 0.5f);
			}
			bool softGround = Grass;
			if (!softGround)
			{
				softGround = Road;
			}
			if (softGround)
			{
				if (!(Animations[0]["WalkLeather"].normalizedTime < 0.3f) && !stepOne)
				{
					int clipIndex = UnityEngine.Random.Range(0, FootstepsGrass.Length);
					stepOne = true;
					Instantiate(sandPrefab, footOne.position, footOne.rotation);
					Footsteps.clip = FootstepsGrass[clipIndex];
					Footsteps.Play();
				}
				if (!(Animations[0]["WalkLeather"].normalizedTime < 0.8f) && !stepTwo)
				{
					int clipIndex = UnityEngine.Random.Range(0, FootstepsGrass.Length);
					stepTwo = true;
					Instantiate(sandPrefab, footTwo.position, footTwo.rotation);
					Footsteps.clip = FootstepsGrass[clipIndex];
					Footsteps.Play();
				}
				if (!(Animations[0]["WalkLeather"].normalizedTime < 1))
				{
					int resetIndex = 0;
					Animation[] resetAnims = Animations;
					for( ; resetIndex < resetAnims.Length; ++resetIndex )
					{
						resetAnims[resetIndex]["WalkLeather"].normalizedTime = 0;
					}
					stepOne = false;
					stepTwo = false;
				}
			}
			else
			{
				bool woodGround = Wood;
				if (!woodGround)
				{
					woodGround = Wood2;
				}
				if (woodGround)
				{
					if (!(Animations[0]["WalkLeather"].normalizedTime < 0.3f) && !stepOne)
					{
						int clipIndex = UnityEngine.Random.Range(0, FootstepsWood.Length);
						stepOne = true;
						Instantiate(sandPrefab, footOne.position, footOne.rotation);
						Footsteps.clip = FootstepsWood[clipIndex];
						Footsteps.Play();
					}
					if (!(Animations[0]["WalkLeather"].normalizedTime < 0.8f) && !stepTwo)
					{
						int clipIndex = UnityEngine.Random.Range(0, FootstepsWood.Length);
						stepTwo = true;
						Instantiate(sandPrefab, footTwo.position, footTwo.rotation);
						Footsteps.clip = FootstepsWood[clipIndex];
						Footsteps.Play();
					}
					if (!(Animations[0]["WalkLeather"].normalizedTime < 1))
					{
						int resetIndex = 0;
						Animation[] resetAnims = Animations;
						for( ; resetIndex < resetAnims.Length; ++resetIndex )
						{
							resetAnims[resetIndex]["WalkLeather"].normalizedTime = 0;
						}
						stepOne = false;
						stepTwo = false;
					}
				}
				else
				{
					if (Mat)
					{
						if (!(Animations[0]["WalkLeather"].normalizedTime < 0.3f) && !stepOne)
						{
							int clipIndex = UnityEngine.Random.Range(0, FootstepsMat.Length);
							stepOne = true;
							Instantiate(sandPrefab, footOne.position, footOne.rotation);
							Footsteps.clip = FootstepsMat[clipIndex];
							Footsteps.Play();
						}
						if (!(Animations[0]["WalkLeather"].normalizedTime < 0.8f) && !stepTwo)
						{
							int clipIndex = UnityEngine.Random.Range(0, FootstepsMat.Length);
							stepTwo = true;
							Instantiate(sandPrefab, footTwo.position, footTwo.rotation);
							Footsteps.clip = FootstepsMat[clipIndex];
							Footsteps.Play();
						}
						if (!(Animations[0]["WalkLeather"].normalizedTime < 1))
						{
							int resetIndex = 0;
							Animation[] resetAnims = Animations;
							for( ; resetIndex < resetAnims.Length; ++resetIndex )
							{
								resetAnims[resetIndex]["WalkLeather"].normalizedTime = 0;
							}
							stepOne = false;
							stepTwo = false;
						}
					}
					else
					{
						if (Rock)
						{
							if (!(Animations[0]["WalkLeather"].normalizedTime < 0.3f) && !stepOne)
							{
								int clipIndex = UnityEngine.Random.Range(0, FootstepsRock.Length);
								stepOne = true;
								Instantiate(sandPrefab, footOne.position, footOne.rotation);
								Footsteps.clip = FootstepsRock[clipIndex];
								Footsteps.Play();
							}
							if (!(Animations[0]["WalkLeather"].normalizedTime < 0.8f) && !stepTwo)
							{
								int clipIndex = UnityEngine.Random.Range(0, FootstepsRock.Length);
								stepTwo = true;
								Instantiate(sandPrefab, footTwo.position, footTwo.rotation);
								Footsteps.clip = FootstepsRock[clipIndex];
								Footsteps.Play();
							}
							if (!(Animations[0]["WalkLeather"].normalizedTime < 1))
							{
								int resetIndex = 0;
								Animation[] resetAnims = Animations;
								for( ; resetIndex < resetAnims.Length; ++resetIndex )
								{
									resetAnims[resetIndex]["WalkLeather"].normalizedTime = 0;
								}
								stepOne = false;
								stepTwo = false;
							}
						}
					}
				}
			}
		}
		else
		{
			// Running steps sound at 46% and 95% of the run cycle on grass or road, and at 46% and
			// 96% on the other surfaces.
			if (currentState ==  "Chase" || chasing)
			{
				bool softGroundRun = Grass;
				if (!softGroundRun)
				{
					softGroundRun = Road;
				}
				if (softGroundRun)
				{
					if (!(Animations[0]["RunLeather"].normalizedTime < 0.46f) && !stepOne)
					{
						int clipIndex = UnityEngine.Random.Range(0, FootstepsGrassRun.Length);
						stepOne = true;
						Instantiate(sandPrefab, footOne.position, footOne.rotation);
						Footsteps.clip = FootstepsGrassRun[clipIndex];
						Footsteps.Play();
					}
					if (!(Animations[0]["RunLeather"].normalizedTime < 0.95f) && !stepTwo)
					{
						int clipIndex = UnityEngine.Random.Range(0, FootstepsGrassRun.Length);
						stepTwo = true;
						Instantiate(sandPrefab, footTwo.position, footTwo.rotation);
						Footsteps.clip = FootstepsGrassRun[clipIndex];
						Footsteps.Play();
					}
					if (!(Animations[0]["RunLeather"].normalizedTime < 1))
					{
						int resetIndex = 0;
						Animation[] resetAnims = Animations;
						for( ; resetIndex < resetAnims.Length; ++resetIndex )
						{
							resetAnims[resetIndex]["RunLeather"].normalizedTime = 0;
						}
						stepOne = false;
						stepTwo = false;
					}
				}
				else
				{
					bool woodGroundRun = Wood;
					if (!woodGroundRun)
					{
						woodGroundRun = Wood2;
					}
					if (woodGroundRun)
					{
						if (!(Animations[0]["RunLeather"].normalizedTime < 0.46f) && !stepOne)
						{
							int clipIndex = UnityEngine.Random.Range(0, FootstepsWood.Length);
							stepOne = true;
							Instantiate(sandPrefab, footOne.position, footOne.rotation);
							Footsteps.clip = FootstepsWood[clipIndex];
							Footsteps.Play();
						}
						if (!(Animations[0]["RunLeather"].normalizedTime < 0.96f) && !stepTwo)
						{
							int clipIndex = UnityEngine.Random.Range(0, FootstepsWood.Length);
							stepTwo = true;
							Instantiate(sandPrefab, footTwo.position, footTwo.rotation);
							Footsteps.clip = FootstepsWood[clipIndex];
							Footsteps.Play();
						}
						if (!(Animations[0]["RunLeather"].normalizedTime < 1))
						{
							int resetIndex = 0;
							Animation[] resetAnims = Animations;
							for( ; resetIndex < resetAnims.Length; ++resetIndex )
							{
								resetAnims[resetIndex]["RunLeather"].normalizedTime = 0;
							}
							stepOne = false;
							stepTwo = false;
						}
					}
					else
					{
						if (Mat)
						{
							if (!(Animations[0]["RunLeather"].normalizedTime < 0.46f) && !stepOne)
							{
								int clipIndex = UnityEngine.Random.Range(0, FootstepsMat.Length);
								stepOne = true;
								Instantiate(sandPrefab, footOne.position, footOne.rotation);
								Footsteps.clip = FootstepsMat[clipIndex];
								Footsteps.Play();
							}
							if (!(Animations[0]["RunLeather"].normalizedTime < 0.96f) && !stepTwo)
							{
								int clipIndex = UnityEngine.Random.Range(0, FootstepsMat.Length);
								stepTwo = true;
								Instantiate(sandPrefab, footTwo.position, footTwo.rotation);
								Footsteps.clip = FootstepsMat[clipIndex];
								Footsteps.Play();
							}
							if (!(Animations[0]["RunLeather"].normalizedTime < 1))
							{
								int resetIndex = 0;
								Animation[] resetAnims = Animations;
								for( ; resetIndex < resetAnims.Length; ++resetIndex )
								{
									resetAnims[resetIndex]["RunLeather"].normalizedTime = 0;
								}
								stepOne = false;
								stepTwo = false;
							}
						}
						else
						{
							if (Rock)
							{
								if (!(Animations[0]["RunLeather"].normalizedTime < 0.46f) && !stepOne)
								{
									int clipIndex = UnityEngine.Random.Range(0, FootstepsRock.Length);
									stepOne = true;
									Instantiate(sandPrefab, footOne.position, footOne.rotation);
									Footsteps.clip = FootstepsRock[clipIndex];
									Footsteps.Play();
								}
								if (!(Animations[0]["RunLeather"].normalizedTime < 0.96f) && !stepTwo)
								{
									int clipIndex = UnityEngine.Random.Range(0, FootstepsRock.Length);
									stepTwo = true;
									Instantiate(sandPrefab, footTwo.position, footTwo.rotation);
									Footsteps.clip = FootstepsRock[clipIndex];
									Footsteps.Play();
								}
								if (!(Animations[0]["RunLeather"].normalizedTime < 1))
								{
									int resetIndex = 0;
									Animation[] resetAnims = Animations;
									for( ; resetIndex < resetAnims.Length; ++resetIndex )
									{
										resetAnims[resetIndex]["RunLeather"].normalizedTime = 0;
									}
									stepOne = false;
									stepTwo = false;
								}
							}
						}
					}
				}
			}
		}
		// While the door has health, each DoubleSlap cycle deals two hits at 25% and 75% of the
		// clip. The agent is held still every frame, and at zero health the enemy idles.
		if (attackingDoor)
		{
			int slapIndex = 0;
			Animation[] slapAnims = Animations;
			for( ; slapIndex < slapAnims.Length; ++slapIndex )
			{
				slapAnims[slapIndex].CrossFade("DoubleSlap", 0.2f);
			}
			if (!(door.health <= 0))
			{
				if (!(Animations[0]["DoubleSlap"].normalizedTime <= 0.25f) && !DoorGotHit1)
				{
					DoorGotHit1 = true;
					door.DoorHitB();
				}
				if (!(Animations[0]["DoubleSlap"].normalizedTime <= 0.75f) && !DoorGotHit2)
				{
					DoorGotHit2 = true;
					door.DoorHitB();
				}
				if (!(Animations[0]["DoubleSlap"].normalizedTime < 1))
				{
					int resetIndex = 0;
					Animation[] resetAnims = Animations;
					for( ; resetIndex < resetAnims.Length; ++resetIndex )
					{
						resetAnims[resetIndex]["DoubleSlap"].normalizedTime = 0;
					}
					DoorGotHit1 = false;
					DoorGotHit2 = false;
				}
			}
			reaching = false;
			chasing = false;
			NavMesh.speed = 0;
			if (!(door.health > 0))
			{
				int idleIndex = 0;
				Animation[] idleAnims = Animations;
				for( ; idleIndex < idleAnims.Length; ++idleIndex )
				{
					idleAnims[idleIndex].CrossFade("IdleLeather", 0.5f);
				}
			}
			// Only when health falls below -1000 does the enemy leave the door: it walks to
			// insideHouse if the player is unseen, otherwise it chases.
			if (!(door.health >= -1000))
			{
				if (!canSeeYou)
				{
					attackingDoor = false;
					reaching = true;
					NavMesh.destination = insideHouse.position;
					currentState = "Explore";
					StartCoroutine( ChangeState() );
					int walkIndex = 0;
					Animation[] walkAnims = Animations;
					for( ; walkIndex < walkAnims.Length; ++walkIndex )
					{
						walkAnims[walkIndex].CrossFade("WalkLeather", 0.3f);
					}
				}
				else
				{
					currentState = "Chase";
					StartCoroutine( ChangeState() );
				}
			}
		}
		// Example: a chase ends with timerchase at 15, so canChase clears 15 seconds later unless
		// a new chase begins.
		if (canChase && !chasing)
		{
			timerchase -= Time.deltaTime;
			if (!(timerchase >= 0))
			{
				canChase = false;
				timerchase = 0;
			}
		}
		if (canSeeYou && !chasing && canChase)
		{
			if (!attackingDoor)
			{
				currentState = "Chase";
				StartCoroutine( ChangeState() );
			}
			else
			{
				currentState = "AttackDoor";
				StartCoroutine( ChangeState() );
			}
		}
		// Reapplied every frame so the destination follows the player and the speed follows
		// speedy.
		if (chasing)
		{
			if (alive)
			{
				currentState = "Chase";
				timerchase = 15;
				Healt.isChased = true;
				reaching = false;
				NavMesh.destination = player.position;
				NavMesh.speed = speedy;
				int runIndex = 0;
				Animation[] runAnims = Animations;
				for( ; runIndex < runAnims.Length; ++runIndex )
				{
					runAnims[runIndex].CrossFade("RunLeather", 0.3f);
				}
				// Example: with Cross active, 2 seconds unseen end the chase in Looking; seeing
				// the player again refills the timer at 1 per second up to 3.
				if (!canSeeYou)
				{
					LoseTimer -= Time.deltaTime;
					if (!(LoseTimer >= 0))
					{
						chasing = false;
						LoseTimer = 3;
						currentState = "Looking";
						StartCoroutine( ChangeState() );
					}
				}
				else
				{
					if (!(LoseTimer >= 3))
					{
						LoseTimer += Time.deltaTime;
					}
				}
			}
			else
			{
				// When alive is false, the chase becomes a walk to the current destination;
				// arriving within 4 units leads to Idle and counts a visit.
				currentState = "Explore";
				chasing = false;
				distB = NavMesh.remainingDistance;
				reaching = true;
				int walkIndex = 0;
				Animation[] walkAnims = Animations;
				for( ; walkIndex < walkAnims.Length; ++walkIndex )
				{
					walkAnims[walkIndex].CrossFade("WalkLeather", 0.6f);
				}
				NavMesh.speed = 2.1f;
				if (distB != Mathf.Infinity && !(NavMesh.remainingDistance > 4))
				{
					currentState = "Idle";
					StartCoroutine( ChangeState() );
					reaching = false;
					Visited[randomPoint] = true;
					nrVisited++;
				}
			}
		}
		if (reaching)
		{
			distB = NavMesh.remainingDistance;
			// distB guards against Infinity; rem of 2 lets arrival count from farther away while
			// the player is in the closet.
			if (distB != Mathf.Infinity && !(NavMesh.remainingDistance > rem))
			{
				currentState = "Idle";
				StartCoroutine( ChangeState() );
				reaching = false;
				Visited[randomPoint] = true;
				nrVisited++;
			}
		}
		if (rerollPoint)
		{
			rerollPoint = false;
			randomPoint = UnityEngine.Random.Range(0, allCheckpoints.Length);
			lookfor = true;
		}
		if (restartState)
		{
			restartState = false;
			StartCoroutine( ChangeState() );
		}
		// Computed after every check above, so those checks use the previous frame's angle and
		// distance.
		Vector3 target = new Vector3(player.position.x - transform.position.x, player.position.y - transform.position.y, player.position.z - transform.position.z);
		float angle = Vector3.Angle(target, transform.forward);
		distFloat = Vector3.Distance(player.position, transform.position);
		// A crouching enemy stays still unless canDo is set; then it creeps toward the player at 3
		// while seeing them, or at 10 while not. It stands to chase within 15 units with canDo or
		// within 27 without, and returns to Explore if the player is unseen beyond 50 units.
		if (isCrouching)
		{
			int crouchIndex = 0;
			Animation[] crouchAnims = Animations;
			for( ; crouchIndex < crouchAnims.Length; ++crouchIndex )
			{
				crouchAnims[crouchIndex].CrossFade("Crouch", 0.6f);
				Footsteps.volume = 0;
			}
			reaching = false;
			chasing = false;
			if (canSeeYou)
			{
				if (canDo)
				{
					reaching = false;
					chasing = false;
					NavMesh.destination = player.position;
					NavMesh.speed = 3;
				}
				else
				{
					NavMesh.speed = 0;
				}
				if (canDo)
				{
					if (!(distFloat >= 15))
					{
						StartCoroutine( StandChase() );
					}
				}
				else
				{
					if (!(distFloat >= 27))
					{
						StartCoroutine( StandChase() );
					}
				}
			}
			else
			{
				if (!(distFloat <= 50))
				{
					isCrouching = false;
					NavMesh.speed = 0;
					currentState = "Explore";
					NavMesh.destination = player.position;
					StartCoroutine( ChangeState() );
				}
				else
				{
					if (canDo)
					{
						reaching = false;
						chasing = false;
						NavMesh.destination = player.position;
						NavMesh.speed = 10;
					}
					else
					{
						NavMesh.speed = 0;
					}
				}
			}
		}
		else
		{
			// Footsteps are muted only while crouching and return to 0.4 otherwise.
			Footsteps.volume = 0.4f;
		}
		if (chasing)
		{
			if (!tookPic)
			{
				// Without canDo the chase is held at 2.1; with canDo it ramps by 1 per second up
				// to 7.
				if (!canDo)
				{
					speedy = 2.1f;
				}
				else
				{
					if (!(speedy >= 7))
					{
						speedy += Time.deltaTime;
					}
				}
			}
			else
			{
				speedy = 15;
			}
		}
		// Sight range: 20 crouched or 40 standing in the dark, 55 or 85 when the player is lit,
		// holds a candle or lightning strikes, and 85 whenever the flash is on.
		if (!flash.enabled)
		{
			if (!detectlight.isInLight && !detectlight.hasCandle && !detectlight.lightning)
			{
				if (crouch.isCrouched)
				{
					range = 20;
				}
				else
				{
					range = 40;
				}
			}
			else
			{
				if (crouch.isCrouched)
				{
					range = 55;
				}
				else
				{
					range = 85;
				}
			}
		}
		else
		{
			range = 85;
		}
		// Vector3.Angle returns an unsigned angle from 0 to 180, so only the upper bound of 80
		// degrees limits this view cone. A player more than 80 degrees off the facing direction is
		// never raycast, and is not seen.
		if (!(angle < -80) && !(angle > 80))
		{
			Rayc.LookAt(player);
			RaycastHit hit = default(RaycastHit);
			Debug.DrawRay(Rayc.transform.position, Rayc.transform.forward * actualRange, Color.green);
			// The first collider on myLayerMask within actualRange must be tagged Player, so any
			// other collider on the mask blocks sight.
			if (Physics.Raycast(Rayc.transform.position, Rayc.transform.forward, out hit, actualRange, myLayerMask) && hit.collider.gameObject.tag ==  "Player")
			{
				// In the closet a ray hit still counts as unseen, and canChase2 keeps its value.
				if (!closet.inCloset)
				{
					canSeeYou = true;
					// Spot fires only when neither a recent Spot (canChase) nor an unbroken
					// sighting (canChase2) is active.
					if (!canChase && !canChase2)
					{
						currentState = "Spot";
						StartCoroutine( ChangeState() );
						canChase2 = true;
					}
				}
				else
				{
					canSeeYou = false;
				}
			}
			else
			{
				canSeeYou = false;
				canChase2 = false;
			}
		}
		else
		{
			canSeeYou = false;
		}
	}
}
