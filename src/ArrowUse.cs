/*
 * Animates an inventory arrow button and forwards its clicks. IsOn and IsOff set the hover flag
 * and fade the image. Update grows or shrinks the slot's scale between 0.37 and 0.43 according to
 * that flag. clickClack and clickClack1 snap the slot back, play the click, and after 0.025 s call
 * Invent.NextMain or Invent.BackMain.
 */
using System;
using System.Collections;
using UnityEngine;
using UI = UnityEngine.UI;

[Serializable]
public class ArrowUse : MonoBehaviour
{
    public Transform Slot;
    public AudioSource click;
    public bool isOn;
    public Inventory Invent;

    public virtual void OnEnable()
    {
        // Resets the button to its resting look each time the object is enabled: alpha 0.6 at once
        // and scale 0.37.
        Slot.GetComponent<UI.RawImage>().CrossFadeAlpha(0.6f, 0, true);

        Vector3 scale = Slot.localScale;
        scale.x = 0.37f;
        Slot.localScale = scale;

        scale = Slot.localScale;
        scale.y = 0.37f;
        Slot.localScale = scale;
    }

    public virtual void IsOn()
    {
        isOn = true;
        Slot.GetComponent<UI.RawImage>().CrossFadeAlpha(1f, 0.15f, true);
    }

    public virtual void IsOff()
    {
        isOn = false;
        Slot.GetComponent<UI.RawImage>().CrossFadeAlpha(0.6f, 0.15f, true);
    }

    public virtual void clickClack()
    {
        Vector3 scale = Slot.localScale;
        scale.x = 0.37f;
        Slot.localScale = scale;

        scale = Slot.localScale;
        scale.y = 0.37f;
        Slot.localScale = scale;
        Slot.GetComponent<UI.RawImage>().CrossFadeAlpha(0.6f, 0.15f, true);
        click.Play();
        // Snapping to 0.37 does not clear isOn, so while the arrow is still hovered Update grows
        // it again, giving a short pulse.
        StartCoroutine(Next());
    }

    public virtual void clickClack1()
    {
        Vector3 scale = Slot.localScale;
        scale.x = 0.37f;
        Slot.localScale = scale;

        scale = Slot.localScale;
        scale.y = 0.37f;
        Slot.localScale = scale;
        Slot.GetComponent<UI.RawImage>().CrossFadeAlpha(0.6f, 0.15f, true);
        click.Play();
        StartCoroutine(Back());
    }

    public virtual IEnumerator Next()
    {
        // WaitForSeconds counts scaled time, unlike the fades, which pass true to ignore the time
        // scale.
        yield return new WaitForSeconds(0.025f);
        Invent.NextMain();
    }

    public virtual IEnumerator Back()
    {
        yield return new WaitForSeconds(0.025f);
        Invent.BackMain();
    }

    public virtual void Update()
    {
        Vector3 scale;

        // Clamps x to the range 0.37 to 0.43 first. When x is out of range, both axes are set to
        // the bound, which also brings y back in step with x.
        if (!(Slot.localScale.x >= 0.37f))
        {
            scale = Slot.localScale;
            scale.x = 0.37f;
            Slot.localScale = scale;
            scale = Slot.localScale;
            scale.y = 0.37f;
            Slot.localScale = scale;
        }

        if (!(Slot.localScale.x <= 0.43f))
        {
            scale = Slot.localScale;
            scale.x = 0.43f;
            Slot.localScale = scale;
            scale = Slot.localScale;
            scale.y = 0.43f;
            Slot.localScale = scale;
        }

        if (isOn)
        {
            // Grows 1 unit per second on each axis, so going from resting to hovered (a gap of
            // 0.06) takes about 0.06 s. The last step may overshoot and is clamped on the next
            // frame.
            if (!(Slot.localScale.x >= 0.43f))
            {
                float grownX = Slot.localScale.x + Time.deltaTime;
                scale = Slot.localScale;
                scale.x = grownX;
                Slot.localScale = scale;
                float grownY = Slot.localScale.y + Time.deltaTime;
                scale = Slot.localScale;
                scale.y = grownY;
                Slot.localScale = scale;
            }
        }
        else if (!(Slot.localScale.x <= 0.37f))
        {
            float shrunkX = Slot.localScale.x - Time.deltaTime;
            scale = Slot.localScale;
            scale.x = shrunkX;
            Slot.localScale = scale;
            float shrunkY = Slot.localScale.y - Time.deltaTime;
            scale = Slot.localScale;
            scale.y = shrunkY;
            Slot.localScale = scale;
        }
    }
}
