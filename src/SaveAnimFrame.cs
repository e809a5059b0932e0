/*
 * Stores the CandleBurn animation's normalized time every frame and restores it on re-enable, so
 * the burn resumes where it stopped.
 */
using System;
using UnityEngine;

[Serializable]
public class SaveAnimFrame : MonoBehaviour
{
    public Animation anim;
    public float savedTime;
	
    public void OnEnable()
    {
        anim["CandleBurn"].normalizedTime = this.savedTime;
    }

    public void Update()
    {
        savedTime = this.anim["CandleBurn"].normalizedTime;
    }
}
