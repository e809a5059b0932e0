/*
 * Runs random haunting events while amb.isIn is true: footstep sequences, a rocking chair, and
 * one-time vase and bottle breaks. Update fades the four step sources in or out, arms a random
 * timer while canDo is set, and when the timer expires rolls whether and which event to start.
 * canDo goes false when an event starts, and no new timer is armed until that event's coroutine
 * sets it back. Events that happen while inside, with the flash on and recording active, award
 * points through addP, doubled when the inventory has gopro1.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class RandomHouseEvents : MonoBehaviour
{
    public Animation Chair;
    public ParticleSystem Particle1;
    public AudioSource step1;
    public ParticleSystem Particle2;
    public AudioSource step2;
    public ParticleSystem Particle3;
    public AudioSource step3;
    public ParticleSystem Particle4;
    public AudioSource step4;
    public AudioClip[] allSteps;
    public int frequency;
    public int tim;
    public float tmm;
    public AmbienceInside amb;
    public bool randOn;
    public bool canDo;
    /// <summary>
    /// A roll of 0–9 at or below this value skips the event, so the default of 2 skips three rolls
    /// in ten.
    /// </summary>
    public int chance1;
    public AddPointsRecordItems addP;
    public Light flash;
    public SwitchItems switchh;
    public Rigidbody vase1;
    public Rigidbody vase2;
    public MeshRenderer vase1Mesh;
    public MeshRenderer vase2Mesh;
    public bool broken1;
    public bool broken2;
    public Transform Direction1;
    public Inventory Inv;
    
    public RandomHouseEvents()
    {
        canDo = true;
        chance1 = 2;
    }
    
    public virtual void Start()
    {
    }
    
    /// <summary>
    /// Pushes the vase toward Direction1 with a force of 140–199. After 0.2 seconds it sets breakk
    /// on the vase's Fracture component, looked up by name at run time. Points are given only if
    /// the vase renderer is visible to a camera. The closing three-second wait holds canDo false
    /// while the pieces fall.
    /// </summary>
    public virtual System.Collections.IEnumerator BreakVase1()
    {
        vase1.gameObject.GetComponent<AudioSource>().Play();
        vase1.AddForce((Direction1.position - vase1.transform.position).normalized * UnityEngine.Random.Range(140, 200));
        yield return new WaitForSeconds(0.2f);
        RuntimeServices.SetProperty(vase1.gameObject.GetComponent("Fracture"), "breakk", true);
        if (amb.isIn == true && flash.enabled == true && switchh.isRec == true && vase1Mesh.GetComponent<Renderer>().isVisible) if (Inv.gopro1 == true) addP.RecAdd2x(); else addP.RecAdd();
        yield return new WaitForSeconds(3);
        tmm = 0;
        canDo = true;
    }
    
    /// <summary>
    /// Pushes the bottle with a force of 40–79 and scores it like the vase, but with no sound or
    /// fracture; canDo returns three seconds later.
    /// </summary>
    public virtual System.Collections.IEnumerator BreakBottle()
    {
        vase2.AddForce((Direction1.position - vase2.transform.position).normalized * UnityEngine.Random.Range(40, 80));
        if (amb.isIn == true && flash.enabled == true && switchh.isRec == true && vase2Mesh.GetComponent<Renderer>().isVisible) if (Inv.gopro1 == true) addP.RecAdd2x(); else addP.RecAdd();
        yield return new WaitForSeconds(3);
        tmm = 0;
        canDo = true;
    }
    
    /// <summary>
    /// Holds canDo false for 17 seconds while the chair animation started in Update plays.
    /// </summary>
    public virtual System.Collections.IEnumerator Chair1()
    {
        yield return new WaitForSeconds(17);
        tmm = 0;
        canDo = true;
    }
    
    public virtual void Update()
    {
        // Fade decisions read only step1's volume and apply the same change to all four sources:
        // out at half a unit per second to about 0.03, in at one unit per second to about 0.5.
        // Fading out from 0.5 takes roughly a second.
        if (amb.isIn == false)
        {
            if (step1.volume <= 0.03f) {} else
            {
                step1.volume = step1.volume - Time.deltaTime / 2;
                step2.volume = step2.volume - Time.deltaTime / 2;
                step3.volume = step3.volume - Time.deltaTime / 2;
                step4.volume = step4.volume - Time.deltaTime / 2;
            }
        }
        else
        {
            if (step1.volume >= 0.5f) {} else
            {
                step1.volume = step1.volume + Time.deltaTime;
                step2.volume = step2.volume + Time.deltaTime;
                step3.volume = step3.volume + Time.deltaTime;
                step4.volume = step4.volume + Time.deltaTime;
            }
        }
        if (amb.isIn == true)
        {
            if (canDo == true && !randOn)
            {
                randOn = true;
                // Integer Range excludes the top, so with a frequency of 10 the wait is 10 to 39
                // seconds.
                tim = UnityEngine.Random.Range(frequency, frequency * 4);
            }
            if (randOn == true)
            {
                tmm += Time.deltaTime;
                if (tmm <= tim) {} else
                {
                    // roll is 0–9. A skipped roll leaves canDo true, so the reset below lets a
                    // fresh wait be drawn on the next frame.
                    int roll = UnityEngine.Random.Range(0, 10);
                    if (roll <= chance1) {} else
                    {
                        int eventIndex;
                        // Once the bottle is broken, index 4 is excluded so it cannot break again;
                        // once the vase is broken, index 3 is drawn again among the others.
                        if (broken2 == true) eventIndex = UnityEngine.Random.Range(0, 4); else eventIndex = UnityEngine.Random.Range(0, 5);
                        while (broken1 == true && eventIndex == 3) eventIndex = UnityEngine.Random.Range(0, broken2 == true ? 3 : 5);
                        canDo = false;
                        if (eventIndex == 0) StartCoroutine(Steps1());
                        if (eventIndex == 1) StartCoroutine(Steps2());
                        if (eventIndex == 2)
                        {
                            Chair.Play("ChairRock");
                            StartCoroutine(Chair1());
                        }
                        if (eventIndex == 3)
                        {
                            StartCoroutine(BreakVase1());
                            // Marked broken when the break starts, not when the coroutine ends, so
                            // the very next pick already excludes it.
                            broken1 = true;
                        }
                        if (eventIndex == 4)
                        {
                            StartCoroutine(BreakBottle());
                            broken2 = true;
                        }
                    }
                    randOn = false;
                    tmm = 0;
                }
            }
        }
    }
    
    /// <summary>
    /// Scores each footstep with the same inside, flash and recording checks as the breaks, but
    /// with no visibility test.
    /// </summary>
    public virtual void Addy()
    {
        if (amb.isIn == true && flash.enabled == true && switchh.isRec == true) if (Inv.gopro1 == true) addP.RecAddB2x(); else addP.RecAddB();
    }
    
    /// <summary>
    /// Plays five steps on sources 1, 2, 3, 4 and 3, and half the time a sixth on 2, each with its
    /// matching particle burst, a random clip and a point check. The integer Range overload makes
    /// the gaps 1–4 whole seconds.
    /// </summary>
    public virtual System.Collections.IEnumerator Steps1()
    {
        Particle1.Play();
        int firstIndex = UnityEngine.Random.Range(0, allSteps.Length);
        Addy();
        step1.clip = allSteps[firstIndex];
        step1.Play();
        float firstDelay = UnityEngine.Random.Range(1, 5);
        yield return new WaitForSeconds(firstDelay);
        
        Particle2.Play();
        Addy();
        int secondIndex = UnityEngine.Random.Range(0, allSteps.Length);
        step2.clip = allSteps[secondIndex];
        step2.Play();
        float secondDelay = UnityEngine.Random.Range(1, 5);
        yield return new WaitForSeconds(secondDelay);
        
        Particle3.Play();
        Addy();
        int thirdIndex = UnityEngine.Random.Range(0, allSteps.Length);
        step3.clip = allSteps[thirdIndex];
        step3.Play();
        float thirdDelay = UnityEngine.Random.Range(1, 5);
        yield return new WaitForSeconds(thirdDelay);
        
        Particle4.Play();
        Addy();
        int fourthIndex = UnityEngine.Random.Range(0, allSteps.Length);
        step4.clip = allSteps[fourthIndex];
        step4.Play();
        float fourthDelay = UnityEngine.Random.Range(1, 5);
        yield return new WaitForSeconds(fourthDelay);
        
        Addy();
        Particle3.Play();
        // canDo is released before the last step or two, so Update may arm the next timer while
        // these steps are still playing.
        canDo = true;
        int fifthIndex = UnityEngine.Random.Range(0, allSteps.Length);
        // repeat is 0 or 1, so the extra step happens half the time; fifthDelay is used only then.
        int repeat = UnityEngine.Random.Range(0, 2);
        step3.clip = allSteps[fifthIndex];
        step3.Play();
        float fifthDelay = UnityEngine.Random.Range(1, 5);
        if (repeat == 1)
        {
            yield return new WaitForSeconds(fifthDelay);
            Particle2.Play();
            Addy();
            int lastIndex = UnityEngine.Random.Range(0, allSteps.Length);
            step2.clip = allSteps[lastIndex];
            step2.Play();
        }
    }
    
    /// <summary>
    /// Follows the same pattern as Steps1, but the sounds move through sources 3, 4, 3, 2, 1 and
    /// optionally 2, while the particles go 1, 2, 3, 4, 3 and optionally 2. As a result, sound and
    /// particle positions differ on most steps.
    /// </summary>
    public virtual System.Collections.IEnumerator Steps2()
    {
        Particle1.Play();
        Addy();
        int firstIndex = UnityEngine.Random.Range(0, allSteps.Length);
        step3.clip = allSteps[firstIndex];
        step3.Play();
        float firstDelay = UnityEngine.Random.Range(1, 5);
        yield return new WaitForSeconds(firstDelay);
        
        Addy();
        Particle2.Play();
        int secondIndex = UnityEngine.Random.Range(0, allSteps.Length);
        step4.clip = allSteps[secondIndex];
        step4.Play();
        float secondDelay = UnityEngine.Random.Range(1, 5);
        yield return new WaitForSeconds(secondDelay);
        
        Particle3.Play();
        Addy();
        int thirdIndex = UnityEngine.Random.Range(0, allSteps.Length);
        step3.clip = allSteps[thirdIndex];
        step3.Play();
        float thirdDelay = UnityEngine.Random.Range(1, 5);
        yield return new WaitForSeconds(thirdDelay);
        
        Particle4.Play();
        Addy();
        int fourthIndex = UnityEngine.Random.Range(0, allSteps.Length);
        step2.clip = allSteps[fourthIndex];
        step2.Play();
        float fourthDelay = UnityEngine.Random.Range(1, 5);
        yield return new WaitForSeconds(fourthDelay);
        
        Particle3.Play();
        Addy();
        canDo = true;
        int fifthIndex = UnityEngine.Random.Range(0, allSteps.Length);
        int repeat = UnityEngine.Random.Range(0, 2);
        step1.clip = allSteps[fifthIndex];
        step1.Play();
        float fifthDelay = UnityEngine.Random.Range(1, 5);
        if (repeat == 1)
        {
            yield return new WaitForSeconds(fifthDelay);
            Particle2.Play();
            Addy();
            int lastIndex = UnityEngine.Random.Range(0, allSteps.Length);
            step2.clip = allSteps[lastIndex];
            step2.Play();
        }
    }
    
    public virtual void Main()
    {
    }
    
}
