/*
 * Drives an in-game inventory screen and a handheld audio recorder. The screen has three tabs,
 * each with its own array of pages that the arrow buttons step through. Start loads item ownership
 * from PlayerPrefs, and CheckStuff then greys out items the player lacks and adds up backpack
 * space. Camera, video camera and recorder batteries are refilled from one shared spare-battery
 * count held by switchh. Each frame Update runs the recorder's record, play and delete cycle, and
 * a random sound during playback can add points to ouija.SCORE. FixedUpdate rewrites the battery,
 * gas, count and score texts on every physics step.
 */
using UnityEngine;
using System.Collections;
using System;
using Boo.Lang.Runtime;

/// <summary>
/// One component holds the ownership flags, the UI references for every item, the journal pages and
/// all of the recorder's state, so every method below reads and writes the same shared fields.
/// </summary>
[Serializable]
public class Inventory : MonoBehaviour
{
    /// <summary>
    /// The three tab panels. Main1b, Books1b and Other1b leave exactly one of them active, and
    /// paging and the arrows follow whichever is active.
    /// </summary>
    public GameObject MAIN;
    public GameObject BOOKS;
    public GameObject OTHER;
    /// <summary>
    /// Tab button images, tinted white for the selected tab and grey (105) for the other two.
    /// </summary>
    public UnityEngine.UI.RawImage MainUI;
    public UnityEngine.UI.RawImage BooksUI;
    public UnityEngine.UI.RawImage OtherUI;
    public AudioSource click;
    public UnityEngine.UI.Text batterytxt1;
    public UnityEngine.UI.Text batterytxt2;
    /// <summary>
    /// Sources of the camera battery (Battery) and the video camera battery (BatteryB), which are
    /// refilled, clamped, rounded and displayed here.
    /// </summary>
    public EnableCam enabl1;
    public EnableCam1 enabl2;

    public GameObject InvObj;
    /// <summary>
    /// Rebuilt from zero on each call to CheckStuff by adding a fixed weight for each owned item.
    /// </summary>
    public int backpackSpace;
    public UnityEngine.UI.Text space;
    public UnityEngine.UI.Text batteryAm;
    public SwitchItems switchh;
    /// <summary>
    /// The default of 100 is replaced in Start by PlayerPrefs "MaxSpace", and GetInt returns 0 when
    /// that key was never saved.
    /// </summary>
    public int maxSpace = 100;

    /// <summary>
    /// Each item follows the same pattern: an ownership flag, description text, an image, and an
    /// optional "ask" object. CheckStuff greys these out when the flag is false.
    /// </summary>
    public bool camera1;
    /// <summary>
    /// Where an item has a description array, index 0 is the main text and index 1 is hidden when
    /// the item is not owned, so those arrays need at least two entries.
    /// </summary>
    public UnityEngine.UI.Text[] camera1desc;
    public UnityEngine.UI.RawImage camera1image;
    public GameObject camera1ask;
    public UnityEngine.UI.RawImage camera1imageB;

    public bool videocamera1;
    public UnityEngine.UI.Text[] videocamera1desc;
    public UnityEngine.UI.RawImage videocamera1image;
    public GameObject videocamera1ask;
    public UnityEngine.UI.RawImage videocamera1imageB;

    public bool gopro1;
    public UnityEngine.UI.Text gopro1desc;
    public UnityEngine.UI.RawImage gopro1image;
    public GameObject gopro1ask;


    public bool statue1;
    public UnityEngine.UI.Text statue1desc;
    public UnityEngine.UI.RawImage statue1image;
    public bool statue2;
    public UnityEngine.UI.Text statue2desc;
    public UnityEngine.UI.RawImage statue2image;
    /// <summary>
    /// Alternate objects for the second statue, which HaveStatue2 swaps.
    /// </summary>
    public GameObject WorkingS2;
    public GameObject NormalS2;

    public bool audiorecorder1;
    public UnityEngine.UI.Text[] audiorecorder1desc;
    public UnityEngine.UI.RawImage audiorecorder1image;
    public GameObject audiorecorder1ask;

    public bool cross1;
    public UnityEngine.UI.Text cross1desc;
    public UnityEngine.UI.RawImage cross1image;
    public GameObject cross1ask;
    public UnityEngine.UI.RawImage cross1imageB;

    public bool book1;
    public UnityEngine.UI.Text[] book1desc;
    public UnityEngine.UI.RawImage book1image;
    public GameObject book1ask;

    public bool lockpick1;
    public UnityEngine.UI.Text[] lockpick1desc;
    public UnityEngine.UI.RawImage lockpick1image;

    public bool book2;
    public UnityEngine.UI.Text[] book2desc;
    public UnityEngine.UI.RawImage book2image;
    public GameObject book2ask;

    public bool book3;
    public UnityEngine.UI.Text[] book3desc;
    public UnityEngine.UI.RawImage book3image;
    public GameObject book3ask;

    public bool lighter1;
    public UnityEngine.UI.Text[] lighter1desc;
    public UnityEngine.UI.RawImage lighter1image;
    public GameObject lighter1ask;

    public bool map1;
    public UnityEngine.UI.Text map1desc;
    public UnityEngine.UI.RawImage map1image;
    public GameObject map1ask;

    public bool tripod1;
    public UnityEngine.UI.Text tripod1desc;
    public UnityEngine.UI.RawImage tripod1image;
    public GameObject tripod1ask;
    public bool tripod2;
    public UnityEngine.UI.Text tripod2desc;
    /// <summary>
    /// Shown in place of tripod2desc when tripod2 is not owned. CheckStuff toggles both texts in
    /// either direction.
    /// </summary>
    public UnityEngine.UI.Text tripod2noitem;
    public UnityEngine.UI.RawImage tripod2image;
    public GameObject tripod2ask;

    public bool crowbar1;
    public UnityEngine.UI.Text crowbar1desc;
    public UnityEngine.UI.RawImage crowbar1image;
    public GameObject crowbar1ask;

