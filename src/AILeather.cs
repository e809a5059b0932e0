/*
 * Runs an enemy character as a string-keyed state machine ("Idle", "Explore", "Chase", "Spot",
 * "Looking", "AttackDoor") held in currentState, moving a NavMeshAgent and cross-fading a set of
 * Animation components. The ChangeState coroutine applies a state's animation and speed once per
 * call, while Update runs per frame: it measures distance and sight to the player, builds hearing,
 * step and smell pressure, fades chase and rumble audio, times footsteps and door hits to
 * animation progress, and drives the chase loop and arrival at checkpoints. FixedUpdate and
 * PickRandomPoint cooperate through lookfor, randomPoint and rerollPoint to choose unvisited
 * checkpoints. After nrToVisit checkpoints the Idle branch sends the agent to a leave location,
 * and Update deactivates ME once it arrives. Coroutines hand state changes back to Update through
 * restartState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Object = UnityEngine.Object;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Unity serializes the public fields, so most of the tuning and scene links below come from the
/// component's serialized values rather than from code.
/// </summary>
[Serializable]
public class AILeather : MonoBehaviour
{
    public Transform player;
    /// <summary>
    /// Aimed at the player each frame the player is inside the view cone; the sight ray starts here
    /// and runs along its forward axis.
    /// </summary>
    public Transform Rayc;
    /// <summary>
    /// The sight ray stops at the first collider on these layers, and it counts as a sighting only
    /// if that collider is tagged "Player".
    /// </summary>
    public LayerMask myLayerMask;
    public DetectLight detectlight;
    /// <summary>
    /// Rewritten at the end of each Update (2, 5 or 7), but actualRange copies it at the top of the
    /// next Update, so the sight ray always uses the previous frame's value.
    /// </summary>
    public float range;
    public Crouching crouch;
    public AudioSource footsteps;

    /// <summary>
    /// All entries are cross-faded together, but only Animations[0] is read for normalizedTime to
    /// time footsteps and door hits, so the clips must stay in step.
    /// </summary>
    public UnityEngine.Animation[] Animations;

    /// <summary>
    /// Compared against string literals; any other value makes ChangeState do nothing beyond
    /// clearing Healt.isChased.
    /// </summary>
    public string currentState;

    /// <summary>
    /// Indexed in parallel with Visited; both arrays must be the same length or Visited lookups go
    /// out of range.
    /// </summary>
    public Transform[] allCheckpoints;

    /// <summary>
    /// Name of the last committed checkpoint; OnEnable resets it to "GameObject" so the first draw
    /// never counts as a repeat unless a checkpoint has that name.
    /// </summary>
    public string currentPoint;
    private bool rerollPoint;
    private bool restartState;

    /// <summary>
    /// Speeds used: 0 while idle, spotting or attacking a door, 1.1 while walking, 4 while chasing.
    /// </summary>
    public UnityEngine.AI.NavMeshAgent NavMesh;
    /// <summary>
    /// While true, Update treats NavMesh.remainingDistance &lt;= rem as arrival and switches to
    /// Idle.
    /// </summary>
    public bool reaching = false;
    public bool chasing = false;
    /// <summary>
    /// Index into allCheckpoints and Visited; -1 marks a destination set by GoAfterMe, which makes
    /// FixedUpdate skip and makes arrival skip marking a checkpoint visited.
    /// </summary>
    public int randomPoint = 0;
    public bool canSeeYou = false;
    /// <summary>
    /// Seconds a chase survives without sight: 2 with Cross active, 3 otherwise, refilled toward 3
    /// while the player is seen.
    /// </summary>
    public float LoseTimer;
    public Door door;
    /// <summary>
    /// Set by the Chase state; while true a sighting restarts the chase at once instead of going
    /// through Spot. It expires via timerchase once chasing stops.
    /// </summary>
    public bool canChase = false;
    /// <summary>
    /// Held at 15 on every chasing frame, then counts down only while not chasing; at zero canChase
    /// clears.
    /// </summary>
    public float timerchase;
    /// <summary>
    /// Latches after a Spot so an unbroken sighting does not restart Spot every frame; cleared when
    /// the ray misses.
    /// </summary>
    public bool canChase2 = false;
    public bool attackingDoor = false;
    public Transform insideHouse;

    /// <summary>
    /// Rebuilt from zero on every Stepped call as a scaled distance, so a lower value means the
    /// step was more noticeable.
    /// </summary>
    public float hearMeter;
    public bool addonce;
    /// <summary>
    /// Distance to the player, updated near the end of Update, so checks earlier in the same Update
    /// read last frame's distance.
    /// </summary>
    public float distFloat;
    /// <summary>
    /// One flag per hit window in a DoubleSlap cycle, so each window calls DoorHitB once; both
    /// clear when the cycle wraps.
    /// </summary>
    public bool DoorGotHit1;
    public bool DoorGotHit2;

    /// <summary>
    /// Road surfaces play from FootstepsGrass, Wood2 surfaces from FootstepsWood, and running on
    /// grass or road from FootstepsGrassRun; each array read must be non-empty.
    /// </summary>
    public AudioClip[] FootstepsRoad;
    public AudioClip[] FootstepsWood;
    public AudioClip[] FootstepsWood2;
    public AudioClip[] FootstepsGrass;
    public AudioClip[] FootstepsGrassRun;
    public AudioClip[] FootstepsMat;
    public AudioClip[] FootstepsRock;
        
    /// <summary>
    /// OnTriggerStay sets exactly one of these true per surface tag; while all are false, Update
    /// plays no footsteps.
    /// </summary>
    public bool Grass;
    public bool Road;
    public bool Wood;
    public bool Mat;
    public bool Rock;
    public bool Wood2;
    /// <summary>
    /// One flag per foot per animation cycle, so each footstep plays once; both reset when the
    /// clip's normalizedTime reaches 1.
    /// </summary>
    public bool stepOne;
    public bool stepTwo;
    public AudioSource Footsteps;

    /// <summary>
    /// Its volume is eased toward a distance-based target at 0.1 per second in Update.
    /// </summary>
    public AudioSource BassRumble;
    public bool canInhale;
    public AudioClip[] Inhale;
    public AudioSource InhaleS;
    /// <summary>
    /// Seconds until the next inhale clip; drawn as an integer from 8 to 27 by Random.Range(8, 28).
    /// </summary>
    public float timerInhale;
    public AudioSource DemonScream;

    /// <summary>
    /// Snapshot of NavMesh.remainingDistance; arrival checks require it to be finite, since
    /// remainingDistance can report infinity for a path that is not yet resolved.
    /// </summary>
    public float distB;

    public bool alive = true;
    /// <summary>
    /// Cleared when the character leaves; FixedUpdate redraws any index marked true.
    /// </summary>
    public bool[] Visited;
    public int currentNr;
    public int randomr;
    /// <summary>
    /// While true, FixedUpdate keeps drawing checkpoint indexes until it finds an unvisited one.
    /// </summary>
    public bool lookfor;
    public Transform[] LeaveLoc;
    public int nrVisited = 0;
    /// <summary>
    /// Drawn in OnEnable as 2 to 8; once nrVisited reaches it, Idle heads to a leave location
    /// instead.
    /// </summary>
    public int nrToVisit;
    public int RandomLeave;

    public SwitchItems switch1;
    /// <summary>
    /// Its makesNoise flag is consumed only while the player is within 11 units.
    /// </summary>
    public RayCast raycast;

    public float actualRange;

    /// <summary>
    /// While active it shortens LoseTimer to 2 and shifts the odds in Stepped's 10–14 and 14–20
    /// bands.
    /// </summary>
    public GameObject Cross;
    /// <summary>
    /// Its volume also gates leaving: Update deactivates ME only once it has faded to 0.01 or less.
    /// </summary>
    public AudioSource chase;
    public Health Healt;

    public Transform footOne;
    public Transform footTwo;
    /// <summary>
    /// Instantiated at the stepping foot's position and rotation on every footstep.
    /// </summary>
    public GameObject sandPrefab;
    public Weather Weath;
    /// <summary>
    /// Grows near the player only in windy or rainy weather while Ouijaa.isInside is false; above
    /// 20 it sends the character to the player's position.
    /// </summary>
    public float smell;
    public Ouija Ouijaa;
    /// <summary>
    /// Raised by Stepped and lowered by Update; above 15 within 12 units, or above 35 within 12–22
    /// units, it forces a chase.
    /// </summary>
    public float step1;

    public bool killed;
    public KillScript2 Kill;
    /// <summary>
    /// Arrival distance used by the reaching check: 2 while the player is in the closet, 0
    /// otherwise.
    /// </summary>
    public float rem;
    public Closet closet;
    public Drawer Toilet;

    /// <summary>
    /// Looked up by type name in Start and read only through GetMemberValue reflection.
    /// </summary>
    public Component FpsC;
    public GameObject fpsController;
    /// <summary>
    /// True for one second after each Stepped call.
    /// </summary>
    public bool heard;
    public bool isLeaving;
    public GameObject ME;
    public MonstersAppear ass1;

    public Door doorC;

    /// <summary>
    /// Picks a uniform index over LeaveLoc; the array needs at least one entry, since
    /// Random.Range(0, 0) returns 0 and LeaveLoc[0] would then throw.
    /// </summary>
    public virtual void PickRandomLeave()
    {
        RandomLeave = UnityEngine.Random.Range(0, LeaveLoc.Length);
        NavMesh.destination = LeaveLoc[RandomLeave].position;
    }

    /// <summary>
    /// A "SoundR" trigger redirects the character to the trigger's position in Explore, unless it
    /// is already chasing.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == ("SoundR") && !chasing)
        {
            currentState = "Explore";
            NavMesh.destination = other.transform.position;
            StartCoroutine(ChangeState());
        }
    }

    /// <summary>
    /// Holds heard true for one second; while set, the not-alive branch of Update will not mark
    /// arrival.
    /// </summary>
    public virtual IEnumerator Heard()
    {
        heard = true;
        yield return new WaitForSeconds(1);
        heard = false;
    }

    /// <summary>
    /// GetComponent by type-name string returns null when no such component exists, and Stepped
    /// would then fail in GetMemberValue.
    /// </summary>
    public virtual void Start()
    {
        FpsC = fpsController.GetComponent("FirstPersonController");
    }

    /// <summary>
    /// Uses Type.GetProperty and Type.GetField with default binding, so only public members are
    /// found. When neither exists it returns null, and Stepped then takes its final else branch.
    /// </summary>
    private static object GetMemberValue(object target, string name)
    {
        var type = target.GetType();
        var property = type.GetProperty(name);
        if (property != null) return property.GetValue(target, null);
        var field = type.GetField(name);
        return field != null ? field.GetValue(target) : null;
    }

    /// <summary>
    /// Scores a player step from the distance: walking upright gives 0.32 × distFloat, walking
    /// crouched the full distFloat, and not walking 0.2 × distFloat. For example, at 40 units, not
    /// walking gives 8 and forces a Chase, walking upright gives 12.8 in the 10–14 band, and
    /// walking crouched gives 40, which triggers nothing.
    /// </summary>
    public virtual IEnumerator Stepped()
    {
        StartCoroutine(Heard());
        hearMeter = 0;

        // distFloat is read after this 0.1 s wait, so the score uses the distance at that moment.
        yield return new WaitForSeconds(0.1f);
        // The first else binds to the inner crouch test and the second else to the walking test.
        if (Equals(GetMemberValue(FpsC, "m_IsWalking"), true)) if (crouch.isCrouched == false) hearMeter = hearMeter + distFloat * 0.32f;
            else hearMeter = hearMeter + distFloat;
        else hearMeter = hearMeter + distFloat * 0.2f;

        if (!chasing)
            if (hearMeter < 10)
            {
                currentState = "Chase";
                StartCoroutine(ChangeState());
            }

            else if (hearMeter < 14)
            {
                // Random.Range with ints excludes the maximum: with Cross, 1–8 gives 4 of 8 values
                // above 4 (50%); without, 1–12 gives 8 of 12 (about 67%); step1 gains 3 to 11.
                int chance1;
                step1 = step1 + UnityEngine.Random.Range(3, 12);
                if (Cross.active) chance1 = UnityEngine.Random.Range(1, 9);
                else chance1 = UnityEngine.Random.Range(1, 13);
                if (chance1 > 4) StartCoroutine(GoAfterMe());
            }

            else if (hearMeter < 20)
            {
                // With Cross, 1–9 gives 3 of 9 values above 6 (33%); without, 1–10 gives 4 of 10
                // (40%); step1 gains 1 or 2.
                int chance3;
                step1 = step1 + UnityEngine.Random.Range(1, 3);
                if (Cross.active) chance3 = UnityEngine.Random.Range(1, 10);
                else chance3 = UnityEngine.Random.Range(1, 11);
                if (chance3 > 6) StartCoroutine(GoAfterMe());
            }

            else if (hearMeter < 35)
            {
                // Values 8 and 9 of 1–9 pass, about 22%; the "Looking" set here is replaced by
                // "Explore" when GoAfterMe finishes.
                var chance2 = UnityEngine.Random.Range(1, 10);
                if (chance2 > 7)
                {
                    currentState = "Looking";
                    StartCoroutine(GoAfterMe());
                }
            }
    }

    /// <summary>
    /// Rerolls the visit target and inhale timer each time the object is activated, then reapplies
    /// whatever currentState was left set.
    /// </summary>
    public virtual void OnEnable()
    {
        currentPoint = "GameObject";
        nrToVisit = UnityEngine.Random.Range(2, 9);
        timerInhale = UnityEngine.Random.Range(8, 28);
        StartCoroutine(ChangeState());
    }

    /// <summary>
    /// Runs on every physics step while overlapping, so a closed door under "DoorCollider" starts a
    /// new AttackDoor ChangeState on each of those steps.
    /// </summary>
    public virtual void OnTriggerStay(Collider other)
    {
        if (other.tag == "DoorB" && currentState == "Chase" && Toilet.isOpen == false)
            Toilet.Unlock();

        if (other.tag == "DoorC" && doorC.isOpen == false)
            doorC.BreakDown();

        if (other.tag == "DoorCollider")
            if (door.isOpen == false)
            {
                currentState = "AttackDoor";
                StartCoroutine(ChangeState());
            }
            else attackingDoor = false;

        // Surface tags are exclusive: each one sets its own flag and clears the other five, so the
        // last overlapped surface wins.
        if (other.transform.tag == "Grass")
        {
            Grass = true;
            Road = false;
            Wood = false;
            Mat = false;
            Rock = false;
            Wood2 = false;
        }

        if (other.transform.tag == "Road")
        {
            Grass = false;
            Road = true;
            Wood = false;
            Mat = false;
            Rock = false;
            Wood2 = false;
        }

        if (other.transform.tag == "Wood")
        {
            Grass = false;
            Road = false;
            Wood = true;
            Mat = false;
            Rock = false;
            Wood2 = false;
        }

        if (other.transform.tag == "Mat")
        {
            Grass = false;
            Road = false;
            Wood = false;
            Mat = true;
            Rock = false;
            Wood2 = false;
        }

        if (other.transform.tag == "Rock")
        {
            Grass = false;
            Road = false;
            Wood = false;
            Mat = false;
            Rock = true;
            Wood2 = false;
        }

        if (other.transform.tag == "Wood2")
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
    /// Reached from FixedUpdate with an index already known to be unvisited; clearing lookfor first
    /// stops FixedUpdate from drawing again on the next step.
    /// </summary>
    public virtual void PickRandomPoint()
    {
        lookfor = false;
        // Any two Campfire checkpoints count as the same place; a repeat sets rerollPoint so Update
        // re-arms lookfor and another point is drawn.
        if (currentPoint.Contains("Campfire") && allCheckpoints[randomPoint].name.Contains("Campfire")) rerollPoint = true;
        else if (currentPoint == allCheckpoints[randomPoint].name) rerollPoint = true;
        else
        {
            currentPoint = allCheckpoints[randomPoint].name;
            NavMesh.destination = allCheckpoints[randomPoint].position;
        }
    }

    /// <summary>
    /// Targets a snapshot of the player's position, not a live follow. randomPoint -1 stops
    /// FixedUpdate from redirecting, and on arrival the reaching check idles without marking a
    /// checkpoint.
    /// </summary>
    public virtual IEnumerator GoAfterMe()
    {
        randomPoint = -1;
        NavMesh.destination = player.position;

        foreach (UnityEngine.Animation a in Animations)
        {
            a.CrossFade("WalkLeather", 1f);
        }


        yield return new WaitForSeconds(0.3f);
        NavMesh.speed = 1.1f;
        reaching = true;
        currentState = "Explore";
        // Explore's walking speed is applied here directly; restartState makes Update rerun
        // ChangeState for the Explore branch on its next frame.
        restartState = true;
    }

    public virtual IEnumerator ChangeState()
    {
        // Cleared on every call; Update sets it true again on each frame the chase block runs.
        Healt.isChased = false;
        if (currentState == "Idle")
        {
            // Integer Range(2, 8) gives a pause of 2 to 7 whole seconds.
            float randomWait = UnityEngine.Random.Range(2, 8);
            foreach (UnityEngine.Animation a in Animations)
            {
                a.CrossFade("IdleLeather", 1f);
            }

            yield return new WaitForSeconds(0.2f);
            NavMesh.speed = 0;
            if (nrVisited < nrToVisit)
            {
                // FixedUpdate picks the next checkpoint during the pause below, so the destination
                // is set before walking resumes.
                lookfor = true;
                yield return new WaitForSeconds(randomWait);
                reaching = true;
                currentState = "Explore";
                restartState = true;
            }
            else
            {
                PickRandomLeave();
                yield return new WaitForSeconds(randomWait);
                reaching = true;
                currentState = "Explore";
                restartState = true;

                // isLeaving is raised 5 s after the leave destination is set; Update then waits
                // for arrival within 4 units before deactivating.
                yield return new WaitForSeconds(5);
                isLeaving = true;
            }
        }

        else if (currentState == "Explore")
        {
            foreach (UnityEngine.Animation a in Animations)
            {
                a.CrossFade("WalkLeather", 1f);
            }

            yield return new WaitForSeconds(0.3f);
            NavMesh.speed = 1.1f;
        }

        else if (currentState == "Chase")
        {
            // Only arms the chase; movement, animation and losing the player are handled per frame
            // in Update's chasing block.
            canChase = true;
            if (Cross.active) LoseTimer = 2;
            else LoseTimer = 3;
            reaching = false;
            chasing = true;
        }

        else if (currentState == "Spot")
        {
            foreach (UnityEngine.Animation a in Animations)
            {
                a.CrossFade("ScreamLeather", 0.5f);
            }

            reaching = false;
            chasing = false;
            NavMesh.speed = 0;
            yield return new WaitForSeconds(2);
            // Enters the chase by setting fields directly without another ChangeState, so canChase
            // and LoseTimer keep their earlier values on this path.
            currentState = "Chase";
            chasing = true;
        }

        else if (currentState == "Looking")
        {
            // Walks to the agent's existing destination, which after a lost chase is the player's
            // last position.
            reaching = true;
            foreach (UnityEngine.Animation a in Animations)
            {
                a.CrossFade("WalkLeather", 1f);
            }

            yield return new WaitForSeconds(0.2f);
            NavMesh.speed = 1.1f;
        }
        else if (currentState == "AttackDoor")
        {
            // Stops the agent; Update keeps the DoubleSlap loop and door hits going while
            // attackingDoor is true.
            NavMesh.speed = 0;
            yield return new WaitForSeconds(0.3f);
            attackingDoor = true;
            foreach (UnityEngine.Animation a in Animations)
            {
                a.CrossFade("DoubleSlap", 0.2f);
            }
        }
    }

    /// <summary>
    /// Draws at most one index per physics step: a visited index is replaced with a fresh random
    /// one and checked on the next step; an unvisited one goes to PickRandomPoint.
    /// </summary>
    public virtual void FixedUpdate()
    {
        if (lookfor == true && !Equals(randomPoint, -1))
            if (Visited[randomPoint] == true)
            {
                randomPoint = UnityEngine.Random.Range(0, allCheckpoints.Length);
            }
            else if (Visited[randomPoint] == false)
            {
                lookfor = false;
                PickRandomPoint();
            }
    }

    public virtual void Update()
    {
        actualRange = range;
        // Leaving completes only when the agent is within 4 units of its destination, the player
        // is more than 50 units away and the chase music has faded out; visit state is reset so
        // the next activation starts over.
        if (isLeaving == true && distB != Mathf.Infinity && NavMesh.remainingDistance <= 4 && distFloat > 50 && chase.volume <= 0.01f)
        {
            isLeaving = false;
            nrVisited = 0;
            for (int i = 0; i < Visited.Length; i++)
                Visited[i] = false;
            StartCoroutine(ChangeState());
            ass1.ghostOut = false;
            ME.SetActive(false);
        }
       
        if (closet.inCloset == true) rem = 2;
        else rem = 0;

        if (currentState == "Spot") NavMesh.speed = 0;
        // Kills only when the player is within 2 units and seen, and not during a door attack; the
        // object deactivates itself right after starting the kill coroutine on Kill.
        if (distFloat < 2 && currentState != "AttackDoor" && canSeeYou == true && killed == false && alive == true)
        {
            NavMesh.speed = 0;
            Kill.StartCoroutine(Kill.KillMe());
            killed = true;
            gameObject.SetActive(false);
        }

        // Within 12 units step1 decays by 1 per second and forces a chase above 15; in 12–22 units
        // it decays by 2 per second and needs 35. Beyond 22 it does not decay here.
        if (distFloat < 12)
        {
            step1 = step1 - Time.deltaTime;
            if (step1 > 15)
            {
                step1 = 0;
                currentState = "Chase";
                StartCoroutine(ChangeState());
            }
        }

        else if (distFloat < 22)
        {
            step1 = step1 - Time.deltaTime * 2;
            if (step1 > 35)
            {
                step1 = 0;
                currentState = "Chase";
                StartCoroutine(ChangeState());
            }
        }

        // Clamps run after the decay above, so neither value stays negative into the next frame.
        if (smell < 0) smell = 0;
        if (step1 < 0) step1 = 0;
        if (Weath.WeatherWindy1 == true || Weath.WeatherWindy2 == true || Weath.WeatherRainy1 == true)
            if (Ouijaa.isInside == false)
            {
                // The threshold is tested before this frame's increase, so crossing 20 takes
                // effect one frame later.
                if (smell > 20)
                {
                    smell = 0;
                    currentState = "Explore";
                    NavMesh.destination = player.position;
                    StartCoroutine(ChangeState());
                }

                // Random.Range(2, 3) is the integer overload and always returns 2, so within 15
                // units smell rises 2 per second and reaches 20 after about 10 s.
                if (distFloat < 15) smell = smell + Time.deltaTime * UnityEngine.Random.Range(2, 3);
                else if (distFloat < 25) smell = smell + Time.deltaTime * UnityEngine.Random.Range(0.3f, 1.5f);
                else if (distFloat < 35)
                    smell = smell + Time.deltaTime * UnityEngine.Random.Range(0.05f, 0.1f);
                else smell = smell - Time.deltaTime;
            }
            else
                smell = smell - Time.deltaTime;

        // Fades in at 1/3 per second, reaching 0.4 from silence in about 1.2 s, and fades out at
        // 1/20 per second, so 0.4 takes about 8 s to reach the 0.01 leaving gate.
        if (currentState == "Chase")
        {
            if (chase.isPlaying == false) chase.Play();
            if (chase.volume < 0.4f) chase.volume = chase.volume + Time.deltaTime / 3;
        }
        else if (chase.volume > 0) chase.volume = chase.volume - Time.deltaTime / 20;

        // Proximity bands feed Healt: under 11 units enemytake 4, under 18 enemytake 2, otherwise
        // 0.
        if (distFloat < 11)
        {
            Healt.enemyClose = true;
            Healt.enemytake = 4;

            if (raycast.makesNoise == true)
            {
                raycast.makesNoise = false;
                currentState = "Explore";
                NavMesh.destination = player.position;
                StartCoroutine(ChangeState());
            }
        }

        else if (distFloat < 18)
        {
            Healt.enemyClose = true;
            Healt.enemytake = 2;
        }

        else
        {
            Healt.enemyClose = false;
            Healt.enemytake = 0;
        }

        // Targets are 0 beyond 30, 0.1 in 20–30, 0.25 in 15–20 and 0.4 under 15, approached at 0.1
        // per second. Exactly 15, 20 or 30 matches no branch and leaves the volume unchanged for
        // that frame.
        if (distFloat > 30)
        {
            if (BassRumble.volume > 0) BassRumble.volume = BassRumble.volume - Time.deltaTime / 10;
            if (BassRumble.volume > 0.1f) BassRumble.volume = BassRumble.volume - Time.deltaTime / 10;
        }
        else if (distFloat > 20 && distFloat < 30)
        {
            if (BassRumble.volume < 0.1f) BassRumble.volume = BassRumble.volume + Time.deltaTime / 10;
            if (BassRumble.volume > 0.1f) BassRumble.volume = BassRumble.volume - Time.deltaTime / 10;
        }
        else if (distFloat > 15 && distFloat < 20)
        {
            if (BassRumble.volume < 0.25f) BassRumble.volume = BassRumble.volume + Time.deltaTime / 10;
            if (BassRumble.volume > 0.25f) BassRumble.volume = BassRumble.volume - Time.deltaTime / 10;
        }
        else if (distFloat < 15)
        {
            if (BassRumble.volume < 0.4f) BassRumble.volume = BassRumble.volume + Time.deltaTime / 10;
            if (BassRumble.volume > 0.4f) BassRumble.volume = BassRumble.volume - Time.deltaTime / 10;
        }

        

        // Equivalent to any state other than "Chase"; Inhale must be non-empty when a clip is
        // drawn.
        if (currentState == "Spot" || currentState != "Chase")
        {
            if (canInhale == true)
            {
                canInhale = false;
                var clipIndex = UnityEngine.Random.Range(0, Inhale.Length);
                InhaleS.clip = Inhale[clipIndex];
                InhaleS.Play();
                timerInhale = UnityEngine.Random.Range(8, 28);
            }

            if (canInhale == false)
            {
                timerInhale = timerInhale - Time.deltaTime;
                if (timerInhale < 0) canInhale = true;
            }
        }

        // Walking footsteps fall at 0.3 and 0.8 of the WalkLeather cycle. Resetting normalizedTime
        // to 0 at 1 is needed because a looping clip's normalizedTime keeps rising past 1, which
        // would leave both thresholds passed.
        if (currentState == "Explore" || currentState == "Looking")
        {
            foreach (UnityEngine.Animation a in Animations)
            {
                a.CrossFade("WalkLeather", 1f);
            }

            if (Grass == true || Road == true)
            {
                if (Animations[0]["WalkLeather"].normalizedTime >= 0.3f && stepOne == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsGrass.Length);
                    stepOne = true;
                    Instantiate(sandPrefab, footOne.transform.position, footOne.transform.rotation);
                    Footsteps.clip = FootstepsGrass[clipIndex];
                    Footsteps.Play();
                }
                

                if (Animations[0]["WalkLeather"].normalizedTime >= 0.8f && stepTwo == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsGrass.Length);
                    stepTwo = true;
                    Instantiate(sandPrefab, footTwo.transform.position, footTwo.transform.rotation);
                    Footsteps.clip = FootstepsGrass[clipIndex];
                    Footsteps.Play();
                }

                if (Animations[0]["WalkLeather"].normalizedTime >= 1)
                {
                    foreach (UnityEngine.Animation a in Animations)
                    {
                        a["WalkLeather"].normalizedTime = 0;
                    }
                    stepOne = false;
                    stepTwo = false;
                }
            }
            else if (Wood == true || Wood2 == true)
            {
                if (Animations[0]["WalkLeather"].normalizedTime >= 0.3f && stepOne == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsWood.Length);
                    stepOne = true;
                    Instantiate(sandPrefab, footOne.transform.position, footOne.transform.rotation);
                    Footsteps.clip = FootstepsWood[clipIndex];
                    Footsteps.Play();
                }

                if (Animations[0]["WalkLeather"].normalizedTime >= 0.8f && stepTwo == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsWood.Length);
                    stepTwo = true;
                    Instantiate(sandPrefab, footTwo.transform.position, footTwo.transform.rotation);
                    Footsteps.clip = FootstepsWood[clipIndex];
                    Footsteps.Play();
                }

                if (Animations[0]["WalkLeather"].normalizedTime >= 1)
                {
                    foreach (UnityEngine.Animation a in Animations)
                    {
                        a["WalkLeather"].normalizedTime = 0;
                    }
                    stepOne = false;
                    stepTwo = false;
                }
            }
            else if (Mat == true)
            {
                if (Animations[0]["WalkLeather"].normalizedTime >= 0.3f && stepOne == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsMat.Length);
                    stepOne = true;
                    Instantiate(sandPrefab, footOne.transform.position, footOne.transform.rotation);
                    Footsteps.clip = FootstepsMat[clipIndex];
                    Footsteps.Play();
                }

                if (Animations[0]["WalkLeather"].normalizedTime >= 0.8f && stepTwo == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsMat.Length);
                    stepTwo = true;
                    Instantiate(sandPrefab, footTwo.transform.position, footTwo.transform.rotation);
                    Footsteps.clip = FootstepsMat[clipIndex];
                    Footsteps.Play();
                }

                if (Animations[0]["WalkLeather"].normalizedTime >= 1)
                {
                    foreach (UnityEngine.Animation a in Animations)
                    {
                        a["WalkLeather"].normalizedTime = 0;
                    }
                    stepOne = false;
                    stepTwo = false;
                }
            }
            else if (Rock == true)
            {
                if (Animations[0]["WalkLeather"].normalizedTime >= 0.3f && stepOne == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsRock.Length);
                    stepOne = true;
                    Instantiate(sandPrefab, footOne.transform.position, footOne.transform.rotation);
                    Footsteps.clip = FootstepsRock[clipIndex];
                    Footsteps.Play();
                }

                if (Animations[0]["WalkLeather"].normalizedTime >= 0.8f && stepTwo == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsRock.Length);
                    stepTwo = true;
                    Instantiate(sandPrefab, footTwo.transform.position, footTwo.transform.rotation);
                    Footsteps.clip = FootstepsRock[clipIndex];
                    Footsteps.Play();
                }

                if (Animations[0]["WalkLeather"].normalizedTime >= 1)
                {
                    foreach (UnityEngine.Animation a in Animations)
                    {
                        a["WalkLeather"].normalizedTime = 0;
                    }
                    stepOne = false;
                    stepTwo = false;
                }
            }
        }

        else if (currentState == "Chase" || chasing == true)
        {
            if (Grass == true || Road == true)
            {
                if (Animations[0]["RunLeather"].normalizedTime >= 0.46f && stepOne == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsGrassRun.Length);
                    stepOne = true;
                    Instantiate(sandPrefab, footOne.transform.position, footOne.transform.rotation);
                    Footsteps.clip = FootstepsGrassRun[clipIndex];
                    Footsteps.Play();
                }
                    

                if (Animations[0]["RunLeather"].normalizedTime >= 0.95f && stepTwo == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsGrassRun.Length);
                    stepTwo = true;
                    Instantiate(sandPrefab, footTwo.transform.position, footTwo.transform.rotation);
                    Footsteps.clip = FootstepsGrassRun[clipIndex];
                    Footsteps.Play();
                }

                if (Animations[0]["RunLeather"].normalizedTime >= 1)
                {
                    foreach (UnityEngine.Animation a in Animations)
                    {
                        a["RunLeather"].normalizedTime = 0;
                    }

                    stepOne = false;
                    stepTwo = false;
                }
            }
            else if (Wood == true || Wood2 == true)
            {
                if (Animations[0]["RunLeather"].normalizedTime >= 0.46f && stepOne == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsWood.Length);
                    stepOne = true;
                    Instantiate(sandPrefab, footOne.transform.position, footOne.transform.rotation);
                    Footsteps.clip = FootstepsWood[clipIndex];
                    Footsteps.Play();
                }

                if (Animations[0]["RunLeather"].normalizedTime >= 0.96f && stepTwo == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsWood.Length);
                    stepTwo = true;
                    Instantiate(sandPrefab, footTwo.transform.position, footTwo.transform.rotation);
                    Footsteps.clip = FootstepsWood[clipIndex];
                    Footsteps.Play();
                }

                if (Animations[0]["RunLeather"].normalizedTime >= 1)
                {
                    foreach (UnityEngine.Animation a in Animations)
                    {
                        a["RunLeather"].normalizedTime = 0;
                    }
                    stepOne = false;
                    stepTwo = false;
                }
            }
            else if (Mat == true)
            {
                if (Animations[0]["RunLeather"].normalizedTime >= 0.46f && stepOne == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsMat.Length);
                    stepOne = true;
                    Instantiate(sandPrefab, footOne.transform.position, footOne.transform.rotation);
                    Footsteps.clip = FootstepsMat[clipIndex];
                    Footsteps.Play();
                }

                if (Animations[0]["RunLeather"].normalizedTime >= 0.96f && stepTwo == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsMat.Length);
                    stepTwo = true;
                    Instantiate(sandPrefab, footTwo.transform.position, footTwo.transform.rotation);
                    Footsteps.clip = FootstepsMat[clipIndex];
                    Footsteps.Play();
                }

                if (Animations[0]["RunLeather"].normalizedTime >= 1)
                {
                    foreach (UnityEngine.Animation a in Animations)
                    {
                        a["RunLeather"].normalizedTime = 0;
                    }

                    stepOne = false;
                    stepTwo = false;
                }
            }
            else if (Rock == true)
            {
                if (Animations[0]["RunLeather"].normalizedTime >= 0.46f && stepOne == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsRock.Length);
                    stepOne = true;
                    Instantiate(sandPrefab, footOne.transform.position, footOne.transform.rotation);
                    Footsteps.clip = FootstepsRock[clipIndex];
                    Footsteps.Play();
                }

                if (Animations[0]["RunLeather"].normalizedTime >= 0.96f && stepTwo == false)
                {
                    int clipIndex = UnityEngine.Random.Range(0, FootstepsRock.Length);
                    stepTwo = true;
                    Instantiate(sandPrefab, footTwo.transform.position, footTwo.transform.rotation);
                    Footsteps.clip = FootstepsRock[clipIndex];
                    Footsteps.Play();
                }

                if (Animations[0]["RunLeather"].normalizedTime >= 1)
                {
                    foreach (UnityEngine.Animation a in Animations)
                    {
                        a["RunLeather"].normalizedTime = 0;
                    }
                    stepOne = false;
                    stepTwo = false;
                }
            }
        }

        // DoubleSlap lands two DoorHitB calls per cycle, at 0.15 and 0.5, while door health is
        // above 0; the agent is held still every frame during the attack.
        if (attackingDoor == true)
        {
            foreach (UnityEngine.Animation a in Animations)
            {
                a.CrossFade("DoubleSlap", 0.2f);
            }

            if (door.health > 0)
            {
                if (Animations[0]["DoubleSlap"].normalizedTime > 0.15f && DoorGotHit1 == false)
                {
                    DoorGotHit1 = true;
                    door.DoorHitB();
                }

                if (Animations[0]["DoubleSlap"].normalizedTime > 0.5f && DoorGotHit2 == false)
                {
                    DoorGotHit2 = true;
                    door.DoorHitB();
                }

                if (Animations[0]["DoubleSlap"].normalizedTime >= 1)
                {
                    foreach (UnityEngine.Animation a in Animations)
                    {
                        a["DoubleSlap"].normalizedTime = 0;
                    }

                    DoorGotHit1 = false;
                    DoorGotHit2 = false;
                }
            }

            reaching = false;
            chasing = false;
            NavMesh.speed = 0;

            if (door.health <= 0)
            {
                foreach (UnityEngine.Animation a in Animations)
                {
                    a.CrossFade("IdleLeather", 0.3f);
                }
            }
            
            // Below -1000 the character walks into the house if it cannot see the player, and
            // otherwise switches straight to a chase.
            if (door.health < -1000)
                if (canSeeYou == false)
                {
                    attackingDoor = false;
                    reaching = true;
                    NavMesh.destination = insideHouse.position;
                    currentState = "Explore";
                    StartCoroutine(ChangeState());
                    foreach (UnityEngine.Animation a in Animations)
                    {
                        a.CrossFade("WalkLeather", 1f);
                    }
                }
                else
                {
                    currentState = "Chase";
                    StartCoroutine(ChangeState());
                }
        }

        // For 15 s after a chase ends a sighting re-chases directly; after canChase clears, a
        // sighting goes through Spot first.
        if (canChase == true && chasing == false)
        {
            timerchase = timerchase - Time.deltaTime;
            if (timerchase < 0)
            {
                canChase = false;
                timerchase = 0;
            }
        }

        if ((canSeeYou == true && (chasing == false) && canChase == true))
            if (attackingDoor == false)
            {
                currentState = "Chase";
                StartCoroutine(ChangeState());
            }
            else
            {
                currentState = "AttackDoor";
                StartCoroutine(ChangeState());
            }

        // Re-targets the live player position at speed 4 on every frame of the chase. For example,
        // with Cross inactive, 3 s without sight ends the chase into Looking, while sight refills
        // LoseTimer toward 3.
        if (chasing == true)
            if (alive == true)
            {
                currentState = "Chase";
                timerchase = 15;
                Healt.isChased = true;
                reaching = false;
                NavMesh.destination = player.position;
                NavMesh.speed = 4;

                foreach (UnityEngine.Animation a in Animations)
                {
                    a.CrossFade("RunLeather", 0.6f);
                }

                // LoseTimer only counts down while the player is unseen; when it runs out it is
                // set back to 3 for the next chase.
                if (canSeeYou == false)
                {
                    LoseTimer = LoseTimer - Time.deltaTime;
                    if (LoseTimer < 0)
                    {
                        chasing = false;
                        LoseTimer = 3;
                        currentState = "Looking";
                        StartCoroutine(ChangeState());
                    }
                }
                else if (LoseTimer < 3) LoseTimer = LoseTimer + Time.deltaTime;
            }
            else
            {
                currentState = "Explore";
                chasing = false;
                distB = NavMesh.remainingDistance;
                reaching = true;

                foreach (UnityEngine.Animation a in Animations)
                {
                    a.CrossFade("WalkLeather", 0.6f);
                }

                NavMesh.speed = 1.1f;
                // Arrival here uses a fixed 4-unit radius and is blocked while heard is true.
                if (distB != Mathf.Infinity && NavMesh.remainingDistance <= 4 && heard == false)
                {
                    currentState = "Idle";
                    StartCoroutine(ChangeState());
                    reaching = false;
                    Visited[randomPoint] = true;
                    nrVisited++;
                    reaching = false;
                    currentState = "Idle";
                }
            }

        if (currentState == "Idle")
        {
            // Bleeds off any speed left over at 1 per second.
            if (NavMesh.speed > 0) NavMesh.speed = NavMesh.speed - Time.deltaTime;

            foreach (UnityEngine.Animation a in Animations)
            {
                a.CrossFade("IdleLeather", 1f);
            }
        }

        if (reaching == true)
        {
            distB = NavMesh.remainingDistance;
            if (distB != Mathf.Infinity && NavMesh.remainingDistance <= rem)
            {
                // Arrival at a checkpoint marks it visited and counts it; arrival at a GoAfterMe
                // target resets randomPoint to 0 and counts nothing.
                if (randomPoint > -1)
                {
                    currentState = "Idle";
                    StartCoroutine(ChangeState());
                    reaching = false;
                    Visited[randomPoint] = true;
                    nrVisited++;
                }
                else
                {
                    randomPoint = 0;
                    currentState = "Idle";
                    StartCoroutine(ChangeState());
                    reaching = false;
                }
            }
        }

        if (rerollPoint == true)
        {
            rerollPoint = false;
            // The new index may already be visited; FixedUpdate filters it once lookfor is true.
            randomPoint = UnityEngine.Random.Range(0, allCheckpoints.Length);
            lookfor = true;
        }

        // restartState defers ChangeState to Update, letting GoAfterMe and the Idle branch queue a
        // state change from inside a coroutine.
        if (restartState == true)
        {
            restartState = false;
            StartCoroutine(ChangeState());
        }

        // distFloat is refreshed here, after the distance checks above have already read last
        // frame's value.
        Vector3 to = player.position - transform.position;
        float angle = Vector3.Angle(to, transform.forward);
        distFloat = Vector3.Distance(player.position, transform.position);

        // Sight range is 2 crouched or 5 upright when the player is unlit, has no candle and there
        // is no lightning; otherwise 5 crouched or 7 upright.
        if (detectlight.isInLight == false && detectlight.hasCandle == false && detectlight.lightning == false)
            if (crouch.isCrouched == true) range = 2;
            else range = 5;
        else if (crouch.isCrouched == true) range = 5;
        else range = 7;
        if (!(angle < -80) && !(angle > 80)) // inside 160 degree cone of vision
        {
            Rayc.LookAt(player);
            RaycastHit hit;

            Debug.DrawRay(Rayc.transform.position, Rayc.transform.forward * actualRange, Color.green);
            if (Physics.Raycast(Rayc.transform.position, Rayc.transform.forward, out hit, actualRange,
                    myLayerMask) && hit.collider.gameObject.tag == "Player")
                {
                    if (closet.inCloset == false)
                    {
                        canSeeYou = true;

                        // A sighting starts Spot only when no chase is armed and no Spot is
                        // latched; canChase2 keeps a steady sighting from restarting the scream.
                        if (canChase == false && canChase2 == false)
                        {
                            currentState = "Spot";
                            StartCoroutine(ChangeState());
                            canChase2 = true;
                        }
                    }
                    else canSeeYou = false;
                }
                else
                {
                    canSeeYou = false;
                    canChase2 = false;
                }
        }
        else canSeeYou = false;
    }

    public virtual void Main()
    {
    }
}
