/*
 * Opens and closes a readable note. ReadNote locks movement, crouching and item switching, then
 * shows the note item through itemCam with blur and noteBody as text. UnreadNote restores all of
 * that. Update keeps the player controller off while the note is open and closes it on right
 * click. Update also drives the note's emission glow from ison, as Rockk does.
 */
using System;
using UnityEngine;

[Serializable]
public class gc : MonoBehaviour
{
    public GameObject Note;
    public AudioSource Sound1;
    public bool ison;
    public float onel;
    public GameObject NoteItem;
    public Transform FpsC;
    public Camera itemCam;
    /// <summary>
    /// Found by type name in Start and cast to Behaviour wherever it is toggled. FpsC must carry a
    /// FirstPersonController.
    /// </summary>
    public Component fpsController;
    public GameObject profile1;
    public GameObject CanvasIcons;
    public bool hasIt;
    public GameObject textBack;
    public Animation itemcamAnim;
    public Crouching crouch;
    public SwitchItems switchItem;
    public int previousItem;
    public bool isAudio;
    public Inventory Inv;
    public UnityEngine.UI.Text textR;
    public string noteBody;

    public void Start()
    {
        // profile1 likewise must carry a BlurOptimized component for ReadNote and UnreadNote.
        fpsController = FpsC.GetComponent("FirstPersonController");
    }

    public void ReadNote()
    {
        this.switchItem.CanSwitch = false;
        this.switchItem.canInteract = false;
        this.crouch.enabled = false;
        this.itemcamAnim.Play("FovAnim");
        this.hasIt = true;
        this.Note.GetComponent<MeshRenderer>().enabled = false;
        this.itemCam.enabled = true;
        this.Sound1.Play();
        this.NoteItem.SetActive(true);
        ((Behaviour)fpsController).enabled = false;
        this.textBack.SetActive(true);
        ((Behaviour)profile1.GetComponent("BlurOptimized")).enabled = true;
        this.textR.enabled = true;
        // noteBody is shown as given; an empty string shows an empty panel.
        this.textR.text = noteBody;
    }

    public void UnreadNote()
    {
        // A note marked isAudio also clears Inv.audiorecOn when it is closed.
        if (this.isAudio == true)
        {
            Inv.audiorecOn = false;
        }
        // Turning switchItem off and then on runs its OnDisable and OnEnable callbacks, if it has
        // any, before switching is allowed again.
        this.switchItem.enabled = false;
        this.switchItem.CanSwitch = true;
        this.switchItem.canInteract = true;
        this.switchItem.enabled = true;
        this.crouch.enabled = true;
        this.itemcamAnim.Stop("FovAnim");
        this.Note.GetComponent<MeshRenderer>().enabled = true;
        this.itemCam.enabled = false;
        this.NoteItem.SetActive(false);
        this.textBack.SetActive(false);
        ((Behaviour)fpsController).enabled = true;
        ((Behaviour)profile1.GetComponent("BlurOptimized")).enabled = false;
        this.CanvasIcons.SetActive(true);
        this.hasIt = false;
        this.textR.enabled = false;
    }

    public void Update()
    {
        if (hasIt == true)
        {
            this.CanvasIcons.SetActive(false);
            ((Behaviour)fpsController).enabled = false;
            // Mouse button 1 is the right button.
            if (Input.GetMouseButtonDown(1))
            {
                this.UnreadNote();
            }
        }
        if (ison == true)
        {
            // Starting from 0, onel takes about 0.11 s at 0.7 per second to pass 0.075, and may
            // overshoot by one frame's step. Fading at 0.75 per second takes about 0.1 s.
            if (onel < 0.075f)
            {
                onel += Time.deltaTime * 0.7f;
            }
        }
        else
        {
            if (onel > 0)
            {
                onel -= Time.deltaTime * 0.75f;
            }
        }
        // Cleared every frame, so the glow keeps rising only while ison is set before each Update.
        ison = false;
        Note.GetComponent<Renderer>().material.EnableKeyword("_EMISSION");
        Note.GetComponent<Renderer>().material.SetColor("_EmissionColor", new Color(onel, onel, onel));
    }
}