    public bool eyes1;
    public UnityEngine.UI.Text eyes1desc;
    public UnityEngine.UI.RawImage eyes1image;

    /// <summary>
    /// Starts as owned and is never loaded from PlayerPrefs, so CheckStuff shows it as available
    /// unless this is cleared.
    /// </summary>
    public bool ouija1 = true;
    public UnityEngine.UI.Text ouija1desc;
    public UnityEngine.UI.RawImage ouija1image;
    public UnityEngine.GameObject ouija1ask;
    public UnityEngine.UI.Text ouija1noitem;

    public bool audiorecOn;

    /// <summary>
    /// Enabled while the recorder has no recording and disabled while one exists. DeleteRec calls
    /// its UnreadNote when there is nothing to delete.
    /// </summary>
    public gc readn;
    public UnityEngine.UI.Text rectxt;
    public GameObject recObj;
    public UnityEngine.UI.Text textext;
    /// <summary>
    /// True while recording. Update then drains the battery and counts recTime down.
    /// </summary>
    public bool isRec;
    /// <summary>
    /// Recording countdown in seconds. Update resets it to 10 on every frame in which it is not
    /// recording, which caps a recording at about 10 seconds.
    /// </summary>
    public float recTime = 10;
    public UnityEngine.UI.Text recTimeTxt;
    public UnityEngine.UI.Text leftMouseTxt;
    public UnityEngine.UI.Text rightMouseTxt;
    /// <summary>
    /// Length of the current recording in seconds. A value of 1 or less is treated as no recording
    /// by Update, PlayRecording and DeleteRec.
    /// </summary>
    public float recordedTime;
    /// <summary>
    /// Looked up by name in Start. Its "workk" property is set through Boo's late-bound
    /// RuntimeServices.SetProperty, which turns that rotation on or off around the recorder.
    /// </summary>
    public Component rotateobj;
    public GameObject rotateObjC;
    public bool playing;
    /// <summary>
    /// Playback position in seconds. Playback stops once it reaches recordedTime.
    /// </summary>
    public float floatt;
    public AudioSource butt;
    /// <summary>
    /// Background hiss that Update loops while a recording plays and stops when it does not.
    /// </summary>
    public AudioSource Noise;
    /// <summary>
    /// Recorder battery in percent. It drains at 0.6 per second while recording and 1.25 per second
    /// while playing, and it is refilled 50 at a time by ReplaceAudioRBattery.
    /// </summary>
    public float batteryA = 100;

    /// <summary>
    /// Candidate sounds for playback. randomS is drawn from 1 to Length-1, and 0 means no sound, so
    /// entry 0 is never played by Update but is still stopped on the stop paths.
    /// </summary>
    public AudioSource[] allSounds;
    /// <summary>
    /// Set once the delay of the first playback has passed. After that, replays of the same
    /// recording skip the roll and the points award. Record and DeleteRec clear it.
    /// </summary>
    public bool randomizeOnce;
    /// <summary>
    /// delayy marks a pending sound, delayF counts time since playback began, and delayA is the
    /// random wait of 0.5 to 3 seconds before the sound.
    /// </summary>
    public bool delayy;
    public float delayF;
    public float delayA;
    public int randomS;

    public GameObject AudioR;

    public Ouija ouija;
    /// <summary>
    /// Keeps Update from starting the Points coroutine more than once per recording.
    /// </summary>
    public bool addpointsB;
    public GameObject pointsAdd;
    public UnityEngine.UI.Text WhatTxt;

    public UnityEngine.UI.Text BatteryCameraText;
    public UnityEngine.UI.Text BatteryVideoCameraText;
    public UnityEngine.UI.Text BatteryAudioText;

    /// <summary>
    /// Lighter gas percent. It is only clamped at 0 and displayed here.
    /// </summary>
    public float LighterGas = 100;
    public UnityEngine.UI.Text LighterText;

    /// <summary>
    /// Journal pages. page1 is rebuilt by UpdateText, and AddEntry appends to page3, spilling into
    /// page3b.
    /// </summary>
    public UnityEngine.UI.Text page1;
    public UnityEngine.UI.Text page2;
    public UnityEngine.UI.Text page3;
    public UnityEngine.UI.Text page3b;
    public string Entry;
    /// <summary>
    /// Hidden in Start when the crowbar is owned.
    /// </summary>
    public GameObject TriggerHatch;

    /// <summary>
    /// End-of-session summaries, written by FinalCheck and again on every FixedUpdate.
    /// </summary>
    public UnityEngine.UI.Text texttt;
    public UnityEngine.UI.Text texttt2;

    public UnityEngine.UI.Text metalPieces;

    public int metalP;
    public int woodyP;
    public int artifactA;

    public int trapAm;
    public int lightAm;
    public UnityEngine.UI.Text trapAmText;
    public UnityEngine.UI.Text lightAmText;

    /// <summary>
    /// When true, the summary leaves out the experience line and FixedUpdate closes the inventory
    /// through switchh.
    /// </summary>
    public bool killed;

    public GameObject arrowLeft;
    public GameObject arrowRight;
    /// <summary>
    /// Pages of each tab with the index of the visible one. The paging methods assume that only the
    /// page at that index is active.
    /// </summary>
    public GameObject[] MainItems;
    public int MainNr;
    public GameObject[] BookItems;
    public int BookNr;
    public GameObject[] OtherItems;
    public int OtherNr;

    /// <summary>
    /// The PC set is shown by default. Start swaps to the Xbox set when PlayerPrefs "Control" is 1.
    /// </summary>
    public GameObject[] PCButtons;
    public GameObject[] XboxButtons;

    public GameObject ifPressed;
    /// <summary>
    /// Swapped by HaveStatue.
    /// </summary>
    public GameObject Working;
    public GameObject Normal;

