/*
 * Manages which hand-held item the player holds (photo camera, video camera, candle, crucifix, or
 * nothing) and the overlays that suspend normal control: the backpack, the journal books, and
 * tripod, trap and light placement. Input handlers and coroutines change shared fields, chiefly
 * currentItem, the saved slots prv1 and prv, and the flags CanSwitch, switchWork, canInteract and
 * countdown, and then call Switch. Switch activates one item object and its slot icon and starts
 * the slot label timer that Update runs down. The overlay openers save currentItem in prv1,
 * disable the FirstPersonController component cached in Start, and switch to the empty slot 4;
 * their closers undo these steps, so Start must run before any of them. Update also drives camera
 * aiming, photos and battery drain, the recording toggle, the flash, the blur while an overlay is
 * open, and the number-key, wheel, Tab and J shortcuts.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]

public class SwitchItems : MonoBehaviour
{
    /// <summary>
    /// The four item objects map to currentItem values in Switch: Camera1 is 0, VideoCamera is 1,
    /// Candle is 2 and Crucifix is 3. Value 4 hides all of them.
    /// </summary>
    public GameObject Candle;
	
    public GameObject Camera1;
    public GameObject Phone;
    public GameObject Crucifix;
    public GameObject VideoCamera;
    /// <summary>
    /// Ranges over 0 to 4. Wheel and d-pad cycling wrap only over 0 to 3, so 4 is reached only
    /// through code that sets it directly to hide the item.
    /// </summary>
    public int currentItem;
    //for camera\\
    public GameObject playa;
    /// <summary>
    /// Cached in Start by type name and then toggled and read through dynamic. The "enabled" state
    /// of this component is what most handlers test to tell whether an overlay is open.
    /// </summary>
    private Component Com;
    public Camera CameraCamera;
    public Animation CameraAnim;
    public Animation CameraAnim1;
    /// <summary>
    /// Cleared while a camera is aimed or an object is being placed. While it is false, item
    /// changes, Inventoryy and CloseBook do nothing.
    /// </summary>
    public bool CanSwitch = true;
    public bool isZooming;
    /// <summary>
    /// Cleared whenever an overlay is open or a camera is aimed. Update shows Ics exactly when this
    /// is true, and battery replacement requires it.
    /// </summary>
    public bool canInteract = true;
    public Animation FlameAnim;
    public Crouching Crouch;
    public GameObject[] CamItems;
    /// <summary>
    /// Resolved on Cam1 by type name in Start. Every frame the camera is not aimed, Update resets
    /// Brightness to 5 and turns noise off.
    /// </summary>
    public Component bright;
    public Component Noize;
    public GameObject Cam1;
    public RawImage CandleSelected;
    public RawImage CameraSelected;
    public RawImage PhoneSelected;
    public RawImage VideoCameraSelected;
    public Animation Slot;
    /// <summary>
    /// True while the slot label is showing. Update adds frame time to tm and fades the label out.
    /// Callers that set it true just before Switch skip the SlotAppear cross-fade, and setting it
    /// false right after stops the timer, so the swap happens without the label flashing.
    /// </summary>
    public bool countdown;
    /// <summary>
    /// Seconds the slot label has been showing. Switch resets it to 0, and it is only advanced
    /// while countdown is true.
    /// </summary>
    public float tm;
    //zoom
    public Component zoom1;
    /// <summary>
    /// Its Battery field gates aiming the photo camera and loses 1.25 per photo. enabled2.BatteryB
    /// does the same gating for the video camera.
    /// </summary>
    public EnableCam enabled1;
    public EnableCam1 enabled2;
    public GameObject ReplaceBat;
    public Material[] batteries;
    public Transform batteryImg;
    public float Battery;
    public bool lowBattery = true;
    public AudioSource lowSound;
    public GameObject PhoneScreen;
    /// <summary>
    /// Spare batteries. A replace animation starts only when this is above zero. Start sets it to 4
    /// when "Batteries1Equipped" is 1, and Update shows it over an infinity sign.
    /// </summary>
    public int batteryAmount;
    public RawImage[] batteriesIcons;
    public RawImage[] rockIcons;
    public CamBatteryChange CamBatteryChange1;
    public CamBatteryChange1 CamBatteryChange2;
    public Animation PhoneAnim;
    public bool checky;
    public GameObject Ics;
    public bool checkSure;
    public PlayerSitDown sitdown;
	
 	public Transform SlotPos;

    /// <summary>
    /// Set true by the backpack and journal openers and false by their closers and by item
    /// switching. While true, Update blurs the view, and mouse clicks or d-pad presses turn journal
    /// pages if Phone is active.
    /// </summary>
    public bool bB;
    /// <summary>
    /// Tracks the Tab toggle. The number keys and the wheel clear it, so after any manual switch
    /// the next Tab press hides the item again.
    /// </summary>
    public bool bB1;
    /// <summary>
    /// Item saved by Tab before hiding and restored by the next Tab press. It is kept separate from
    /// prv1, so Tab does not disturb an overlay's saved item.
    /// </summary>
    public int prv;
    /// <summary>
    /// Item saved when an overlay opens or HideItem runs. Closers copy it back into currentItem
    /// before calling Switch.
    /// </summary>
    public int prv1;
    /// <summary>
    /// Cleared while an overlay or placement is active. It blocks number keys, wheel, d-pad and Tab
    /// switching independently of CanSwitch.
    /// </summary>
    public bool switchWork = true;

    public AudioSource playNote;
    public AudioSource zipBackpack;
    /// <summary>
    /// Stays true after an overlay closes until Update has shrunk blurSize back to zero and
    /// disabled the blur.
    /// </summary>
    public bool blure;
    public Text textt;
    public Animation BackpackUI;
    /// <summary>
    /// True while the backpack is open. CloseBook will not open the journal while it is set.
    /// </summary>
    public bool canBackpack;
    public bool canJournal;
    public CanvasGroup canvasGroup;
    public LockCursor lockk;
    public GameObject pwBook;
    public Component pwBookComp;
    public GameObject pageControl;
    public bool workJJ;
    public Animation anim1b;
    public GameObject IconZ;
    /// <summary>
    /// While true, Update cross-fades "Backpack1" and turns the view toward unrot. backpackAn1
    /// plays "Backpack2" and turns it back toward backrot.
    /// </summary>
    public bool backpackAn;
    public bool backpackAn1;
    public Transform mainCam;//основная ОСНОВНАЯ камера поворот
    public Transform unrot;
    /// <summary>
    /// Inventoryy copies mainCam's rotation here on opening, so closing the backpack returns the
    /// view to where the player was looking.
    /// </summary>
    public Transform backrot;
    public GameObject[] allBooks;
    public GameObject[] allBookScripts;
    /// <summary>
    /// Index of the open book into both allBooks and allBookScripts. The two arrays must line up
    /// index by index, with at least four entries for OpenBook3.
    /// </summary>
    public int nrF;
    public Inventory Invent;
    /// <summary>
    /// Direction of the last wheel or d-pad step (true means decreasing). Switch uses it to keep
    /// moving the same way past items the player does not own.
    /// </summary>
    public bool scrollDown;
    /// <summary>
    /// Set by Switch when skipping an unowned item leaves currentItem on a slot already passed in
    /// that call. Update then calls Switch once more on the next frame.
    /// </summary>
    public bool switchyy;
    public GameObject tripod1;
    public GameObject trap1;
    public GameObject light1;
    /// <summary>
    /// Each of these marks a placement in progress. Update shows placeIt and waits for a cancel or
    /// place click while it is set.
    /// </summary>
    public bool hasTripod;
    public bool hasTrap;
    public bool hasLight;
    public GameObject placeIt;
    public TripodRotate trip;
    public TrapRotate trapp;
    public LightRotate lightt;
    /// <summary>
    /// Each object here must carry an AddPointsPicture component, whose TakePhoto is called on
    /// every photo. GOB1 objects need AddPointsItems instead.
    /// </summary>
    public GameObject[] GOB;
    //pictures
    public GameObject[] GOB1;
    /// <summary>
    /// Toggled by the fire input while the video camera is aimed, and cleared when aiming ends.
    /// recObj mirrors it.
    /// </summary>
    public bool isRec;
    public GameObject recObj;
    public AudioSource recBeep;
    public AudioSource buttonCam;
    public Light camFlash;
    /// <summary>
    /// Toggled by F or CameraFlash while aiming. Update forces it and the light off on any frame
    /// the player is not aiming.
    /// </summary>
    public bool flashOn;
    /// <summary>
    /// Incremented by PickUpRock with no upper limit in this class. Update displays it over a fixed
    /// 5.
    /// </summary>
    public int rockAmount;
    public PauseMenu menu;
    /// <summary>
    /// Its "ifPressed" component is polled every frame for Click, Click2, LT and RT. These are the
    /// gamepad and on-screen counterparts of the mouse buttons.
    /// </summary>
    public GameObject ifpressed;
    public GameObject xboxInvent;
    /// <summary>
    /// Read from PlayerPrefs "Control" in Start, where a missing key gives 0. Only the value 1
    /// switches aiming and firing to the trigger values and shows xboxInvent with the backpack.
    /// </summary>
    public int controll;
    public Text batteryAmountTxt;
    public Text rockAmountTxt;

    // Use this for initialization
    void Start() 
    {
    	controll = PlayerPrefs.GetInt("Control");
        // Components are fetched by type name and used through dynamic, so member names are
        // resolved only at run time. A missing component or member fails at the first call, not at
        // build time.
        pwBookComp = pwBook.GetComponent("PBook");
        Com = playa.GetComponent("FirstPersonController");
        //kamera
        bright = Cam1.GetComponent("CameraFilterPack_Color_BrightContrastSaturation");
        Noize = Cam1.GetComponent("NoiseAndGrain");
        zoom1 = Cam1.GetComponent("CameraZoom");
    
        // An equipped first battery pack starts the player with 4 spares. Otherwise the value from
        // the inspector is kept.
        if (PlayerPrefs.GetInt("Batteries1Equipped") == 1)
        	batteryAmount = 4;
        CheckBattery();
    }

    /// <summary>
    /// Toggles the backpack. It opens only if the player is standing, switching is allowed, no
    /// journal is open and the player controller is enabled. It closes only once the "backpackOn"
    /// animation has finished, so a second press during opening is ignored.
    /// </summary>
    public void Inventoryy()
    {

        if (sitdown.isSitting == false && CanSwitch == true && canJournal == false)
        {
            if (bB == false)
            {
            if(((dynamic)playa.GetComponent("FirstPersonController")).enabled == true)
            {

		            // Fading out a label that is still showing before countdown is forced true
		            // below. This stops the label from staying up while the backpack is open.
		            if (countdown == true)
		                 Slot.CrossFade("SlotDisappear", 0.1f);
                    bB = true;
                    lockk.lock1 = false;
                    canBackpack = true;
                    backrot.rotation = mainCam.rotation;
                    BackpackUI.Play("backpackOn");
                    backpackAn = true;
                    countdown = true;
                    switchWork = false;
                    Crouch.canCrouch1 = false;
                    // Save the held item before hiding it, so PutBackpackDown can restore it.
                    prv1 = currentItem;
                    menu.work = false;
                    canvasGroup.alpha = 0;
                    canInteract = false;
                    ((dynamic)Com).enabled = false;
                    // Switching to slot 4 with countdown true hides every item without a
                    // slot-appear fade. countdown is then cleared so no timer runs behind the
                    // backpack.
                    currentItem = 4;
                    Switch();
                    countdown = false;
                    if (controll == 1)
                        xboxInvent.SetActive(true);
                }
            }
            else
            if(BackpackUI.isPlaying == false)
            {

                // Cursor locking and the gamepad panel change at once, while the rest of the
                // restore waits inside the coroutine.
                StartCoroutine(PutBackpackDown());
                    if (controll == 1)
                        xboxInvent.SetActive(false);

                    lockk.lock1 = true;

                }
            
        }
    }
    /// <summary>
    /// Opens book 0 after a 1.3 s delay. The player-controller check is made only at call time,
    /// before the wait. It also stops the book animator's playback before the shared open steps,
    /// which OpenJournal2 skips.
    /// </summary>
    public IEnumerator OpenJournal()
    {
        if (((dynamic)playa.GetComponent("FirstPersonController")).enabled == true)
        {
            // All books are hidden first, so only the chosen one is active when the book opens.
            foreach (GameObject a in allBooks)
            {
                a.SetActive(false);
            }

            nrF = 0;
            pwBookComp = allBookScripts[nrF].GetComponent("PBook");

            yield return new WaitForSeconds(1.3f);
            ((dynamic)pwBookComp).GetBookAnimator.StopPlayback();
            lockk.lock1 = false;
            bB = true;
            countdown = true;
            switchWork = false;
            canvasGroup.alpha = 0;
            canJournal = true;
                // The chosen book and the page controls are activated before Switch hides the held
                // item. Phone is re-enabled after Switch, because slot 4 deactivates it.
                allBooks[nrF].SetActive(true);
                pageControl.SetActive(true);
                prv1 = currentItem;
            Crouch.canCrouch1 = false;
            canInteract = false;
            ((dynamic)Com).enabled = false;
            currentItem = 4;
            menu.work = true;
            Switch();
            countdown = false;
            // Switch to 4 has just turned Phone off, so this must come after Switch for the
            // journal to show.
            Phone.SetActive(true);
            ((dynamic)pwBookComp).SetOpenCloseSpeed(2f);
            yield return new WaitForSeconds(0.075f);
            ((dynamic)pwBookComp).OpenBook();
        }
    }

    /// <summary>
    /// Same opening sequence as OpenJournal for book 0, with no controller check and no animator
    /// stop, and a shorter 0.05 s wait before OpenBook.
    /// </summary>
    public IEnumerator OpenJournal2()
    {
        foreach (GameObject a in allBooks)
        {
            a.SetActive(false);
        }
        nrF = 0;
        pwBookComp = allBookScripts[nrF].GetComponent("PBook");
        yield return new WaitForSeconds(1.3f);
        lockk.lock1 = false;
        bB = true;
        countdown = true;
        switchWork = false;
        canvasGroup.alpha = 0;
        canJournal = true;
        pageControl.SetActive(true);
        prv1 = currentItem;
        Crouch.canCrouch1 = false;
        allBooks[nrF].SetActive(true);
        menu.work = true;
        canInteract = false;
        ((dynamic)Com).enabled = false;
        currentItem = 4;
        Switch();
        countdown = false;
        Phone.SetActive(true);
        ((dynamic)pwBookComp).SetOpenCloseSpeed(2f);
        yield return new WaitForSeconds(0.05f);
        ((dynamic)pwBookComp).OpenBook();
    }

    /// <summary>
    /// Opens book 1 with the same sequence. The book object is indexed with a literal 1, which
    /// matches nrF.
    /// </summary>
    public IEnumerator OpenBook1()
    {
        foreach (GameObject a in allBooks)
        {
            a.SetActive(false);
        }
        nrF = 1;
        pwBookComp = allBookScripts[nrF].GetComponent("PBook");
        yield return new WaitForSeconds(1.3f);
        lockk.lock1 = false;
        bB = true;
        countdown = true;
        switchWork = false;
        canvasGroup.alpha = 0;
        canJournal = true;
        allBooks[1].SetActive(true);
        pageControl.SetActive(true);
        prv1 = currentItem;
        Crouch.canCrouch1 = false;
        canInteract = false;
        ((dynamic)Com).enabled = false;
        currentItem = 4;
        menu.work = true;
        Switch();
        countdown = false;
        Phone.SetActive(true);
        ((dynamic)pwBookComp).SetOpenCloseSpeed(2f);

        yield return new WaitForSeconds(0.05f);
        ((dynamic)pwBookComp).OpenBook();
    }

    /// <summary>
    /// Opens book 2 with the same sequence as OpenBook1.
    /// </summary>
    public IEnumerator OpenBook2()
    {
        foreach (GameObject a in allBooks)
        {
            a.SetActive(false);
        }
        nrF = 2;
        pwBookComp = allBookScripts[nrF].GetComponent("PBook");
        yield return new WaitForSeconds(1.3f);
        lockk.lock1 = false;
        bB = true;
        countdown = true;
        switchWork = false;
        canvasGroup.alpha = 0;
        canJournal = true;
        allBooks[2].SetActive(true);
        pageControl.SetActive(true);
        prv1 = currentItem;
        Crouch.canCrouch1 = false;
        canInteract = false;

        menu.work = true;
        ((dynamic)Com).enabled = false;
        currentItem = 4;
        Switch();
        countdown = false;
        Phone.SetActive(true);
        ((dynamic)pwBookComp).SetOpenCloseSpeed(2f);

        yield return new WaitForSeconds(0.05f);
        ((dynamic)pwBookComp).OpenBook();
    }
    /// <summary>
    /// Opens book 3. nrF is set before the books are hidden, which changes nothing since the hiding
    /// loop does not read it.
    /// </summary>
    public IEnumerator OpenBook3()
    {
        nrF = 3;
        foreach (GameObject a in allBooks)
        {
            a.SetActive(false);
        }
        pwBookComp = allBookScripts[nrF].GetComponent("PBook");
        yield return new WaitForSeconds(1.3f);
        lockk.lock1 = false;
        bB = true;
        countdown = true;
        switchWork = false;
        canvasGroup.alpha = 0;
        canJournal = true;
        allBooks[3].SetActive(true);
        menu.work = true;
        pageControl.SetActive(true);
        prv1 = currentItem;
        Crouch.canCrouch1 = false;
        canInteract = false;
        ((dynamic)Com).enabled = false;
        currentItem = 4;
        Switch();
        countdown = false;
        Phone.SetActive(true);
        ((dynamic)pwBookComp).SetOpenCloseSpeed(2f);

        yield return new WaitForSeconds(0.05f);
        ((dynamic)pwBookComp).OpenBook();
    }
    /// <summary>
    /// Closes the journal. It plays the put-down animation, then the note sound 0.075 s later, and
    /// restores control after a further 0.4 s.
    /// </summary>
    public IEnumerator PutNoteDown()
    {
        Phone.GetComponent<Animation>().Play("PutNoteDown");
        yield return new WaitForSeconds(0.075f);
        playNote.Play();
        yield return new WaitForSeconds(0.4f);
        menu.work = true;
        canInteract = true;
        switchWork = true;
        ((dynamic)Com).enabled = true;
        bB = false;
        Crouch.canCrouch1 = true;
        anim1b.Stop();
        canJournal = false;
        // Restores the item held before the journal opened. If that was slot 4, countdown is held
        // true around Switch so no slot label appears for an empty hand.
        currentItem = prv1;
        canvasGroup.alpha = 1;
        if (prv1 == 4) countdown = true;
        Switch();
        if (prv1 == 4) countdown = false;
    }

    /// <summary>
    /// Closes the backpack. backpackAn1 starts the view turning back at once, the close animation
    /// starts after 0.075 s, and control returns only after a further 1.2 s.
    /// </summary>
    public IEnumerator PutBackpackDown()
    {
        backpackAn = false;
        backpackAn1 = true;
        yield return new WaitForSeconds(0.075f);
        BackpackUI.Play("backpackOff");
        yield return new WaitForSeconds(1.2f);
        canInteract = true;
        menu.work = true;
        backpackAn1 = false;
        Crouch.canCrouch1 = true;
        switchWork = true;
        ((dynamic)Com).enabled = true;
        canBackpack = false;
        canvasGroup.alpha = 1;
        bB = false;
        // countdown is forced true around Switch, so the restored item appears without a slot
        // label.
        currentItem = prv1;
        countdown = true;
        Switch();
        countdown = false;
    }

    /// <summary>
    /// Stashes the held item in prv1 and switches to the empty slot without a label. TakeOutItem
    /// reverses this.
    /// </summary>
    public void HideItem()
    {
        if (countdown == true)
            Slot.CrossFade("SlotDisappear", 0.1f);

        prv1 = currentItem;
        countdown = true;
        currentItem = 4;
        Switch();
        countdown = false;
    }
    /// <summary>
    /// Restores prv1. The label is shown for a real item but suppressed when prv1 is 4.
    /// </summary>
    public void TakeOutItem()
    {
        currentItem = prv1;
        if (prv1 == 4)
        countdown = true;
        Switch();
        if (prv1 == 4)
        countdown = false;
    }
    /// <summary>
    /// Closes the backpack into tripod placement rather than normal play. Movement is re-enabled,
    /// but interaction, crouching, switching and the slot stay blocked until Update sees a cancel
    /// or place input. prv1 is not touched, so Update restores the item saved when the backpack
    /// opened.
    /// </summary>
    public IEnumerator PutBackpackDownTripod()
    {
        backpackAn = false;
        backpackAn1 = true;
        yield return new WaitForSeconds(0.075f);
        BackpackUI.Play("backpackOff");
        yield return new WaitForSeconds(1.2f);
        // Placement mode keeps canInteract, crouch and switchWork off, unlike PutBackpackDown.
        canInteract = false;
        backpackAn1 = false;
        Crouch.canCrouch1 = false;
        switchWork = false;
        ((dynamic)Com).enabled = true;
        menu.work = true;
        canBackpack = false;
        canvasGroup.alpha = 1;
        bB = false;
        CanSwitch = false;
        countdown = true;
        currentItem = 4;
        Switch();
        // Setting hasTripod hands control to the placement block in Update from the next frame.
        hasTripod = true;
        countdown = false;
        tripod1.SetActive(true);
    }
    /// <summary>
    /// Same as PutBackpackDownTripod but for the trap. Placing it later decrements Invent.trapAm.
    /// </summary>
    public IEnumerator PutBackpackDownTrap()
    {
        backpackAn = false;
        backpackAn1 = true;
        yield return new WaitForSeconds(0.075f);
        BackpackUI.Play("backpackOff");
        yield return new WaitForSeconds(1.2f);
        canInteract = false;
        backpackAn1 = false;
        Crouch.canCrouch1 = false;
        switchWork = false;
        ((dynamic)Com).enabled = true;
        canBackpack = false;
        canvasGroup.alpha = 1;
        bB = false;
        CanSwitch = false;
        countdown = true;
        menu.work = true;
        currentItem = 4;
        Switch();
        hasTrap = true;
        countdown = false;
        trap1.SetActive(true);
    }

    /// <summary>
    /// Same as PutBackpackDownTripod but for the light. Placing it later decrements Invent.lightAm.
    /// </summary>
    public IEnumerator PutBackpackDownLight()
    {
        backpackAn = false;
        backpackAn1 = true;
        yield return new WaitForSeconds(0.075f);
        BackpackUI.Play("backpackOff");
        yield return new WaitForSeconds(1.2f);
        canInteract = false;
        backpackAn1 = false;
        Crouch.canCrouch1 = false;
        switchWork = false;
        ((dynamic)Com).enabled = true;
        canBackpack = false;
        menu.work = true;
        canvasGroup.alpha = 1;
        bB = false;
        CanSwitch = false;
        countdown = true;
        currentItem = 4;
        Switch();
        hasLight = true;
        countdown = false;
        light1.SetActive(true);
    }
    /// <summary>
    /// Shows the item at currentItem and hides the others, sets the label text and icon, and starts
    /// the label timer. Any caller that changes currentItem must call this for the change to take
    /// effect.
    /// </summary>
    public void Switch()
    {

        // Does nothing while the game is paused with timeScale 0, so the selection change waits
        // until something calls Switch again.
        if (Time.timeScale > 0)
        {

            tm = 0;
            // The appear fade plays only if the label was not already counting down. Callers use
            // countdown to suppress it.
            if (!countdown)
                Slot.CrossFade("SlotAppear", 0.1f);
            countdown = true;
            // The slot checks are separate ifs, not an else chain, so skipping an unowned item can
            // fall into a later slot in the same call. Example: at 0 without the camera and
            // scrolling up, currentItem becomes 1, and the block for 1 runs at once.
            if (currentItem == 0)
            {
               if (Invent.camera1 == true)
                {
                    textt.text = "Camera";
                    Crucifix.SetActive(false);
                    Candle.SetActive(false);
                    Camera1.SetActive(true);
                    VideoCamera.SetActive(false);
                    Phone.SetActive(false);
                    CandleSelected.enabled = false;
                    CameraSelected.enabled = true;
                    VideoCameraSelected.enabled = false;
                    PhoneSelected.enabled = false;
                    isZooming = false;
                    // Each time the camera is taken out, the zoom, camera effects and CamItems are
                    // reset to their not-aimed state, and isZooming is cleared.
                    CameraAnim.Play("TakeOutCamera1");
 
                    ((dynamic)zoom1).enabled = false;
                    FlameAnim.Stop();
                    foreach (GameObject a in CamItems)
                    {
                        a.SetActive(false);
                    }
                    ((dynamic)bright).Brightness = 5;
                    ((dynamic)Noize).enabled = false;
                }
                else
                {
                    // Skipping down from 0 wraps to 3, and the block for 3 then runs in this same
                    // call. Skipping up moves to 1.
                    if (scrollDown == true)
                    {
                        if (currentItem > 0)
                            currentItem--;
                        else
                            currentItem = 3;
                    }
                    else
                    {
                        if (currentItem <= 2)
                            currentItem++;
                        else
                            currentItem = 0;
                    }
                    // Set whenever a skip happens. A skip to a higher slot is handled in this
                    // call, but Update calls Switch again next frame anyway.
                    switchyy = true;
                }
            }
            if (currentItem == 1)
            {
                 if (Invent.videocamera1 == true)
                {
                    textt.text = "Video Camera";
                    Candle.SetActive(false);
                    Camera1.SetActive(false);
                    VideoCamera.SetActive(true);
                    Phone.SetActive(false);
                    Crucifix.SetActive(false);
                    CameraAnim1.Play("TakeOutCamera1");
                    CandleSelected.enabled = false;
                    CameraSelected.enabled = false;
                    PhoneSelected.enabled = false;
                    VideoCameraSelected.enabled = true;
                }
                else
                {
                    if (scrollDown == true)
                    {
                        if (currentItem > 0)
                            currentItem--;
                        else
                            currentItem = 3;
                    }
                    else
                    {
                        if (currentItem <= 2)
                            currentItem++;
                        else
                            currentItem = 0;
                    }
                    switchyy = true;
                }
            }
            // The candle has no ownership check, so slot 2 is always selectable and ends any run
            // of skips.
            if (currentItem == 2)
            {
                textt.text = "Candle";
                Candle.SetActive(true);
                VideoCamera.SetActive(false);
                Camera1.SetActive(false);
                Phone.SetActive(false);
                Crucifix.SetActive(false);
               
   
                CandleSelected.enabled = true;
                CameraSelected.enabled = false;
                PhoneSelected.enabled = false;
                VideoCameraSelected.enabled = false;
            }
            // Without the cross, scrolling down moves to 2 and scrolling up wraps to 0. Both slots
            // were already passed in this call, so switchyy makes Update re-run Switch next frame
            // to show the new slot.
            if (currentItem == 3)
            {
                if (Invent.cross1 == true)
                {
                    textt.text = "Staff";
                    Phone.SetActive(false);
                    Candle.SetActive(false);
                    VideoCamera.SetActive(false);
                    Camera1.SetActive(false);
                    Crucifix.SetActive(true);
                
                    CandleSelected.enabled = false;
                    CameraSelected.enabled = false;
                    PhoneSelected.enabled = true;
                    VideoCameraSelected.enabled = false;
                }
                else
                {
                    if (scrollDown == true)
                    {
                        if (currentItem > 0)
                            currentItem--;
                        else
                            currentItem = 3;
                    }
                    else
                    {
                        if (currentItem <= 2)
                            currentItem++;
                        else
                            currentItem = 0;
                    }
                    switchyy = true;
                }
            }
            // Empty hands: every item and icon is off and the label text is cleared.
            if (currentItem == 4)
            {
                textt.text = string.Empty;
                Phone.SetActive(false);
                VideoCamera.SetActive(false);
                Candle.SetActive(false);
                Camera1.SetActive(false);
                Crucifix.SetActive(false);
           
                CandleSelected.enabled = false;
                CameraSelected.enabled = false;
                PhoneSelected.enabled = false;
                VideoCameraSelected.enabled = false;
            }
        }
    }
   

    /// <summary>
    /// Delegates the battery check to Invent.CheckStuff. Start calls it once after setting the
    /// starting count.
    /// </summary>
    public void CheckBattery()
    {
    	Invent.CheckStuff();
    }
    public void CheckBatteryB()
    {
       
    }
    /// <summary>
    /// Adds one spare and lets Invent refresh its state.
    /// </summary>
    public void PickUpBattery()
    {
    	batteryAmount++;
    	Invent.CheckStuff();
	}
	public void PickUpRock()
    {
    	rockAmount++;
	}
	public void CheckRock()
    {
    
    } 
     /// <summary>
     /// Hides every item and icon without changing currentItem, so EnableItem can bring the same
     /// item back. The label is faded out only if it was showing.
     /// </summary>
     public void DisableItem()
    {
        Phone.SetActive(false);
        Candle.SetActive(false);
        Camera1.SetActive(false);
        Crucifix.SetActive(false);

        VideoCamera.SetActive(false);
		
		        
        CandleSelected.enabled = false;
        CameraSelected.enabled = false;
        PhoneSelected.enabled = false;
        VideoCameraSelected.enabled = false;
        if (countdown == true)
        {
            Slot.CrossFade("SlotDisappear", 0.1f);
            countdown = false;
        }
    }
	
	/// <summary>
	/// Notifies every photo target, then 0.1 s later takes 1.25 from the photo camera battery,
	/// clamped at 0. Example: 2.0 becomes 0.75, and a second photo gives -0.5, clamped to 0. Update
	/// then shows ReplaceBat and ends aiming.
	/// </summary>
	public IEnumerator TakeBatteryPhoto()
	{
		foreach(GameObject a in GOB)
		{
		((dynamic)a.GetComponent("AddPointsPicture")).TakePhoto();
		}
		foreach(GameObject b in GOB1)
		{
		((dynamic)b.GetComponent("AddPointsItems")).TakePhoto();
		}
	    yield return new WaitForSeconds(0.1f);
	   
			enabled1.Battery -= 1.25f;
			if (enabled1.Battery < 0)
			enabled1.Battery = 0;
	}

	/// <summary>
	/// Re-shows the current item with countdown held true, so no label appears.
	/// </summary>
	public void EnableItem()
	{
		countdown = true;
		Switch();
		countdown = false;
	}

	public void UpdText()
	{
		Invent.UpdateText();
	}
    /// <summary>
    /// Gamepad step to the next item, wrapping 3 to 0. When a journal is open, it turns to the next
    /// page instead, since the switch branch needs the controller enabled, which the journal
    /// disables.
    /// </summary>
    public void RightDPad()
    {
        if (sitdown.isSitting == false && ((dynamic)Com).enabled == true && CanSwitch == true && switchWork == true)
        {
            scrollDown = false;
            // Step up with wrap: 0→1, 1→2, 2→3, 3→0. A value of 4 also becomes 0 here, since 4 is
            // not <= 2.
            if (currentItem <= 2)
                currentItem++;
            else
                currentItem = 0;
            bB = false;
            bB1 = false;
            Switch();
        }
        // Checked after the switch branch, which would have cleared bB. Paging therefore happens
        // only when switching was blocked.
        if (bB == true && Phone.active)
        {
            anim1b.Stop();
            anim1b.Play();
            ((dynamic)pwBookComp).NextPage();
        }

    }
    /// <summary>
    /// Button-driven counterpart of the F key. It toggles the flash light only while a camera is
    /// aimed.
    /// </summary>
    public void CameraFlash()
    {
        if (isZooming == true)
        {
            flashOn = !flashOn;
            if (flashOn == true)
            {
                buttonCam.Play();
                camFlash.enabled = true;
            }
            else
            {
                buttonCam.Play();
                camFlash.enabled = false;
            }
        }

    }

    /// <summary>
    /// Gamepad step to the previous item, wrapping 0 to 3. When a journal is open, it turns back a
    /// page instead.
    /// </summary>
    public void LeftDPad()
    {
        if (sitdown.isSitting == false && CanSwitch == true && ((dynamic)Com).enabled == true && switchWork == true)
        {
            bB = false;
            bB1 = false;

            scrollDown = true;
            if (currentItem > 0)
                currentItem--;
            else
                currentItem = 3;
            bB = false;
            Switch();
        }
        if (bB == true && Phone.active)
        {
            anim1b.Stop();
            anim1b.Play();
            ((dynamic)pwBookComp).PrevPage();
        }

    }
    /// <summary>
    /// Gamepad counterpart of the R key. It starts the matching camera's battery-change animation
    /// and coroutine only when a spare exists, nothing is animating, the player is not aiming and
    /// interaction is allowed.
    /// </summary>
    public void ReplaceBatteryX()
    {
        if (currentItem == 0)
        {
            if (sitdown.isSitting == false && CameraAnim.isPlaying == false && isZooming == false && canInteract == true)
            {

                if (batteryAmount > 0)
                {

                    CameraAnim.Play("ChangeBatteryCamera");
                    StartCoroutine(CamBatteryChange1.Replace());
                }
            }
        }
        else if (currentItem == 1)
        {

            if (sitdown.isSitting == false && CameraAnim1.isPlaying == false && isZooming == false && canInteract == true)
            {
                if (batteryAmount > 0)
                {
                    CameraAnim1.Play("ChangeBatteryCamera");
                    StartCoroutine(CamBatteryChange2.Replace());
                }
            }
        }
    }

    public bool wore;
    /// <summary>
    /// Keeps wore true for one second, so holding or repeating J within that time does not start
    /// another CloseBook.
    /// </summary>
    public IEnumerator Wor()
    {
        wore = true;
        yield return new WaitForSeconds(1);
        wore = false;
    }

    // Update is called once per frame
    void Update()
    {

        // Spare battery count is shown over an infinity sign, and the rock count over 5.
        batteryAmountTxt.text = (string.Empty + batteryAmount + "/∞");
        rockAmountTxt.text = (string.Empty + rockAmount + "/5");
        // Tripod placement: right click or Click2 cancels, and left click or Click places it when
        // trip.canDo allows. Both paths restore control and the item saved in prv1.
        if (hasTripod == true)
        {
            placeIt.SetActive(true);

            if ((Input.GetMouseButtonDown(1) || ((dynamic)ifpressed.GetComponent("ifPressed")).Click2 == true) && hasTripod == true)
            {
                placeIt.SetActive(false);
                hasTripod = false;
                tripod1.SetActive(false);
                canInteract = true;
                backpackAn1 = false;
                Crouch.canCrouch1 = true;
                switchWork = true;
                ((dynamic)Com).enabled = true;
                canBackpack = false;
                canvasGroup.alpha = 1;
                bB = false;
                currentItem = prv1;
                CanSwitch = true;
                countdown = true;
                Switch();
                countdown = false;
            }
            // Placing calls trip.Place. Unlike the trap and light paths, no inventory count is
            // decremented here.
            if ((Input.GetMouseButtonDown(0) || ((dynamic)ifpressed.GetComponent("ifPressed")).Click == true) && trip.canDo == true)
            {
                trip.Place();
                placeIt.SetActive(false);
                tripod1.SetActive(false);
                hasTripod = false;
                canInteract = true;
                backpackAn1 = false;
                Crouch.canCrouch1 = true;
                switchWork = true;
                ((dynamic)Com).enabled = true;
                canBackpack = false;
                canvasGroup.alpha = 1;
                bB = false;
                currentItem = prv1;
                CanSwitch = true;
                countdown = true;
                Switch();
                countdown = false;
            }
        }

        if (hasTrap == true)
        {
            placeIt.SetActive(true);

            if ((Input.GetMouseButtonDown(1) || ((dynamic)ifpressed.GetComponent("ifPressed")).Click2 == true) && hasTrap == true)
            {
                placeIt.SetActive(false);
                hasTrap = false;
                trap1.SetActive(false);
                canInteract = true;
                backpackAn1 = false;
                Crouch.canCrouch1 = true;
                switchWork = true;
                ((dynamic)Com).enabled = true;
                canBackpack = false;
                canvasGroup.alpha = 1;
                bB = false;
                currentItem = prv1;
                CanSwitch = true;
                countdown = true;
                Switch();
                countdown = false;
            }
            // The trap is placed only when trapp.canDo is true. Placing also uses up one trap from
            // Invent.trapAm.
            if ((Input.GetMouseButtonDown(0) || ((dynamic)ifpressed.GetComponent("ifPressed")).Click == true) && trapp.canDo == true)
            {
                trapp.Place();
                trap1.SetActive(false);
                hasTrap = false;
                canInteract = true;
                backpackAn1 = false;
                Crouch.canCrouch1 = true;
                switchWork = true;
                ((dynamic)Com).enabled = true;
                canBackpack = false;
                canvasGroup.alpha = 1;
                bB = false;
                currentItem = prv1;
                CanSwitch = true;
                countdown = true;
                placeIt.SetActive(false);
                // Only a successful place reduces the count. Cancelling returns the trap without
                // cost.
                Invent.trapAm--;
                Switch();
                countdown = false;
            }
        }
        if (hasLight == true)
        {
            placeIt.SetActive(true);

            if ((Input.GetMouseButtonDown(1) || ((dynamic)ifpressed.GetComponent("ifPressed")).Click2 == true) && hasLight == true)
            {
                placeIt.SetActive(false);
                hasLight = false;
                light1.SetActive(false);
                canInteract = true;
                backpackAn1 = false;
                Crouch.canCrouch1 = true;
                switchWork = true;
                ((dynamic)Com).enabled = true;
                canBackpack = false;
                canvasGroup.alpha = 1;
                bB = false;
                currentItem = prv1;
                CanSwitch = true;
                countdown = true;
                Switch();
                countdown = false;
            }
            // The light is placed only when lightt.canDo is true. Placing also uses up one from
            // Invent.lightAm.
            if ((Input.GetMouseButtonDown(0) || ((dynamic)ifpressed.GetComponent("ifPressed")).Click == true) && lightt.canDo == true)
            {
                lightt.Place();
                light1.SetActive(false);
                hasLight = false;
                canInteract = true;
                backpackAn1 = false;
                Crouch.canCrouch1 = true;
                switchWork = true;
                ((dynamic)Com).enabled = true;
                canBackpack = false;
                canvasGroup.alpha = 1;
                bB = false;
                currentItem = prv1;
                CanSwitch = true;
                countdown = true;
                placeIt.SetActive(false);
                Invent.lightAm--;
                Switch();
                countdown = false;
            }
        }
        // Finishes a Switch that skipped an unowned item onto a slot it had already passed.
        if (switchyy == true)
        {
            switchyy = false;
            Switch();
        }


        // While an overlay is open, clicks turn journal pages if Phone is active. The blur grows
        // at 3 per second until blurSize reaches 2, which takes about 0.67 s from 0. The check
        // comes before the add, so it can end slightly above 2.
        if (bB == true)
        {
            if (Phone.active)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    anim1b.Stop();
                    anim1b.Play();
                    ((dynamic)pwBookComp).NextPage();
                }
                if (Input.GetMouseButtonDown(1))
                {
                    anim1b.Stop();
                    anim1b.Play();
                    ((dynamic)pwBookComp).PrevPage();
                }
            }
            //blure 
            blure = true;
            ((dynamic)Cam1.GetComponent("BlurOptimized")).enabled = true;
            if (((dynamic)Cam1.GetComponent("BlurOptimized")).blurSize < 2)
            {
                ((dynamic)Cam1.GetComponent("BlurOptimized")).blurSize += Time.deltaTime * 3;
            }
        }
        else
        if (blure == true)
        {
            // After closing, blurSize shrinks at 6 per second, about 0.33 s from 2. The blur is
            // disabled and blure cleared on the first frame it is no longer positive.
            if (((dynamic)Cam1.GetComponent("BlurOptimized")).blurSize > 0)
            {
                ((dynamic)Cam1.GetComponent("BlurOptimized")).blurSize -= Time.deltaTime * 6;
            }
            else
            {
                ((dynamic)Cam1.GetComponent("BlurOptimized")).enabled = false;
                blure = false;
            }
        }

        //battery
        if (currentItem == 1)
        {
            // R key battery change for the video camera, with the same guards as ReplaceBatteryX.
            if (Input.GetKeyDown("r") && sitdown.isSitting == false && CameraAnim1.isPlaying == false && isZooming == false && canInteract == true)
            {

                if (batteryAmount > 0)
                {
                    CameraAnim1.Play("ChangeBatteryCamera");
                    StartCoroutine(CamBatteryChange2.Replace());
                }
            }

            // Holding right mouse while the video aim animation plays keeps switching locked.
            if (Input.GetMouseButton(1) && CameraAnim1.IsPlaying("CameraTarget1"))
                CanSwitch = false;
        }

        if (currentItem == 0)
        {
            if (Input.GetKeyDown("r") && sitdown.isSitting == false && CameraAnim.isPlaying == false && isZooming == false && canInteract == true)
            {
                if (batteryAmount > 0)
                {
                    CameraAnim.Play("ChangeBatteryCamera");
                    StartCoroutine(CamBatteryChange1.Replace());
                }
            }
            // An empty photo camera battery shows ReplaceBat and, if the player is aiming, drops
            // the camera back down and restores switching and interaction.
            if (enabled1.Battery <= 0)
            {
                ReplaceBat.SetActive(true);

                if (isZooming == true)
                {
                    CanSwitch = true;
                    canInteract = true;
                    isZooming = false;
                    CameraAnim.CrossFade("CameraGoBack", 0.2f);
                    FlameAnim.CrossFade("CameraDisabled", 0.1f);
                }
            }
            else
                ReplaceBat.SetActive(false);
        }
        else
         if (currentItem == 1)
        {
            // The same empty-battery handling for the video camera, using enabled2.BatteryB. Any
            // other slot hides ReplaceBat.
            if (enabled2.BatteryB <= 0)
            {

                if (isZooming == true)
                {
                    CanSwitch = true;
                    canInteract = true;
                    isZooming = false;
                    CameraAnim1.CrossFade("CameraGoBack1", 0.2f);
                    FlameAnim.CrossFade("CameraDisabled1", 0.1f);
                }
                ReplaceBat.SetActive(true);
            }
            else
                ReplaceBat.SetActive(false);
        }
        else
            ReplaceBat.SetActive(false);
        // Holding the aim button keeps CanSwitch false while either aim animation plays, so a
        // switch cannot slip in during the raise.
        if (Input.GetMouseButton(1))
        {
            if (currentItem == 0 && CameraAnim.IsPlaying("CameraTarget"))
                CanSwitch = false;
            if (currentItem == 1 && CameraAnim1.IsPlaying("CameraTarget1"))
                CanSwitch = false;
        }

        if (canInteract == false)
            Ics.SetActive(false);
        else
            Ics.SetActive(true);
        // Number keys select an item directly. Keys 1 and 2 require ownership, and they do nothing
        // if that item is already held.
        if (CanSwitch == true && switchWork == true && Input.GetKeyDown(KeyCode.Alpha1) && Invent.camera1 == true)
        {

            if (currentItem != 0)
            {
                bB1 = false;
                bB = false;
                currentItem = 0;
                Switch();
            }
        }

        if (CanSwitch == true && switchWork == true && Input.GetKeyDown(KeyCode.Alpha2) && Invent.videocamera1 == true)
        {
            if (currentItem != 1)
            {
                bB = false;
                bB1 = false;
                currentItem = 1;
                Switch();
            }
        }

        // Key 3 (candle) has no ownership or already-held check, so pressing it again re-runs
        // Switch and restarts the label timer.
        if (CanSwitch == true && switchWork == true && Input.GetKeyDown(KeyCode.Alpha3))
        {
            bB = false;
            bB1 = false;
            currentItem = 2;
            Switch();
        }
        if (CanSwitch == true && switchWork == true && Input.GetKeyDown(KeyCode.Alpha4) && Invent.cross1 == true)
        {
            bB = false;
            bB1 = false;
            currentItem = 3;
            Switch();
        }


        // J toggles the journal through CloseBook, which opens book 0 when none is open and closes
        // otherwise. Wor debounces it for one second.
        if (Input.GetKeyDown("j") && wore == false)
        {
            StartCoroutine(CloseBook());
            StartCoroutine(Wor());
        }
        // While the backpack opens, the view slerps toward unrot at rate 3. While it closes, it
        // slerps back toward backrot at rate 8, set from the view when it opened.
        if (backpackAn == true)
        {
            GetComponent<Animation>().CrossFade("Backpack1", 0.3f);
            mainCam.rotation = Quaternion.Slerp(mainCam.rotation, unrot.rotation, Time.deltaTime * 3);
        }
        if (backpackAn1 == true)
        {
            GetComponent<Animation>().CrossFade("Backpack2", 0.3f);
            mainCam.rotation = Quaternion.Slerp(mainCam.rotation, backrot.rotation, Time.deltaTime * 8);
        }


        if (Input.GetKeyDown("i"))
        {
            Inventoryy();
        }
        // Tab hides the item on one press and restores the saved prv on the next. It is blocked
        // only by switchWork, not by CanSwitch.
        if (Input.GetKeyDown(KeyCode.Tab) && switchWork == true)
        {
            if (bB1 == false)
            {
                prv = currentItem;
                currentItem = 4;
                Switch();
            }
            else
            {
                currentItem = prv;
                
                Switch();
            }
            bB1 = !bB1; 
        }
        // The label is re-requested every frame while counting. From 1.5 s SlotDisappear is also
        // requested after it in the same frame. At 2.2 s the timer stops and resets.
        if (countdown == true)
        {
            Slot.CrossFade("SlotAppear", 0.1f);

            tm += Time.deltaTime;
            if (tm > 1.5f)
            {
                Slot.CrossFade("SlotDisappear", 0.1f);
            }
            if (tm > 2.2f)
            {
                countdown = false;
                tm = 0;
            }
        }

        // Every frame the player is not aiming, the zoom icon is shown and zoom, overlays and
        // camera effects are reset. This undoes anything left on by an earlier aim.
        if (isZooming == false)
        {
            if (IconZ.active == false)
            {
                IconZ.SetActive(true);
            }

            ((dynamic)zoom1).enabled = false;
            foreach (GameObject item in CamItems)
            {
                item.SetActive(false);
            }
            ((dynamic)bright).Brightness = 5;
            ((dynamic)Noize).enabled = false;
        }

        //camera
        if (checkSure == true)
        {
            // After aiming ends, switching is re-enabled once the aim animation's normalized time
            // passes 0.9. Note that CanSwitch is also set true directly when aiming stops.
            if (currentItem == 0 && CameraAnim["CameraTarget"].normalizedTime > 0.9f)
            {
                checkSure = false;
                CanSwitch = true;
            }
            if (currentItem == 1 && CameraAnim1["CameraTarget1"].normalizedTime > 0.9f)
            {
                checkSure = false;
                CanSwitch = true;
            }
        }
        // This reads as (mouse down and not gamepad) or (gamepad and LT past 0.5). With a gamepad
        // it is true on every frame the trigger is held, so the !isPlaying checks below are what
        // prevent restarting the aim.
        if (Input.GetMouseButtonDown(1) && controll != 1 || (controll == 1 && ((dynamic)ifpressed.GetComponent("ifPressed")).LT > 0.5f))
        if (currentItem == 0)
        {
                // Aiming starts only while walking with the controller enabled, no camera
                // animation running and charge left in the battery.
                if (((dynamic)Com).enabled == true && ((dynamic)Com).m_IsWalking == true && !CameraAnim.isPlaying && enabled1.Battery > 0)
                    {
                            canInteract = false;
                            CameraAnim.CrossFade("CameraTarget", 0.2f);
                            CanSwitch = false;
                            FlameAnim.CrossFade("CameraEnabled", 0.2f);

                            isZooming = true;

                        }
                  
            

        }
        else
           if (currentItem == 1)
        {
                if (((dynamic)Com).enabled == true && ((dynamic)Com).m_IsWalking == true && !CameraAnim1.isPlaying && enabled2.BatteryB > 0)

                {
                    canInteract = false;
                    CameraAnim1.CrossFade("CameraTarget1", 0.2f);
                    CanSwitch = false;
                    FlameAnim.CrossFade("CameraEnabled1", 0.2f);
                    isZooming = true;
                }
               
        }

        //if not turned of - do this
        if (isZooming == true)
        {
            // The flash range and intensity are set every aiming frame: 10 and 0.7 for the photo
            // camera, 17 and 0.5 for the video camera.
            if (currentItem == 0)
            {
                camFlash.range = 10;
                camFlash.intensity = 0.7f;
                if (Input.GetKeyDown(KeyCode.F))
                {
                    flashOn = !flashOn;
                    if (flashOn == true)
                    {
                        buttonCam.Play();
                        camFlash.enabled = true;
                    }
                    else
                    {
                        buttonCam.Play();
                        camFlash.enabled = false;
                    }
                }
            }
            if (currentItem == 1)
            {
                camFlash.range = 17;
                camFlash.intensity = 0.5f;
                if (Input.GetKeyDown(KeyCode.F))
                {
                    flashOn = !flashOn;
                    if (flashOn == true)
                    {
                        buttonCam.Play();
                        camFlash.enabled = true;
                    }
                    else
                    {
                        buttonCam.Play();
                        camFlash.enabled = false;
                    }
                }
            }
            // Switching stays locked for as long as aiming lasts. A label that is still showing is
            // cut off quickly.
            CanSwitch = false;
            //turned off icon
            IconZ.SetActive(false);
            if (countdown == true)
            {
                Slot.CrossFade("SlotDisappear", 0.03f);
                countdown = false;
                tm = 0;
            }
            // Starting to run ends aiming and lowers whichever camera is held.
            if (((dynamic)Com).Moves == true && ((dynamic)Com).m_IsWalking == false && Crouch.CanRun == true)
            {
                isZooming = false;
                CanSwitch = true;
                canInteract = true;

                if (currentItem == 0)
                {
                    CameraAnim.CrossFade("CameraGoBack", 0.2f);
                    FlameAnim.CrossFade("CameraDisabled", 0.1f);
                }
                if (currentItem == 1)
                {
                    CameraAnim1.CrossFade("CameraGoBack1", 0.2f);
                    FlameAnim.CrossFade("CameraDisabled1", 0.1f);
                }
            }

            // Releasing the aim button, or the gamepad trigger dropping below 0.5, lowers the
            // camera. It also sets checkSure so the 0.9 normalized-time check runs. Lowering the
            // video camera also stops recording.
            if (Input.GetMouseButtonUp(1) || (controll == 1 && ((dynamic)ifpressed.GetComponent("ifPressed")).LT < 0.5f))
                if (currentItem == 0)
                {
                    checkSure = true;
                    isZooming = false;
                    CanSwitch = true;
                    canInteract = true;
                    CameraAnim.CrossFade("CameraGoBack", 0.2f);
                    FlameAnim.CrossFade("CameraDisabled", 0.1f);
                }
                else
                if (currentItem == 1)
                {
                    checkSure = true;
                    isZooming = false;
                    isRec = false;
                    recObj.SetActive(false);
                    CanSwitch = true;
                    canInteract = true;
                    CameraAnim1.CrossFade("CameraGoBack1", 0.2f);
                    FlameAnim.CrossFade("CameraDisabled1", 0.1f);
                }



            // The fire input takes a photo with the photo camera or toggles recording with the
            // video camera. With a gamepad, RT must read exactly 1.
            if (Input.GetMouseButtonDown(0) || ((((dynamic)ifpressed.GetComponent("ifPressed")).RT == 1) && controll == 1))
            if (currentItem == 0)
            {
                // A photo needs the raise animation past 90% and FlameAnim idle. Since TakePhoto
                // plays on FlameAnim, a new photo cannot start until the previous one's animation
                // ends.
                if (CameraAnim["CameraTarget"].normalizedTime > 0.9f && !FlameAnim.isPlaying)
                {
                        int photoAmount;
                        // PlayerPrefs reads 0 when the key is absent, so the first photo stores 1.
                        // The achievement check runs after the count is saved.
                        photoAmount = PlayerPrefs.GetInt("PhotoAmount");
                        PlayerPrefs.SetInt("PhotoAmount", photoAmount + 1);
                        ((dynamic)playa.GetComponent("GetSteamAchiev1")).CheckIfPhoto();
                        FlameAnim.Play("TakePhoto");
                        StartCoroutine(TakeBatteryPhoto());
                    }
                    

            }
            else
            if (currentItem == 1)
            {
                    // Each fire press flips recording. The beep plays only when recording starts,
                    // and the button sound plays both ways.
                    isRec = !isRec;
                    if (isRec == true)
                    {
                        recBeep.Play();
                        recObj.SetActive(true);
                        buttonCam.Play();
                    }
                    else
                    {
                        buttonCam.Play();
                        recObj.SetActive(false);
                    }
               
            }
        }
        else
        {
            // Outside aiming, the flash is forced off, so the next aim always starts with it off.
            camFlash.enabled = false;
            flashOn = false;
        }

        // The wheel steps items the same way as the d-pad, wrapping over 0 to 3. It requires the
        // player controller to be enabled, so it is inert while an overlay is open.
        if (Input.GetAxis("Mouse ScrollWheel") > 0 && ((dynamic)Com).enabled == true && CanSwitch == true && switchWork == true)
        {
            scrollDown = false;
            if (currentItem <= 2)
                currentItem++;
            else
                currentItem = 0;
            bB = false;
            bB1 = false;
            Switch();
        }

        if (Input.GetAxis("Mouse ScrollWheel") < 0 && CanSwitch == true && ((dynamic)Com).enabled == true && switchWork == true)
        {
            bB = false;
            bB1 = false;
            scrollDown = true;
            if (currentItem > 0)
                currentItem--;
            else
                currentItem = 3;
            bB = false;
            Switch();
        }
    }
    /// <summary>
    /// Opens or closes the journal. It returns at once if paused, sitting, switching is locked, or
    /// the page-turn animation is playing. Opening happens without the 1.3 s delay the OpenJournal
    /// variants use.
    /// </summary>
    public IEnumerator CloseBook()
    {
        if (Time.timeScale > 0 && sitdown.isSitting == false && CanSwitch == true)
        {


            if (anim1b.isPlaying) yield break;

            // The journal opens only when no backpack or other overlay is open and the controller
            // is enabled. Otherwise, if bB is already set, the journal closes.
            if (canBackpack == false)
                if (bB == false)
                {
                    if (((dynamic)Com).enabled == true)
                    {

                        if (countdown == true)
                            Slot.CrossFade("SlotDisappear", 0.1f);

                        foreach (GameObject a in allBooks)
                        {
                            a.SetActive(false);
                        }
                        nrF = 0;
                        pwBookComp = allBookScripts[nrF].GetComponent("PBook");
                        lockk.lock1 = false;
                        bB = true;
                        Invent.UpdateText();
                        countdown = true;
                        switchWork = false;
                        canvasGroup.alpha = 0;
                        canJournal = true;
                        pageControl.SetActive(true);
                        prv1 = currentItem;
                        allBooks[nrF].SetActive(true);
                        Crouch.canCrouch1 = false;
                        canInteract = false;
                        ((dynamic)Com).enabled = false;
                        currentItem = 4;
                        Switch();
                        countdown = false;
                        Phone.SetActive(true);
                        ((dynamic)pwBookComp).SetOpenCloseSpeed(2f);
                        ((dynamic)pwBookComp).OpenBook();
                    }
                }
                else
                if (Phone.GetComponent<Animation>().isPlaying) yield break;
                else
                {

                // The book closes at speed 5, faster than the opening speed of 2. Page controls
                // are hidden 0.1 s later, and PutNoteDown then restores the saved item and
                // control.
                yield return new WaitForSeconds(0.1f);
                ((dynamic)pwBookComp).SetOpenCloseSpeed(5f);
                ((dynamic)pwBookComp).CloseBook();
                yield return new WaitForSeconds(0.1f);
                lockk.lock1 = true;
                pageControl.SetActive(false);
                StartCoroutine(PutNoteDown());
            }
        }
    }

	
    public void Main()
    {
    }


}
