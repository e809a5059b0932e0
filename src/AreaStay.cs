/*
 * Shows a text prompt while the player is outside this trigger and hides it while inside, fading
 * over 0.4 s.
 */
using System;
using UnityEngine;
using UI = UnityEngine.UI;

[Serializable]
public class AreaStay : MonoBehaviour
{
    public UI.Text text1;
    public bool InArea;

    public virtual void Start()
    {
        text1.enabled = true;
        // A zero-duration fade hides the text at once while keeping it enabled, so later
        // CrossFadeAlpha calls can show it again.
        text1.CrossFadeAlpha(0, 0, false);
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            InArea = false;
            text1.CrossFadeAlpha(0.8f, 0.4f, false);
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            InArea = true;
            text1.CrossFadeAlpha(0, 0.4f, false);
        }
    }
}