    /// <summary>
    /// Sets arrow visibility from the active tab's page index: the left arrow shows past page 0,
    /// and the right arrow hides on the last page. For example, a tab with 3 pages at index 0 shows
    /// only the right arrow, and a tab with 1 page shows neither. If more than one panel were
    /// active, the later block would win.
    /// </summary>
    public virtual void Check()
    {
        if (MAIN.active)
        {
            if (MainNr > 0)
                arrowLeft.SetActive(true);
            else
                arrowLeft.SetActive(false);
            if (MainNr == (MainItems.Length - 1))
                arrowRight.SetActive(false);
            else
                arrowRight.SetActive(true);
        }
        if (BOOKS.active)
        {
            if (BookNr > 0)
                arrowLeft.SetActive(true);
            else
                arrowLeft.SetActive(false);
            if (BookNr == (BookItems.Length - 1))
                arrowRight.SetActive(false);
            else
                arrowRight.SetActive(true);
        }
        if (OTHER.active)
        {
            if (OtherNr > 0)
                arrowLeft.SetActive(true);
            else
                arrowLeft.SetActive(false);
            if (OtherNr == (OtherItems.Length - 1))
                arrowRight.SetActive(false);
            else
                arrowRight.SetActive(true);
        }
    }
    /// <summary>
    /// Advances only the first active tab, checked in the order MAIN, BOOKS, OTHER, and does
    /// nothing on the last page. It hides every page, then shows the new one. For example, with 3
    /// pages at index 1 it moves to index 2, shows the left arrow and hides the right one.
    /// </summary>
    public virtual void NextMain()
    {
        if (MAIN.active)
        {
            if (MainNr < (MainItems.Length - 1))
            {
                MainNr++;
                // Deactivating every page, rather than just the previous one, keeps a single page
                // visible even if others were left on.
                foreach (GameObject item in MainItems)
                {
                    item.SetActive(false);
                }
                MainItems[MainNr].SetActive(true);
                if (MainNr > 0)
                    arrowLeft.SetActive(true);
                if (MainNr == (MainItems.Length - 1))
                    arrowRight.SetActive(false);
            }
        }
        else
        {
            if (BOOKS.active)
            {
                if (BookNr < (BookItems.Length - 1))
                {
                    BookNr++;
                    foreach (GameObject item in BookItems)
                    {
                        item.SetActive(false);
                    }
                    BookItems[BookNr].SetActive(true);
                    if (BookNr > 0)
                        arrowLeft.SetActive(true);
                    if (BookNr == (BookItems.Length - 1))
                        arrowRight.SetActive(false);
                }
            }
            else
            {
                if (OTHER.active)
                {
                    if (OtherNr < (OtherItems.Length - 1))
                    {
                        OtherNr++;
                        foreach (GameObject item in OtherItems)
                        {
                            item.SetActive(false);
                        }
                        OtherItems[OtherNr].SetActive(true);
                        if (OtherNr > 0)
                            arrowLeft.SetActive(true);
                        if (OtherNr == (OtherItems.Length - 1))
                            arrowRight.SetActive(false);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Mirror of NextMain. It steps back one page, hides the left arrow on reaching 0, and re-shows
    /// the right arrow because the tab is no longer on its last page.
    /// </summary>
    public virtual void BackMain()
    {
        if (MAIN.active)
        {
            if (MainNr > 0)
            {
                MainNr--;
                foreach (GameObject item in MainItems)
                {
                    item.SetActive(false);
                }
                MainItems[MainNr].SetActive(true);
                if (MainNr == 0)
                    arrowLeft.SetActive(false);
                if (MainNr == (MainItems.Length - 1))
                    arrowRight.SetActive(false);
                else 
                    arrowRight.SetActive(true);
            }
        }
        else
        {
            if (BOOKS.active)
            {
                if (BookNr > 0)
                {
                    BookNr--;
                    foreach (GameObject item in BookItems)
                    {
                        item.SetActive(false);
                    }
                    BookItems[BookNr].SetActive(true);
                    if (BookNr == 0)
                        arrowLeft.SetActive(false);
                    if (BookNr == (BookItems.Length - 1))
                        arrowRight.SetActive(false);
                    else
                        arrowRight.SetActive(true);
                }
            }
            else {
                if (OTHER.active)
                {
                    if (OtherNr > 0)
                    {
                        OtherNr--;
                        foreach (GameObject item in OtherItems)
                        {
                            item.SetActive(false);
                        }
                        OtherItems[OtherNr].SetActive(true);
                        if (OtherNr == 0)
                            arrowLeft.SetActive(false);
                        if (OtherNr == (OtherItems.Length - 1))
                            arrowRight.SetActive(false);
                        else
                            arrowRight.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// SCORE appears twice, once as evidence points and once as experience. When killed, the
    /// experience line is dropped. FixedUpdate writes the same strings on every step.
    /// </summary>
    public virtual void FinalCheck()
    {
        if (!killed)
        {
            texttt.text = "Collected evidence points: " + ouija.SCORE + "\n" + "Experience + " + ouija.SCORE + "\n" + "Press Escape / A Button to continue";
            texttt2.text = "Collected evidence points: " + ouija.SCORE + "\n" + "Experience + " + ouija.SCORE + "\n" + "Press Escape / A Button to continue";
        }
        else
        {
            texttt.text = "Collected evidence points: " + ouija.SCORE + "\n" + "Press Escape / A Button to continue";
            texttt2.text = "Collected evidence points: " + ouija.SCORE + "\n" + "Press Escape / A Button to continue";
        }
    }

    /// <summary>
    /// Only reloads the value. The "(used)" text keeps the old maximum until CheckStuff runs again.
    /// </summary>
    public virtual void ChangeMaxSpace()
    {
        maxSpace = PlayerPrefs.GetInt("MaxSpace");
    }
    /// <summary>
    /// Check runs first so the arrows match the starting tab. Ownership flags are then loaded
    /// before CheckStuff, which reads them. The loads only ever set flags to true, so flags already
    /// set in the Inspector stay set. statue1, statue2, book3 and ouija1 are not loaded here.
    /// </summary>
    public virtual void Start()
    {
        Check();
        // Swaps the visible control hints to the gamepad set.
        if (PlayerPrefs.GetInt("Control") == 1)
        {
            foreach (GameObject button in PCButtons)
            {
                button.SetActive(false);
            }
            foreach (GameObject button in XboxButtons)
            {
                button.SetActive(true);
            }
        }
        maxSpace = PlayerPrefs.GetInt("MaxSpace");
        if (PlayerPrefs.GetInt("Camera1Equipped") == 1)
            camera1 = true;
        if (PlayerPrefs.GetInt("VideoCamera1Equipped") == 1)
            videocamera1 = true;
        if (PlayerPrefs.GetInt("GoPro1Equipped") == 1)
            gopro1 = true;
        if (PlayerPrefs.GetInt("Eyes1Equipped") == 1)
            eyes1 = true;
        if (PlayerPrefs.GetInt("Recorder1Equipped") == 1)
            audiorecorder1 = true;
        if (PlayerPrefs.GetInt("Cross1Equipped") == 1)
            cross1 = true;
        if (PlayerPrefs.GetInt("Book1Equipped") == 1)
            book1 = true;
        if (PlayerPrefs.GetInt("Lockpick1Equipped") == 1)
            lockpick1 = true;
        if (PlayerPrefs.GetInt("Book2Equipped") == 1)
            book2 = true;
        if (PlayerPrefs.GetInt("Lighter1Equipped") == 1)
            lighter1 = true;
        if (PlayerPrefs.GetInt("Map1Equipped") == 1)
            map1 = true;
        if (PlayerPrefs.GetInt("Tripod1Equipped") == 1)
            tripod1 = true;
        if (PlayerPrefs.GetInt("Tripod2Equipped") == 1)
            tripod2 = true;
        if (PlayerPrefs.GetInt("Crowbar1Equipped") == 1)
            crowbar1 = true;
        // GetComponent with a string name returns a plain Component, which is why later writes to
        // "workk" go through RuntimeServices.
        rotateobj = rotateObjC.GetComponent("RotateObj");
        CheckStuff();
        if (crowbar1)
        {
            TriggerHatch.SetActive(false);
        }
    }

    /// <summary>
    /// Fills page3 first and moves to page3b once page3 passes 180 characters. The length is
    /// checked before appending, so page3 can overrun by one entry. For example, at 175 characters
    /// a 30-character entry still goes to page3, which reaches 206, and the next entry goes to
    /// page3b.
    /// </summary>
    public virtual void AddEntry()
    {
        if (page3.text.Length <= 180)
            page3.text = page3.text + (Entry + "\n");
        else
            page3b.text = page3b.text + (Entry + "\n");
    }

    /// <summary>
    /// Spends one spare battery to add 50 percent, but only while the camera is below 100 and a
    /// spare exists. For example, 70 becomes 120 and is clamped to 100, still costing one battery.
    /// The click plays even when nothing changes, and enabl1.Bat() runs afterwards either way.
    /// </summary>
    public virtual void ReplaceCameraBattery()
    {
        click.Play();
        if ((switchh.batteryAmount > 0) && (!(enabl1.Battery >= 100)))
        {
            enabl1.Battery = (enabl1.Battery + 50);
            switchh.batteryAmount = (switchh.batteryAmount - 1);
            switchh.CheckBatteryB();
            batteryAm.text = String.Empty + switchh.batteryAmount + " left";
        }
        if (!(enabl1.Battery <= 100))
            enabl1.Battery = 100;
        enabl1.Bat();
    }
    /// <summary>
    /// Same refill rule as ReplaceCameraBattery, applied to the video camera's BatteryB and
    /// followed by enabl2.Bat().
    /// </summary>
    public virtual void ReplaceVideoCameraBattery()
    {
        click.Play();
        if ((switchh.batteryAmount > 0) && (!(enabl2.BatteryB >= 100)))
        {
            enabl2.BatteryB = (enabl2.BatteryB + 50);
            switchh.batteryAmount = (switchh.batteryAmount - 1);
            switchh.CheckBatteryB();
            batteryAm.text = String.Empty + switchh.batteryAmount + " left";
        }
        if (!(enabl2.BatteryB <= 100))
            enabl2.BatteryB = 100;
        enabl2.Bat();
    }
    /// <summary>
    /// Same refill rule for the recorder battery. There is no follow-up call here, and FixedUpdate
    /// shows the new value on its next step.
    /// </summary>
    public virtual void ReplaceAudioRBattery()
    {
        click.Play();
        if ((switchh.batteryAmount > 0) && (!(batteryA >= 100)))
        {
            batteryA = (batteryA + 50);
            switchh.batteryAmount = (switchh.batteryAmount - 1);
            switchh.CheckBatteryB();
            batteryAm.text = String.Empty + switchh.batteryAmount + " left";
        }
        if (!(batteryA <= 100))
            batteryA = 100;
    }

    /// <summary>
    /// Recomputes backpack space from scratch and greys out unowned items: dark translucent image
    /// colours, disabled Shadow components, "You don't have this item." text and hidden ask
    /// objects. Only tripod2 and ouija1 have an owned branch that restores full colour. For the
    /// others, the owned branch only adds space.
    /// </summary>
    public virtual void CheckStuff()
    {
        backpackSpace = 0;
        // The inventory panel is hidden whenever the item UI is rebuilt.
        InvObj.SetActive(false);
        if (!camera1)
        {
            camera1desc[0].text = "You don't have this item.";
            camera1desc[1].enabled = false;
            camera1desc[0].fontSize = 19;

            camera1image.color = new Color32(10, 10, 10, 200);
            camera1imageB.color = new Color32(10, 10, 10, 150);

            camera1image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            camera1imageB.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            camera1ask.SetActive(false);
        }
        else
        {
            // Space weights: camera, video camera, book1, lockpick, book2 and book3 take 20;
            // recorder, cross and map take 10; lighter takes 5; each tripod takes 50; crowbar
            // takes 40. GoPro, eyes, statues and ouija take nothing. For example, a camera,
            // tripod1 and lighter give 75.
            backpackSpace += 20;
        }
        if (!eyes1)
        {
            eyes1desc.text = "You don't have this item.";
            eyes1desc.fontSize = 19;

            eyes1image.color = new Color32(10, 10, 10, 200);

            eyes1image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
        }
        if (!videocamera1)
        {
            videocamera1desc[0].text = "You don't have this item.";
            videocamera1desc[1].enabled = false;
            videocamera1desc[0].fontSize = 19;

            videocamera1image.color = new Color32(10, 10, 10, 200);
            videocamera1imageB.color = new Color32(10, 10, 10, 150);

            videocamera1image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            videocamera1imageB.GetComponent<UnityEngine.UI.Shadow >().enabled = false;
            videocamera1ask.SetActive(false);
        }
        else
        {
            backpackSpace += 20;
        }
        if (!gopro1)
        {
            gopro1desc.text = "You don't have this item.";
            gopro1desc.fontSize = 19;

            gopro1image.color = new Color32(10, 10, 10, 200);

            gopro1image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            gopro1ask.SetActive(false);
        }
        if (!statue1)
        {
            statue1desc.text = "You don't have this item.";
            statue1desc.fontSize = 19;

            statue1image.color = new Color32(10, 10, 10, 200);

            statue1image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
        }
        if (!statue2)
        {
            statue2desc.text = "You don't have this item.";
            statue2desc.fontSize = 19;

            statue2image.color = new Color32(10, 10, 10, 200);

            statue2image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
        }
        if (!audiorecorder1)
        {
            audiorecorder1desc[0].text = "You don't have this item.";
            audiorecorder1desc[1].enabled = false;
            audiorecorder1desc[0].fontSize = 19;

            audiorecorder1image.color = new Color32(10, 10, 10, 200);

            audiorecorder1image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            audiorecorder1ask.SetActive(false);
        }
        else
        {
            backpackSpace += 10;
        }
        if (!cross1)
        {
            cross1desc.text = "You don't have this item.";
            cross1desc.fontSize = 19;

            cross1image.color = new Color32(10, 10, 10, 200);
            cross1imageB.color = new Color32(10, 10, 10, 150);

            cross1image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            cross1imageB.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            cross1ask.SetActive(false);
        }
        else
        {
            backpackSpace += 10;
        }
        if (!book1)
        {
            book1desc[0].text = "You don't have this item.";
            book1desc[1].enabled = false;
            book1desc[0].fontSize = 19;

            book1image.color = new Color32(10, 10, 10, 200);

            book1image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            book1ask.SetActive(false);
        }
        else
        {
            backpackSpace += 20;
        }
        if (!lockpick1)
        {
            lockpick1desc[0].text = "You don't have this item.";
            lockpick1desc[0].fontSize = 19;

            lockpick1image.color = new Color32(10, 10, 10, 200);

            lockpick1image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
        }
        else
        {
            backpackSpace += 20;
        }
        if (!book2)
        {
            book2desc[0].text = "You don't have this item.";
            book2desc[1].enabled = false;
            book2desc[0].fontSize = 19;

            book2image.color = new Color32(10, 10, 10, 200);

            book2image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            book2ask.SetActive(false);
        }
        else
        {
            backpackSpace += 20;
        }
        if (!book3)
        {
            book3desc[0].text = "You don't have this item.";
            book3desc[1].enabled = false;
            book3desc[0].fontSize = 19;
            // With the second text line hidden, the main text is moved to a fixed local y. Only
            // book3 and lighter1 get this shift.
            Vector3 position = book3desc[0].transform.localPosition;
            position.y = -73.8f;
            book3desc[0].transform.localPosition = position;

            book3image.color = new Color32(10, 10, 10, 200);

            book3image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            book3ask.SetActive(false);
        }
        else
        {
            backpackSpace += 20;
        }
        if (!lighter1)
        {
            lighter1desc[0].text = "You don't have this item.";
            lighter1desc[1].enabled = false;
            lighter1desc[0].fontSize = 19;
            Vector3 position = lighter1desc[0].transform.localPosition;
            position.y = -73.8f;
            lighter1desc[0].transform.localPosition = position;

            lighter1image.color = new Color32(10, 10, 10, 200);

            lighter1image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            lighter1ask.SetActive(false);
        }
        else
        {
            backpackSpace += 5;
        }
        if (!map1)
        {
            map1desc.text = "You don't have this item.";
            map1desc.fontSize = 19;

            map1image.color = new Color32(10, 10, 10, 200);

            map1image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            map1ask.SetActive(false);
        }
        else
        {
            backpackSpace += 10;
        }
        if (!tripod1)
        {
            tripod1desc.text = "You don't have this item.";
            tripod1desc.fontSize = 19;

            tripod1image.color = new Color32(10, 10, 10, 200);

            tripod1image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            tripod1ask.SetActive(false);
        }
        else
        {
            backpackSpace += 50;
        }
        if (!tripod2)
        {
            tripod2desc.enabled = false;
            tripod2noitem.enabled = true;

            tripod2image.color = new Color32(10, 10, 10, 200);

            tripod2image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            tripod2ask.SetActive(false);
        }
        else
        {
            tripod2desc.enabled = true;
            tripod2noitem.enabled = false;

            tripod2image.color = new Color32(255, 255, 255, 255);

            tripod2image.GetComponent<UnityEngine.UI.Shadow>().enabled = true;
            tripod2ask.SetActive(true);
            backpackSpace += 50;
        }
        if (!ouija1)
        {
            ouija1desc.enabled = false;
            ouija1noitem.enabled = true;

            ouija1image.color = new Color32(10, 10, 10, 200);

            ouija1image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            ouija1ask.SetActive(false);
        }
        else
        {
            ouija1desc.enabled = true;
            ouija1noitem.enabled = false;

            ouija1image.color = new Color32(255, 255, 255, 255);

            ouija1image.GetComponent<UnityEngine.UI.Shadow>().enabled = true;
            ouija1ask.SetActive(true);
        }
        if (!crowbar1)
        {
            crowbar1desc.text = "You don't have this item.";
            crowbar1desc.fontSize = 19;

            crowbar1image.color = new Color32(10, 10, 10, 200);

            crowbar1image.GetComponent<UnityEngine.UI.Shadow>().enabled = false;
            crowbar1ask.SetActive(false);
        }
        else
        {
            backpackSpace += 40;
        }

        // For example, a backpackSpace of 75 with maxSpace 100 shows "(75/100 used)".
        space.text = "(" + backpackSpace + "/" + maxSpace + " used)";
    }

    /// <summary>
    /// Started from Update the first time the delayed sound plays. It waits one second and awards
    /// points only if playback is still running then, so stopping within that second forfeits them.
    /// </summary>
    public virtual IEnumerator Points()
    {
        yield return (new WaitForSeconds(1));
        if (playing)
        {
            int upgr = PlayerPrefs.GetInt("AudioRecorderUpgrade");
            int points = default(int);

            // Upgrade levels 0 to 4 map to 150, 187, 225, 262 and 300 points, roughly +37.5 per
            // level. Any other stored value leaves points at 0, and 0 is still added and shown as
            // "+0".
            if (upgr == 0)
                points = 150;
            if (upgr == 1)
                points = 187;
            if (upgr == 2)
                points = 225;
            if (upgr == 3)
                points = 262;
            if (upgr == 4)
                points = 300;

            // Shows the amount on the pop-up, restarts its "addpoints" animation from the
            // beginning, and adds the points to the shared score.
            pointsAdd.GetComponent<UnityEngine.UI.Text>().text = "+" + points;
            WhatTxt.text = "Sounds";
            pointsAdd.GetComponent<Animation>().Stop();
            pointsAdd.GetComponent<Animation>().CrossFade("addpoints", 0.1f);
            ouija.SCORE = ouija.SCORE + points;
        }
    }

    /// <summary>
    /// Marks the first statue as owned and swaps its normal object for the working one. CheckStuff
    /// does not run here, so its inventory entry keeps its earlier look until the next CheckStuff.
    /// </summary>
    public virtual void HaveStatue()
    {
        statue1 = true;
        Normal.SetActive(false);
        Working.SetActive(true);
    }

    public virtual void HaveStatue2()
    {
        statue2 = true;
        NormalS2.SetActive(false);
        WorkingS2.SetActive(true);
    }

    /// <summary>
    /// Rebuilds the stats page from ouija's counters, the crafting counts and the PlayerPrefs
    /// upgrade levels. Levels are stored from 0 and shown plus one, so a CameraUpgrade of 2 reads
    /// "3/5". Recorded footage is rounded to whole seconds.
    /// </summary>
    public virtual void UpdateText()
    {
        int rec = Mathf.RoundToInt(ouija.Recorded);

        page1.text = "Evidence points: " + ouija.SCORE + "\n" + "Paranormal photos taken: " + ouija.TakenPictures + "\n" + "Paranormal footage recorded: " + rec + " sec." + "\n" + "\n" + "Crafting resources" + "\n" + "Metal pieces: " + metalP + "\n" + "Wood pieces: " + woodyP + "\n" + "Artifacts: " + artifactA + "\n" + "\n" + "Upgrades" + "\n" + "Camera upgrades: " + (PlayerPrefs.GetInt("CameraUpgrade") + 1) + "/5" + "\n" + "Video Camera upgrades: " + (PlayerPrefs.GetInt("VideoCameraUpgrade") + 1) + "/5" + "\n" + "Head-mount Camera upgrades: " + (PlayerPrefs.GetInt("GoProUpgrade") + 1) + "/2" + "\n" + "Audio Recorder upgrades: " + (PlayerPrefs.GetInt("AudioRecorderUpgrade") + 1) + "/5" + "\n" + "Camera & Tripod upgrades: " + (PlayerPrefs.GetInt("CameraTripodUpgrade") + 1) + "/3" + "\n" + "M. Sensor Camera & Tr. upgrades: " + (PlayerPrefs.GetInt("MotionCameraTripodUpgrade") + 1) + "/3" + "\n" + "Backpack upgrades: " + (PlayerPrefs.GetInt("BackpackUpgrade") + 1) + "/6";
    }

    /// <summary>
    /// Keeps the displays in step with the underlying values on every physics step. Battery and gas
    /// values are rounded to whole percents, for example a camera Battery of 67.6 shows "Battery:
    /// 68%". When the recorder battery has gone below zero, the recorder is also shut down.
    /// </summary>
    public virtual void FixedUpdate()
    {
        int cameraBattery = default(int);
        int videoCameraBattery = default(int);

        // After death, switchh.Inventoryy is called while switchh.bB is set.
        if (killed && switchh.bB)
            switchh.Inventoryy();
        if (!(LighterGas >= 0))
            LighterGas = 0;
        if (!killed)
        {
            texttt.text = "Collected evidence points: " + ouija.SCORE + "\n" + "Experience + " + ouija.SCORE + "\n" + "Press Escape / A Button to continue";
            texttt2.text = "Collected evidence points: " + ouija.SCORE + "\n" + "Experience + " + ouija.SCORE + "\n" + "Press Escape / A Button to continue";
        }
        else
        {
            texttt.text = "Collected evidence points: " + ouija.SCORE + "\n" + "Press Escape / A Button to continue";
            texttt2.text = "Collected evidence points: " + ouija.SCORE + "\n" + "Press Escape / A Button to continue";
        }

        cameraBattery = Mathf.RoundToInt(enabl1.Battery);
        videoCameraBattery = Mathf.RoundToInt(enabl2.BatteryB);
        // Stored in a float, but the value is already rounded, so the text shows a whole number.
        float recorderBattery = Mathf.RoundToInt(batteryA);
        float gasLeft = Mathf.RoundToInt(LighterGas);

        batteryAm.text = String.Empty + switchh.batteryAmount + " left";
        trapAmText.text = String.Empty + trapAm + " left";
        lightAmText.text = String.Empty + lightAm + " left";

        batterytxt1.text = "Battery: " + cameraBattery + "%";
        batterytxt2.text = "Battery: " + videoCameraBattery + "%";
        LighterText.text = "Gas left: " + gasLeft + "%";
        audiorecorder1desc[1].text = "Battery: " + recorderBattery + "%";


        BatteryCameraText.text = String.Empty + cameraBattery + "%";
        BatteryVideoCameraText.text = String.Empty + videoCameraBattery + "%";
        BatteryAudioText.text = String.Empty + recorderBattery + "%";

        // Once the battery is empty, all recorder state is reset and the recorder UI reports a
        // dead battery. This runs on the physics step that finds batteryA below 0; setting it to 0
        // keeps it from running again until a new battery is drained.
        if (batteryA < 0)
        {
            this.batteryA = 0;
            this.playing = false;
            this.isRec = false;
            this.Noise.Stop();
            this.rectxt.text = "Record";
            this.butt.Play();
            this.floatt = 0;
            this.playing = false;
            this.recordedTime = 0;
            this.readn.enabled = true;
            // Turns the rotation back on, because with the recording gone the recorder no longer
            // owns the mouse buttons.
            RuntimeServices.SetProperty(this.rotateobj, "workk", true);
            this.leftMouseTxt.text = "Rotate";
            this.rightMouseTxt.text = "Go back";
            this.recTimeTxt.text = string.Empty;
            this.textext.text = "Battery is dead.";
            this.recObj.SetActive(true);
        }
    }

    /// <summary>
    /// Toggles recording. It does nothing while the battery is at or below 0, while the recorder
    /// object is inactive, or while playing. When a new recording starts over one longer than 1
    /// second, the old one is discarded and the rotate controls come back. Stopping only flips
    /// isRec.
    /// </summary>
    public virtual void Record()
    {
        if (!((batteryA <= 0) || !(this.AudioR.active) || playing))
        {
            this.randomizeOnce = false;
            this.floatt = 0;
            this.addpointsB = false;
            this.butt.Play();
            this.floatt = 0;
            this.playing = false;
            if (!((recordedTime <= 1) || isRec))
            {
                this.recordedTime = 0;

                // The button texts read "Delete" only while a recording is being offered, so this
                // restores the default controls just in that state.
                if (this.rightMouseTxt.text == "Delete")
                {
                    this.leftMouseTxt.text = "Rotate";
                    this.rightMouseTxt.text = "Go back";
                    this.readn.enabled = true;
                    RuntimeServices.SetProperty(this.rotateobj, "workk", true);
                }

            }
            this.isRec = !this.isRec;
        }
    }

    /// <summary>
    /// Toggles playback of a finished recording longer than 1 second, provided it is not recording
    /// and the battery is above 0. On the first start, a roll against a score-based threshold
    /// decides whether one random sound plays after a random delay.
    /// </summary>
    public virtual void PlayRecording()
    {
        if (!(isRec || (recordedTime <= 1) || (batteryA <= 0) || !(this.AudioR.active)))
        {
            this.butt.Play();
            this.floatt = 0;
            this.delayF = 0;
            if (!playing)
            {
                int roll = default(int);
                this.delayy = true;
                if (!randomizeOnce)
                    roll = UnityEngine.Random.Range(1, 100);
                if (!randomizeOnce)
                {
                    int threshold = default(int);
                    if (this.ouija.SCORE >= 1250)
                        threshold = 50;
                    else if (this.ouija.SCORE < 500)
                        threshold = 85;
                    else if (this.ouija.SCORE < 1250)
                        threshold = 70;
                    // The roll is between 1 and 99. A sound plays only when the roll exceeds the
                    // threshold, so a higher score lowers it and raises the chance. At a score of 1300
                    // it is 50 and about half of the rolls succeed. At 400 it is 85 and about 14 of 99
                    // succeed.
                    if (roll > threshold)
                    {
                        // Picks index 1 to Length-1 and a float delay of 0.5 to 3 seconds. For
                        // example, with 4 sounds the index is 1, 2 or 3.
                        this.randomS = UnityEngine.Random.Range(1, this.allSounds.Length);
                        this.delayA = UnityEngine.Random.Range(0.5f, 3);
                    }
                    else
                        this.randomS = 0;
                }
            }
            else
            {
                // Stopping cancels a pending sound and silences the chosen one. With no sound
                // chosen, randomS is 0 and entry 0 is stopped instead.
                this.delayy = false;
                this.allSounds[randomS].Stop();
            }
            this.playing = !this.playing;
        }
    }

    /// <summary>
    /// With the recorder active and not recording, this deletes a recording longer than 1 second if
    /// the battery is above 0. It clears playback and roll state, stops the sounds and hands the
    /// mouse back to rotation. With no such recording, the else branch calls readn.UnreadNote.
    /// </summary>
    public virtual void DeleteRec()
    {
        if ((this.AudioR.active) && !(this.isRec))
            if (!(this.recordedTime <= 1))
            {
                if (!(this.batteryA <= 0))
                {
                    this.randomizeOnce = false;
                    this.Noise.Stop();
                    this.butt.Play();
                    this.floatt = 0;
                    this.playing = false;
                    this.recordedTime = 0;
                    this.readn.enabled = true;
                    RuntimeServices.SetProperty(this.rotateobj, "workk", true);
                    this.leftMouseTxt.text = "Rotate";
                    this.rightMouseTxt.text = "Go back";
                    this.recObj.SetActive(false);
                    this.allSounds[randomS].Stop();
                }
            }
            else
                readn.UnreadNote();
    }
    /// <summary>
    /// Runs the recorder each frame, but only while the battery is above 0 and the recorder object
    /// is active. R toggles recording. Recording drains the battery and counts down. Otherwise the
    /// finished recording is idle or playing, with right click deleting it and left click toggling
    /// playback.
    /// </summary>
    public virtual void Update()
    {
        if (!(this.batteryA <= 0) && (this.AudioR.active))
        {
            if (Input.GetKeyDown(KeyCode.R))
            {
                this.Record();
            }
            if (isRec)
            {
                this.batteryA = (this.batteryA - (Time.deltaTime * 0.6f));
                this.rectxt.text = "Stop rec.";
                this.textext.text = "Recording...";
                this.recObj.SetActive(true);
                this.recTime = (this.recTime - Time.deltaTime);
                this.recordedTime = (this.recordedTime + Time.deltaTime);
                // Below 9.5 the rounded value has one digit, so a zero is padded in. For example,
                // 7.4 shows "0:07" and 9.6 shows "0:10".
                if (!(this.recTime < 9.5))
                    this.recTimeTxt.text = ("0:" + Mathf.RoundToInt(this.recTime));
                else
                    this.recTimeTxt.text = "0:0" + Mathf.RoundToInt(recTime);
                // The countdown ends the recording after about 10 seconds. Anything over 1 second
                // then counts as a recording.
                if (this.recTime < 0)
                {
                    this.isRec = false;
                }
            }
            else
            {
                if (!(this.recordedTime <= 1))
                {
                    if (!playing)
                    {
                        if (this.Noise.isPlaying)
                            this.Noise.Stop();
                        this.leftMouseTxt.text = "Play";
                        this.rightMouseTxt.text = "Delete";
                        this.recObj.SetActive(false);
                    }
                    else
                    {
                        if (!this.Noise.isPlaying)
                            this.Noise.Play();
                        // Waits delayA seconds into playback, then plays the chosen sound if one
                        // was rolled. randomizeOnce is set either way, so the roll and the points
                        // award happen only once per recording.
                        if (delayy)
                        {
                            this.delayF = this.delayF + Time.deltaTime;
                            if (delayF > delayA)
                            {
                                this.delayy = false;
                                if (randomS > 0)
                                {
                                    this.allSounds[randomS].Play();
                                    if (!addpointsB && !randomizeOnce)
                                    {
                                        this.addpointsB = true;
                                        StartCoroutine(Points());
                                    }
                                }
                                this.randomizeOnce = true;
                            }
                        }
                        this.batteryA = (this.batteryA - (Time.deltaTime * 1.25f));
                        this.recObj.SetActive(true);
                        this.textext.text = "Playing...";
                        this.floatt = (this.floatt + Time.deltaTime);
                        // The position text uses the same padding as the countdown. When the
                        // position reaches recordedTime, playback ends and the chosen sound is
                        // stopped.
                        if (!(floatt >= recordedTime))
                            if (!(this.floatt < 9.5))
                                this.recTimeTxt.text = ("0:" + Mathf.RoundToInt(this.floatt));
                            else
                                this.recTimeTxt.text = "0:0" + Mathf.RoundToInt(floatt);
                        else
                        {
                            this.playing = false;
                            this.allSounds[randomS].Stop();
                        }
                        this.leftMouseTxt.text = "Stop";
                        this.rightMouseTxt.text = "Delete";
                    }
                    // While a recording exists, the note component and the rotation are turned off
                    // so the mouse buttons drive the recorder instead.
                    this.readn.enabled = false;
                    RuntimeServices.SetProperty(this.rotateobj, "workk", false);
                    if (Input.GetMouseButtonDown(1))
                        this.DeleteRec();
                    if (Input.GetMouseButtonDown(0))
                        this.PlayRecording();

                }
                else
                    this.recObj.SetActive(false);
                // Runs every frame while not recording, so each new recording starts its countdown
                // from 10.
                this.recTime = 10;
                this.rectxt.text = "Record";
            }
        }
    }

    /// <summary>
    /// Selects the main tab and highlights its button. Check then sets the arrows from MainNr,
    /// which each tab keeps between visits.
    /// </summary>
    public virtual void Main1b()
    {
        this.click.Play();
        this.MAIN.SetActive(true);
        this.BOOKS.SetActive(false);
        this.OTHER.SetActive(false);
        this.MainUI.color = new Color32(255, 255, 255, 255);
        this.BooksUI.color = new Color32(105, 105, 105, 255);
        this.OtherUI.color = new Color32(105, 105, 105, 255);
        this.Check();
    }

    /// <summary>
    /// Selects the books tab in the same way, with arrows following BookNr.
    /// </summary>
    public virtual void Books1b()
    {
        this.click.Play();
        this.MAIN.SetActive(false);
        this.BOOKS.SetActive(true);
        this.OTHER.SetActive(false);
        this.MainUI.color = new Color32(105, 105, 105, 255);
        this.BooksUI.color = new Color32(255, 255, 255, 255);
        this.OtherUI.color = new Color32(105, 105, 105, 255);
        this.Check();
    }

    /// <summary>
    /// Selects the other tab in the same way, with arrows following OtherNr.
    /// </summary>
    public virtual void Other1b()
    {
        this.click.Play();
        this.MAIN.SetActive(false);
        this.BOOKS.SetActive(false);
        this.OTHER.SetActive(true);
        this.MainUI.color = new Color32(105, 105, 105, 255);
        this.BooksUI.color = new Color32(105, 105, 105, 255);
        this.OtherUI.color = new Color32(255, 255, 255, 255);
        this.Check();
    }
    public virtual void Main()
    {

    }
}
