/*
 * Drives an inventory slot's hover highlight and routes clicks on it to item actions. Update grows
 * the slot's scale toward 1.1 and fades its outline in while isOn is set, and eases both back when
 * it is cleared. Each item handler first checks that the inventory group is fully visible, that
 * Switch reports it is ready and that the backpack animation is idle. It then flashes the slot
 * small, plays a click, sets Switch's lock and starts one or more of Switch's coroutines. Ask
 * toggles between the two text labels on the question panel.
 */
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityScript.Lang;
[System.Serializable]
public class MouseOnItem : MonoBehaviour
{
    /// <summary>
    /// Transform whose x and y scale make the hover pulse; handlers set it to 0.37 and Update pulls
    /// it back into the 1 to 1.1 band.
    /// </summary>
    public Transform Slot;
    /// <summary>
    /// Read every frame by Update to choose between growing and shrinking.
    /// </summary>
    public bool isOn;
    /// <summary>
    /// Outline alpha as a float so it can change by fractions per frame; Update keeps it between 50
    /// and 240.
    /// </summary>
    public float colorr;
    public Outline outline;
    public AudioSource click;
    public SwitchItems Switch;
    /// <summary>
    /// Inventory group found by tag in OnEnable; its CanvasGroup alpha and its "Inventory"
    /// component gate every item handler.
    /// </summary>
    private GameObject groupp;
    public RawImage ask;
    public Text txt;
    public Text txt2;
    /// <summary>
    /// Records which label Ask is showing, so the next call reverses it.
    /// </summary>
    public bool asked;
    public gc readd;
    public virtual void OnEnable()
    {
        // Resets the question panel on every enable: the main label visible, the second label
        // hidden and the panel at 0.7 alpha.
        this.asked = false;
        // A zero duration makes CrossFadeAlpha apply at once rather than fade.
        this.txt.CrossFadeAlpha(1.0F, 0, true);
        this.txt2.CrossFadeAlpha(0, 0, true);
        this.ask.GetComponent<CanvasGroup>().alpha = 0.7F;
        this.txt2.enabled = true;
        // The lookup is repeated on each enable, so a replaced inventory object is picked up
        // again.
        this.groupp = GameObject.FindGameObjectWithTag("Invent");
        // Starts partway into the 50 to 240 band, so a hovered slot reaches full outline sooner
        // than from 50.
        this.colorr = 80;
    }
    public virtual void IsOn()
    {
        this.isOn = true;
    }
    /// <summary>
    /// The click sounds on both branches. The outgoing label fades over 0.05 s and the incoming one
    /// over 0.3 s, so the old text is gone before the new text shows.
    /// </summary>
    public virtual void Ask()
    {
        this.click.Play();
        if (!this.asked)
        {
            this.ask.GetComponent<CanvasGroup>().alpha = 1;
            this.txt.CrossFadeAlpha(0, 0.05F, true);
            this.asked = true;
            this.txt2.CrossFadeAlpha(1.0F, 0.3F, true);
        }
        else
        {
            this.ask.GetComponent<CanvasGroup>().alpha = 0.7F;
            this.txt.CrossFadeAlpha(1.0F, 0.3F, true);
            this.asked = false;
            this.txt2.CrossFadeAlpha(0, 0.05F, true);
        }
    }
    public virtual void IsOff()
    {
        this.isOn = false;
    }
    public virtual void OpenJournal()
    {
        // Any alpha below 1, such as the group fading in or out, blocks the action, as do
        // Switch.bB being false or the backpack animation still playing.
        if (!(groupp.GetComponent<CanvasGroup>().alpha < 1) && Switch.bB && !Switch.BackpackUI.isPlaying)
        {
            this.isOn = false;
            // The drop to 0.37 is below 1, so the next Update snaps the slot to 1. This gives a
            // one-frame press flash.
            Vector3 scale = this.Slot.localScale;
            scale.x = 0.37F;
            this.Slot.localScale = scale;
            scale = this.Slot.localScale;
            scale.y = 0.37F;
            this.Slot.localScale = scale;
            this.click.Play();
            // The lock is set before Switch's coroutines start, so they begin with it already
            // held.
            this.Switch.lockk.lock1 = true;
            // Both coroutines run on this component in parallel, and Unity stops them if this
            // GameObject is deactivated.
            StartCoroutine(this.Switch.PutBackpackDown());
            StartCoroutine(this.Switch.OpenJournal2());
            this.Switch.UpdText();
        }
    }
    public virtual void PutTripod()
    {
        // tripod2 is read by name at runtime from the "Inventory" component and compared to true,
        // so the check fails if that property is missing or false.
        if (!(groupp.GetComponent<CanvasGroup>().alpha < 1) && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(groupp.GetComponent("Inventory"), "tripod2"), true) && Switch.bB && !Switch.BackpackUI.isPlaying)
        {
            this.isOn = false;
            Vector3 scale = this.Slot.localScale;
            scale.x = 0.37F;
            this.Slot.localScale = scale;
            scale = this.Slot.localScale;
            scale.y = 0.37F;
            this.Slot.localScale = scale;
            this.click.Play();
            this.Switch.lockk.lock1 = true;
            StartCoroutine(this.Switch.PutBackpackDownTripod());
        }
    }
    public virtual void PutTrap()
    {
        // The trap count is compared with 0 through a runtime operator lookup, so the check passes
        // only when trapAm is positive.
        if (!(groupp.GetComponent<CanvasGroup>().alpha < 1) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(groupp.GetComponent("Inventory"), "trapAm"), 0)) && Switch.bB && !Switch.BackpackUI.isPlaying)
        {
            this.isOn = false;
            Vector3 scale = this.Slot.localScale;
            scale.x = 0.37F;
            this.Slot.localScale = scale;
            scale = this.Slot.localScale;
            scale.y = 0.37F;
            this.Slot.localScale = scale;
            this.click.Play();
            this.Switch.lockk.lock1 = true;
            StartCoroutine(this.Switch.PutBackpackDownTrap());
        }
    }
    public virtual void PutLight()
    {
        // Same gate as the trap, using the light count.
        if (!(groupp.GetComponent<CanvasGroup>().alpha < 1) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(groupp.GetComponent("Inventory"), "lightAm"), 0)) && Switch.bB && !Switch.BackpackUI.isPlaying)
        {
            this.isOn = false;
            Vector3 scale = this.Slot.localScale;
            scale.x = 0.37F;
            this.Slot.localScale = scale;
            scale = this.Slot.localScale;
            scale.y = 0.37F;
            this.Slot.localScale = scale;
            this.click.Play();
            this.Switch.lockk.lock1 = true;
            StartCoroutine(this.Switch.PutBackpackDownLight());
        }
    }
    public virtual void OpenBook1()
    {
        // Each book handler checks its own inventory flag, then starts the generic put-down
        // alongside that book's opening coroutine.
        if (Switch.bB && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(groupp.GetComponent("Inventory"), "book1"), true) && !(groupp.GetComponent<CanvasGroup>().alpha < 1) && !Switch.BackpackUI.isPlaying)
        {
            this.isOn = false;
            Vector3 scale = this.Slot.localScale;
            scale.x = 0.37F;
            this.Slot.localScale = scale;
            scale = this.Slot.localScale;
            scale.y = 0.37F;
            this.Slot.localScale = scale;
            this.click.Play();
            this.Switch.lockk.lock1 = true;
            StartCoroutine(this.Switch.PutBackpackDown());
            StartCoroutine(this.Switch.OpenBook1());
        }
    }
    public virtual void OpenBook2()
    {
        if (Switch.bB && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(groupp.GetComponent("Inventory"), "book2"), true) && !(groupp.GetComponent<CanvasGroup>().alpha < 1) && !Switch.BackpackUI.isPlaying)
        {
            this.isOn = false;
            Vector3 scale = this.Slot.localScale;
            scale.x = 0.37F;
            this.Slot.localScale = scale;
            scale = this.Slot.localScale;
            scale.y = 0.37F;
            this.Slot.localScale = scale;
            this.click.Play();
            this.Switch.lockk.lock1 = true;
            StartCoroutine(this.Switch.PutBackpackDown());
            StartCoroutine(this.Switch.OpenBook2());
        }
    }
    public virtual void OpenBook3()
    {
        if (Switch.bB && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(groupp.GetComponent("Inventory"), "book3"), true) && !(groupp.GetComponent<CanvasGroup>().alpha < 1) && !Switch.BackpackUI.isPlaying)
        {
            this.isOn = false;
            Vector3 scale = this.Slot.localScale;
            scale.x = 0.37F;
            this.Slot.localScale = scale;
            scale = this.Slot.localScale;
            scale.y = 0.37F;
            this.Slot.localScale = scale;
            this.click.Play();
            this.Switch.lockk.lock1 = true;
            StartCoroutine(this.Switch.PutBackpackDown());
            StartCoroutine(this.Switch.OpenBook3());
        }
    }
    public virtual void OpenMap1()
    {
        if (Switch.bB && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(groupp.GetComponent("Inventory"), "map1"), true) && !(groupp.GetComponent<CanvasGroup>().alpha < 1) && !Switch.BackpackUI.isPlaying)
        {
            this.isOn = false;
            Vector3 scale = this.Slot.localScale;
            scale.x = 0.37F;
            this.Slot.localScale = scale;
            scale = this.Slot.localScale;
            scale.y = 0.37F;
            this.Slot.localScale = scale;
            this.click.Play();
            this.Switch.lockk.lock1 = true;
            StartCoroutine(this.Switch.PutBackpackDown());
            // The map uses the local 1.5 s delay instead of a Switch coroutine, then reads its
            // note through readd.
            StartCoroutine(this.DelayMap());
        }
    }
    public virtual void OpenAudioRecorder1()
    {
        // The recorder also needs batteryA above 0.
        if (Switch.bB && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(groupp.GetComponent("Inventory"), "audiorecorder1"), true) && !(groupp.GetComponent<CanvasGroup>().alpha < 1) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(groupp.GetComponent("Inventory"), "batteryA"), 0)) && !Switch.BackpackUI.isPlaying)
        {
            this.isOn = false;
            Vector3 scale = this.Slot.localScale;
            scale.x = 0.37F;
            this.Slot.localScale = scale;
            scale = this.Slot.localScale;
            scale.y = 0.37F;
            this.Slot.localScale = scale;
            this.click.Play();
            this.Switch.lockk.lock1 = true;
            // The flag is set on the inventory before the put-down starts.
            RuntimeServices.SetProperty(groupp.GetComponent("Inventory"), "audiorecOn", true);
            StartCoroutine(this.Switch.PutBackpackDown());
            StartCoroutine(this.DelayMap());
        }
    }
    /// <summary>
    /// Waits 1.5 s of scaled time and then calls readd.ReadNote. A time scale of 0 would hold the
    /// call back.
    /// </summary>
    public virtual IEnumerator DelayMap()
    {
        yield return new WaitForSeconds(1.5F);
        this.readd.ReadNote();
    }
    public virtual void OpenCamera()
    {
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(groupp.GetComponent("Inventory"), "camera1"), true) && Switch.bB && !(groupp.GetComponent<CanvasGroup>().alpha < 1) && !Switch.BackpackUI.isPlaying)
        {
            // prv1 records which item is chosen: 0 camera, 1 video camera, 2 candle, 3 cross. It
            // is set before DoIt starts the put-down.
            this.Switch.prv1 = 0;
            this.DoIt();
        }
    }
    public virtual void OpenVideoCamera()
    {
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(groupp.GetComponent("Inventory"), "videocamera1"), true) && Switch.bB && !(groupp.GetComponent<CanvasGroup>().alpha < 1) && !Switch.BackpackUI.isPlaying)
        {
            this.Switch.prv1 = 1;
            this.DoIt();
        }
    }
    public virtual void OpenCandle()
    {
        // The candle is the only handler here that checks no inventory flag.
        if (Switch.bB && !Switch.BackpackUI.isPlaying && !(groupp.GetComponent<CanvasGroup>().alpha < 1))
        {
            this.Switch.prv1 = 2;
            this.DoIt();
        }
    }
    public virtual void OpenCross()
    {
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(groupp.GetComponent("Inventory"), "cross1"), true) && Switch.bB && !Switch.BackpackUI.isPlaying && !(groupp.GetComponent<CanvasGroup>().alpha < 1))
        {
            this.Switch.prv1 = 3;
            this.DoIt();
        }
    }
    /// <summary>
    /// Shared tail for the camera, video camera, candle and cross handlers; it matches the opening
    /// steps of the other handlers.
    /// </summary>
    public virtual void DoIt()
    {
        this.isOn = false;
        Vector3 scale = this.Slot.localScale;
        scale.x = 0.37F;
        this.Slot.localScale = scale;
        scale = this.Slot.localScale;
        scale.y = 0.37F;
        this.Slot.localScale = scale;
        this.click.Play();
        this.Switch.lockk.lock1 = true;
        StartCoroutine(this.Switch.PutBackpackDown());
    }
    public virtual void Update()
    {
        // The alpha is applied before clamping, so one frame can show a value slightly past the
        // bounds; the byte itself is held within 0 to 255.
        this.outline.effectColor = new Color32(255, 255, 255, (byte)Mathf.Clamp(this.colorr, 0, 255));
        // The bounds are enforced before this frame's growth or shrink, so values that overshot
        // last frame are pulled back now.
        if (!(this.Slot.localScale.x >= 1))
        {
            Vector3 scale = this.Slot.localScale;
            scale.x = 1;
            this.Slot.localScale = scale;
            scale = this.Slot.localScale;
            scale.y = 1;
            this.Slot.localScale = scale;
        }
        // Holds colorr between 50 and 240, inside the byte range the outline uses.
        if (!(this.colorr <= 240))
        {
            this.colorr = 240;
        }
        if (!(this.colorr >= 50))
        {
            this.colorr = 50;
        }
        if (!(this.Slot.localScale.x <= 1.1F))
        {
            Vector3 scale = this.Slot.localScale;
            scale.x = 1.1F;
            this.Slot.localScale = scale;
            scale = this.Slot.localScale;
            scale.y = 1.1F;
            this.Slot.localScale = scale;
        }
        if (this.isOn)
        {
            // The check comes before the step, so the scale can overshoot 1.1 for one frame. At
            // 0.8 per second, going from 1 to 1.1 takes about 0.125 s; at 60 fps that is about
            // 0.013 per frame.
            if (!(this.Slot.localScale.x >= 1.1F))
            {
                float grownX = this.Slot.localScale.x + (Time.deltaTime * 0.8F);
                Vector3 scale = this.Slot.localScale;
                scale.x = grownX;
                this.Slot.localScale = scale;
                float grownY = this.Slot.localScale.y + (Time.deltaTime * 0.8F);
                scale = this.Slot.localScale;
                scale.y = grownY;
                this.Slot.localScale = scale;
            }
            if (!(this.colorr >= 240))
            {
                // At 400 per second, the 190-unit climb from 50 to 240 takes about 0.475 s, much
                // longer than the 0.125 s scale growth.
                this.colorr += Time.deltaTime * 400;
            }
        }
        else
        {
            if (!(this.Slot.localScale.x <= 1))
            {
                // This mirrors the growth path and can undershoot 1 for one frame before the lower
                // snap applies.
                float shrunkX = this.Slot.localScale.x - (Time.deltaTime * 0.8F);
                Vector3 scale = this.Slot.localScale;
                scale.x = shrunkX;
                this.Slot.localScale = scale;
                float shrunkY = this.Slot.localScale.y - (Time.deltaTime * 0.8F);
                scale = this.Slot.localScale;
                scale.y = shrunkY;
                this.Slot.localScale = scale;
            }
            if (!(this.colorr <= 50))
            {
                // It falls at the same 400 per second, so fading out takes as long as fading in.
                this.colorr -= Time.deltaTime * 400;
            }
        }
    }
}
