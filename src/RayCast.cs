/*
 * Each frame, this component casts a 2.2-unit ray forward from its transform against myLayerMask
 * and picks one branch by the tag of the collider it hits. That branch shows the matching prompt
 * icon. On a left mouse press, or when the Click property on Clickk's "ifPressed" component is
 * true, it clears that flag and acts on the hit object: opening, taking, lighting or breaking in,
 * often updating Inventory or SwitchItems counters. All of this runs only while
 * SwitchItem.canInteract is true and the game is not paused. Separately, the np flag drives a
 * timed fade of the noPlace message, and MakeNoise briefly raises makesNoise after doors and
 * drawers are opened.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

/// <summary>
/// Component attached to the player; its Update is the single dispatcher for every look-and-click
/// interaction.
/// </summary>
[Serializable]
public class RayCast : MonoBehaviour
{
    /// <summary>
    /// Set to 10 by the constructor; the ray reach used in Update is the literal 2.2, not this
    /// field.
    /// </summary>
    public float rayLength;
    /// <summary>
    /// Layers the forward ray may hit; colliders on other layers are ignored, so the tag branches
    /// never see them.
    /// </summary>
    public LayerMask myLayerMask;
    /// <summary>
    /// Refreshed each Update from the mouse position through the main camera.
    /// </summary>
    public Ray ray;
    /// <summary>
    /// One prompt icon per kind of action; IconsOff hides all seven of them together.
    /// </summary>
    public RawImage IconOpen;
    public RawImage IconChange;
    public RawImage IconInspect;
    public RawImage IconTake;
    public RawImage IconAsk;
    public RawImage IconCandle;
    public RawImage IconCrowbar;
    /// <summary>
    /// Assigned in the inspector; not read or written by the methods here.
    /// </summary>
    public GameObject PressE;
    public SwitchItems SwitchItem;
    /// <summary>
    /// Message graphic faded in while np is true; noPlace1 is the matching text and is faded in
    /// step with it.
    /// </summary>
    public RawImage noPlace;
    public Text noPlace1;
    /// <summary>
    /// When set, Update shows the noPlace message for about 2.5 seconds of unpaused time and then
    /// clears the flag itself. The Rockk branch sets it.
    /// </summary>
    public bool np;
    /// <summary>
    /// Seconds the noPlace message has been visible; only advances while timeScale is above zero.
    /// </summary>
    public float timer1;
    /// <summary>
    /// Set false while the Question, Secret1, CandleL, FireplaceL, Hatch or DoorOut branch runs
    /// unpaused. The last four set it true when paused.
    /// </summary>
    public bool isOutIt;
    /// <summary>
    /// True for a 0.7 second window that starts 0.5 seconds after a door or drawer is opened; see
    /// MakeNoise.
    /// </summary>
    public bool makesNoise;
    public Inventory inv;
    /// <summary>
    /// Ignition sounds; the candle branches pick index 0 or 1 at random, so the array needs at
    /// least two entries.
    /// </summary>
    public AudioSource[] candleLit;
    public FirePlace firepl;
    public BreakInBasement breakIn;
    /// <summary>
    /// Switches the Hatch interaction from the first break-in sequence to the second after the
    /// first click.
    /// </summary>
    public bool openedOnce;
    public PlayerSitDown sitt;
    /// <summary>
    /// Object whose "ifPressed" component exposes a Click property, read and written by name
    /// through the Boo runtime services. It serves as a second way to trigger an interaction
    /// besides the mouse button.
    /// </summary>
    public GameObject Clickk;
    public Transform cameraa;
    /// <summary>
    /// Its center, height and radius define the capsule used for the capsule cast in Update.
    /// </summary>
    public CharacterController characterControll;

    /// <summary>
    /// The constructor runs before Unity applies serialized inspector values, so 10 is only the
    /// default for a newly added component.
    /// </summary>
    public RayCast()
    {
        rayLength = 10f;
    }

    /// <summary>
    /// Started after a door or drawer is unlocked. makesNoise is false for the first 0.5 s, true
    /// for the next 0.7 s, then false again, measured in scaled time. Overlapping runs can clear
    /// the flag while a later run's window is still open.
    /// </summary>
    public virtual IEnumerator MakeNoise()
    {
        yield return new WaitForSeconds(0.5f);
        makesNoise = true;
        yield return new WaitForSeconds(0.7f);
        makesNoise = false;
    }

    /// <summary>
    /// Hides every prompt icon; used whenever the aimed object offers no action this frame or the
    /// game is paused.
    /// </summary>
    public virtual void IconsOff()
    {
        IconInspect.enabled = false;
        IconChange.enabled = false;
        IconOpen.enabled = false;
        IconTake.enabled = false;
        IconAsk.enabled = false;
        IconCandle.enabled = false;
        IconCrowbar.enabled = false;
    }

    /// <summary>
    /// A zero-duration cross-fade to alpha 0 makes both message elements invisible immediately, so
    /// the fade-in in Update starts from transparent.
    /// </summary>
    public virtual void Start()
    {
        noPlace.CrossFadeAlpha(0f, 0f, false);
        noPlace1.CrossFadeAlpha(0f, 0f, false);
    }

    public virtual void Update()
    {
        // Handled before the interaction checks, so the message keeps updating even when
        // interaction is disabled.
        if (np == true)
        {
            if (Time.timeScale > 0)
            {
                // Example: at 60 fps each frame adds about 0.0167 s, so timer1 passes 2.5 after
                // roughly 150 unpaused frames.
                timer1 += Time.deltaTime;
                noPlace.enabled = true;
                noPlace1.enabled = true;
                // Called every frame while np is set; each call retargets the fade to full alpha
                // over 0.4 s.
                noPlace.CrossFadeAlpha(1f, 0.4f, false);
                noPlace1.CrossFadeAlpha(1f, 0.4f, false);
                if (timer1 > 2.5f)
                {
                    timer1 = 0f;
                    np = false;
                    // Fades out over 0.4 s. The elements stay enabled but transparent until np is
                    // set again.
                    noPlace.CrossFadeAlpha(0f, 0.4f, false);
                    noPlace1.CrossFadeAlpha(0f, 0.4f, false);
                }
            }
            else
            {
                // While paused, ignoreTimeScale is true so the instant hide takes effect despite
                // timeScale being 0. np and timer1 are kept, so the message returns after
                // unpausing and finishes its remaining time.
                noPlace.CrossFadeAlpha(0f, 0f, true);
                noPlace1.CrossFadeAlpha(0f, 0f, true);
            }
        }

        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // The bottom point sits one tenth of the controller height below its center. Example:
        // height 2, center (0,1,0), position at origin gives bottom (0,0.8,0) and top (0,2.8,0).
        Vector3 capsuleBottom = transform.position + characterControll.center + Vector3.up * (0f - characterControll.height) * 0.1f;
        Vector3 capsuleTop = capsuleBottom + Vector3.up * characterControll.height;

        // Sweeps a capsule of the controller's radius 2.2 units forward and collects every
        // collider it touches into hits.
        RaycastHit[] hits = Physics.CapsuleCastAll(capsuleBottom, capsuleTop, characterControll.radius, transform.forward, 2.2f);

        RaycastHit hit;
        // TransformDirection ignores scale, so this vector is exactly 2.2 long; the debug line
        // then shows the same reach the raycasts use.
        Vector3 forward = transform.TransformDirection(Vector3.forward) * 2.2f;
        Debug.DrawRay(transform.position, forward, Color.green);
        // When interaction is blocked or the game is paused, none of the branches run, so the
        // icons keep whatever state they had.
        if (SwitchItem.canInteract == true && Time.timeScale > 0f)
        {
            // Each branch below repeats this raycast with identical arguments. Within one frame
            // they all return the same collider, and the chain amounts to testing its tag in turn.
            if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "Door")
            {
                // While the door's animation is playing, the prompt is hidden and clicks are
                // ignored, so an opening or closing door cannot be re-triggered mid-motion.
                if (!hit.collider.gameObject.GetComponent<Animation>().isPlaying)
                {
                    if (Time.timeScale > 0f)
                    {
                        // A door whose health is 0 or below gets no prompt and no action; the
                        // icons are left as they were.
                        if (hit.collider.gameObject.GetComponent<Door>().health > 0f)
                        {
                            IconOpen.enabled = true;
                            IconCandle.enabled = false;
                            IconCrowbar.enabled = false;
                            // Either input counts. GetMouseButtonDown is true only on the press
                            // frame, while the Click flag stays true until cleared, which is why
                            // every branch clears it first.
                            if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                            {
                                RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                                hit.collider.gameObject.GetComponent<Door>().Unlock();
                                StartCoroutine(MakeNoise());
                            }
                        }
                    }
                    else
                    {
                        IconsOff();
                    }
                }
                else
                {
                    IconsOff();
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "Drawer")
            {
                // Same guard as for doors, but the playing check uses the Drawer's own anim
                // reference rather than an Animation component on the hit object.
                if (!hit.collider.gameObject.GetComponent<Drawer>().anim.isPlaying)
                {
                    if (Time.timeScale > 0f)
                    {
                        IconInspect.enabled = false;
                        IconOpen.enabled = true;
                        IconTake.enabled = false;
                        IconCrowbar.enabled = false;
                        IconCandle.enabled = false;
                        if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                        {
                            RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                            hit.collider.gameObject.GetComponent<Drawer>().Unlock();
                            StartCoroutine(MakeNoise());
                        }
                    }
                }
                else
                {
                    IconsOff();
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "Fan")
            {
                if (Time.timeScale > 0f)
                {
                    // Only IconChange is turned on here; the other icons keep their state from
                    // earlier frames.
                    IconChange.enabled = true;
                    if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                    {
                        RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                        hit.collider.gameObject.GetComponent<Fan>().PlayFan();
                    }
                }
                else
                {
                    IconsOff();
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "Note")
            {
                if (Time.timeScale > 0f)
                {
                    IconInspect.enabled = true;
                    IconOpen.enabled = false;
                    IconAsk.enabled = false;
                    IconCrowbar.enabled = false;
                    IconTake.enabled = false;
                    IconCandle.enabled = false;
                    // ison is set true on every unpaused frame the note is aimed at.
                    hit.collider.gameObject.GetComponent<gc>().ison = true;
                    if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                    {
                        RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                        // ReadNote is skipped when hasIt is already true, so a repeated click does
                        // nothing.
                        if (!hit.collider.gameObject.GetComponent<gc>().hasIt)
                            hit.collider.gameObject.GetComponent<gc>().ReadNote();
                    }
                }
                else
                {
                    IconsOff();
                    hit.collider.gameObject.GetComponent<gc>().ison = false;
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "QNote")
            {
                if (Time.timeScale > 0f)
                {
                    IconInspect.enabled = false;
                    IconOpen.enabled = false;
                    IconAsk.enabled = false;
                    IconCrowbar.enabled = false;
                    IconTake.enabled = true;
                    IconCandle.enabled = false;
                    hit.collider.gameObject.GetComponent<PickQuestion>().ison = true;
                    if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                    {
                        RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                        // ReadNote on PickQuestion is a coroutine, so it is started through this
                        // component and runs across frames.
                        StartCoroutine(hit.collider.gameObject.GetComponent<PickQuestion>().ReadNote());
                    }
                }
                else
                {
                    IconsOff();
                    hit.collider.gameObject.GetComponent<gc>().ison = false;
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "Battery")
            {
                if (Time.timeScale > 0f)
                {
                    IconInspect.enabled = false;
                    IconOpen.enabled = false;
                    IconAsk.enabled = false;
                    IconCrowbar.enabled = false;
                    IconTake.enabled = true;
                    IconCandle.enabled = false;
                    hit.collider.gameObject.GetComponent<Battery>().ison = true;
                    if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                    {
                        RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                        // The world battery's Take runs first, then SwitchItem records the pickup.
                        hit.collider.gameObject.GetComponent<Battery>().Take();
                        SwitchItem.PickUpBattery();
                    }
                }
                else
                {
                    IconsOff();
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "Rockk")
            {
                // While sitting, this branch does nothing at all, so icons stay as they were.
                if (!sitt.isSitting)
                {
                    if (Time.timeScale > 0f)
                    {
                        // A carry limit of 5 rocks: at 5 or more the prompt is hidden and no
                        // pickup is offered.
                        if (SwitchItem.rockAmount < 5)
                        {
                            IconInspect.enabled = false;
                            IconOpen.enabled = false;
                            IconAsk.enabled = false;
                            IconCrowbar.enabled = false;
                            IconTake.enabled = true;
                            IconCandle.enabled = false;
                            hit.collider.gameObject.GetComponent<Rockk>().ison = true;
                            if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                            {
                                RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                                // rockAmount is checked a second time when the click is handled.
                                // Only when it is not below 5 does the full-hands message start
                                // through np.
                                if (SwitchItem.rockAmount < 5)
                                {
                                    hit.collider.gameObject.GetComponent<Rockk>().Take();
                                    SwitchItem.PickUpRock();
                                }
                                else
                                {
                                    np = true;
                                }
                            }
                        }
                        else
                        {
                            IconsOff();
                        }
                    }
                    else
                    {
                        IconsOff();
                    }
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "Metal1")
            {
                if (Time.timeScale > 0f)
                {
                    IconInspect.enabled = false;
                    IconOpen.enabled = false;
                    IconAsk.enabled = false;
                    IconCrowbar.enabled = false;
                    IconTake.enabled = true;
                    IconCandle.enabled = false;
                    hit.collider.gameObject.GetComponent<Metal>().ison = true;
                    if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                    {
                        RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                        hit.collider.gameObject.GetComponent<Metal>().Take();
                        // One metal piece per click; the Metal component's Take handles the world
                        // object.
                        inv.metalP += 1;
                    }
                }
                else
                {
                    IconsOff();
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "Backpack")
            {
                if (Time.timeScale > 0f)
                {
                    IconInspect.enabled = false;
                    IconOpen.enabled = false;
                    IconAsk.enabled = false;
                    IconCrowbar.enabled = false;
                    IconTake.enabled = true;
                    IconCandle.enabled = false;
                    hit.collider.gameObject.GetComponent<BackPack>().ison = true;
                    if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                    {
                        RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                        // BackPack.Take is a coroutine, started on this component.
                        StartCoroutine(hit.collider.gameObject.GetComponent<BackPack>().Take());
                    }
                }
                else
                {
                    IconsOff();
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "Wood2")
            {
                if (Time.timeScale > 0f)
                {
                    IconInspect.enabled = false;
                    IconOpen.enabled = false;
                    IconAsk.enabled = false;
                    IconCrowbar.enabled = false;
                    IconTake.enabled = true;
                    IconCandle.enabled = false;
                    hit.collider.gameObject.GetComponent<WoodPick>().ison = true;
                    if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                    {
                        RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                        hit.collider.gameObject.GetComponent<WoodPick>().Take();
                        // Adds one wood piece to the inventory count per successful click.
                        inv.woodyP += 1;
                    }
                }
                else
                {
                    IconsOff();
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "Artifact")
            {
                if (Time.timeScale > 0f)
                {
                    IconInspect.enabled = false;
                    IconOpen.enabled = false;
                    IconAsk.enabled = false;
                    IconCrowbar.enabled = false;
                    IconTake.enabled = true;
                    IconCandle.enabled = false;
                    hit.collider.gameObject.GetComponent<Artifact>().ison = true;
                    if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                    {
                        RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                        hit.collider.gameObject.GetComponent<Artifact>().Take();
                        // Increments the artifact count by exactly one per click.
                        inv.artifactA += 1;
                    }
                }
                else
                {
                    IconsOff();
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "Question")
            {
                if (Time.timeScale > 0f)
                {
                    IconInspect.enabled = false;
                    IconOpen.enabled = false;
                    isOutIt = false;
                    IconCrowbar.enabled = false;
                    IconTake.enabled = false;
                    IconCandle.enabled = false;
                    // The ask prompt is shown only while WriteText.Does is false. The click
                    // condition below checks the same flag, so DewIt can only be triggered while
                    // it is false.
                    if (!hit.collider.gameObject.GetComponent<WriteText>().Does)
                        IconAsk.enabled = true;
                    else
                        IconAsk.enabled = false;
                    if ((Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true)) &&
                        !hit.collider.gameObject.GetComponent<WriteText>().Does)
                    {
                        RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                        hit.collider.gameObject.GetComponent<WriteText>().DewIt();
                    }
                }
                else
                {
                    IconsOff();
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "Secret1")
            {
                if (Time.timeScale > 0f)
                {
                    IconInspect.enabled = false;
                    IconOpen.enabled = false;
                    isOutIt = false;
                    IconCrowbar.enabled = false;
                    IconTake.enabled = true;
                    IconCandle.enabled = false;
                    if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                    {
                        RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                        // Clicking removes the hit object from the scene outright; nothing is
                        // added to the inventory here.
                        UnityEngine.Object.Destroy(hit.collider.gameObject);
                    }
                }
                else
                {
                    IconsOff();
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "CandleL")
            {
                if (Time.timeScale > 0f)
                {
                    IconInspect.enabled = false;
                    IconOpen.enabled = false;
                    IconCrowbar.enabled = false;
                    isOutIt = false;
                    IconTake.enabled = false;
                    // Lighting needs a lighter, more than 7.5 gas, an unlit CandleLight (isWorking
                    // read by name) and the player standing. Otherwise all icons are hidden.
                    if (inv.lighter1 == true && !(inv.LighterGas <= 7.5f) && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.collider.gameObject.GetComponent("CandleLight"), "isWorking"), false) && !sitt.isSitting)
                    {
                        IconCandle.enabled = true;
                        if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                        {
                            RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                            // Calls the CandleLight component's Work method by name through the
                            // runtime invoker, with no arguments.
                            UnityRuntimeServices.Invoke(hit.collider.gameObject.GetComponent("CandleLight"), "Work", new object[0], typeof(MonoBehaviour));
                            // The cost is a float from 7.5 to 12. Example: 20 gas minus 9.3 leaves
                            // 10.7, enough for one more light. The next light costs at least 7.5,
                            // leaving at most 3.2, which fails the check above, so gas can end
                            // below zero but lighting then stops.
                            inv.LighterGas -= UnityEngine.Random.Range(7.5f, 12f);
                            // The integer Random.Range excludes its upper bound, so sound is 0 or
                            // 1.
                            int sound = UnityEngine.Random.Range(0, 2);
                            candleLit[sound].Play();
                        }
                    }
                    else
                    {
                        IconsOff();
                    }
                }
                else
                {
                    // Paused-state handling for the candle, fireplace, hatch and door-out branches
                    // also raises isOutIt.
                    isOutIt = true;
                    IconsOff();
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "FireplaceL")
            {
                if (Time.timeScale > 0f)
                {
                    IconInspect.enabled = false;
                    IconOpen.enabled = false;
                    IconCrowbar.enabled = false;
                    isOutIt = false;
                    IconTake.enabled = false;
                    // Beyond the candle conditions, the fireplace light's range must be below 0.1.
                    // A fireplace that is already lit, by this or any other route, offers no
                    // prompt.
                    if (inv.lighter1 == true && !(inv.LighterGas <= 7.5f) && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.collider.gameObject.GetComponent("CandleLight"), "isWorking"), false) && !(firepl.Lighty.range >= 0.1f) && !sitt.isSitting)
                    {
                        IconCandle.enabled = true;
                        if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                        {
                            RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                            // The fireplace object carries the same CandleLight component, so
                            // lighting it goes through the same Work call and gas cost as a
                            // candle.
                            UnityRuntimeServices.Invoke(hit.collider.gameObject.GetComponent("CandleLight"), "Work", new object[0], typeof(MonoBehaviour));
                            inv.LighterGas -= UnityEngine.Random.Range(7.5f, 12f);
                            int sound = UnityEngine.Random.Range(0, 2);
                            candleLit[sound].Play();
                        }
                    }
                    else
                    {
                        IconsOff();
                    }
                }
                else
                {
                    isOutIt = true;
                    IconsOff();
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "Hatch")
            {
                if (Time.timeScale > 0f)
                {
                    IconInspect.enabled = false;
                    isOutIt = false;
                    IconCandle.enabled = false;
                    IconTake.enabled = false;
                    // Without the crowbar the hatch shows nothing and ignores clicks.
                    if (inv.crowbar1 == true)
                    {
                        // Before the first use the crowbar icon is shown, and afterwards the open
                        // icon, matching which coroutine a click will start.
                        if (!openedOnce)
                        {
                            IconOpen.enabled = false;
                            IconCrowbar.enabled = true;
                        }
                        else
                        {
                            IconOpen.enabled = true;
                            IconCrowbar.enabled = false;
                        }

                        if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                        {
                            RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                            if (!openedOnce)
                            {
                                // openedOnce is set in the same frame the first coroutine starts,
                                // so every later click starts BreakInB instead.
                                StartCoroutine(breakIn.BreakIn());
                                openedOnce = true;
                            }
                            else
                            {
                                StartCoroutine(breakIn.BreakInB());
                            }
                        }
                    }
                    else
                    {
                        IconsOff();
                    }
                }
                else
                {
                    isOutIt = true;
                    IconsOff();
                }
            }
            else if (Physics.Raycast(transform.position, forward, out hit, 2.2f, myLayerMask) && hit.collider.gameObject.tag == "DoorOut")
            {
                if (Time.timeScale > 0f)
                {
                    IconInspect.enabled = false;
                    isOutIt = false;
                    IconCandle.enabled = false;
                    IconTake.enabled = false;
                    // Leaving through this door also requires the crowbar; the click starts GetOut
                    // on the same BreakInBasement instance used by the hatch.
                    if (inv.crowbar1 == true)
                    {
                        IconOpen.enabled = true;
                        if (Input.GetMouseButtonDown(0) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(Clickk.GetComponent("ifPressed"), "Click"), true))
                        {
                            RuntimeServices.SetProperty(Clickk.GetComponent("ifPressed"), "Click", false);
                            StartCoroutine(breakIn.GetOut());
                        }
                    }
                    else
                    {
                        IconsOff();
                    }
                }
                else
                {
                    isOutIt = true;
                    IconsOff();
                }
            }
            else
            {
                // Reached when nothing on myLayerMask is within 2.2 units or the hit collider's
                // tag matches no branch; all prompts are hidden.
                IconsOff();
            }
        }
    }
}
