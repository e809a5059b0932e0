/*
 * Plays random ambient sounds on three independent countdowns while workk is set: a clip on a
 * random source from ScreamsEtc, a growl, and a footstep. Each timer adds frame time. Once it
 * passes its drawn wait in seconds, it resets to zero, draws a new wait and fires. The growl and
 * step sources are first moved onto the player and then pushed back along x and z, so each sound
 * comes from a random spot near the player.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class RandomEvents : MonoBehaviour
{
    public Transform[] ScreamsEtc;
    public AudioClip[] sounds;
    public int randomTm;
    public float timm;
    public Transform Playa;
    public Transform Growl;
    public AudioClip[] GrowlSounds;
    public int randomTm2;
    public float timm2;
    public Transform Step;
    public AudioClip[] StepSounds;
    public int randomTm3;
    public float timm3;
    public bool workk;
    
    public virtual void Start()
    {
        // Integer Range excludes its upper bound, so the first waits are 20–179, 15–219 and 10–399
        // seconds; later waits use narrower ranges.
        randomTm = UnityEngine.Random.Range(20, 180);
        randomTm2 = UnityEngine.Random.Range(15, 220);
        randomTm3 = UnityEngine.Random.Range(10, 400);
    }
    
    public virtual void Update()
    {
        // With workk false the timers stop advancing rather than reset, so the countdowns resume
        // where they left off.
        if (workk)
        {
            timm += Time.deltaTime;
            timm2 += Time.deltaTime;
            timm3 += Time.deltaTime;
            if (timm <= randomTm) {} else
            {
                timm = 0;
                randomTm = UnityEngine.Random.Range(15, 180);
                int sourceIndex = UnityEngine.Random.Range(0, ScreamsEtc.Length);
                int soundIndex = UnityEngine.Random.Range(0, sounds.Length);
                ScreamsEtc[sourceIndex].GetComponent<AudioSource>().clip = sounds[soundIndex];
                ScreamsEtc[sourceIndex].GetComponent<AudioSource>().Play();
            }
            if (timm2 <= randomTm2) {} else
            {
                timm2 = 0;
                randomTm2 = UnityEngine.Random.Range(15, 180);
                // Growl is placed at the player's world position, then its local x and z are each
                // reduced by 10–99 units.
                Growl.position = Playa.position;
                float growlX = Growl.localPosition.x - UnityEngine.Random.Range(10, 100);
                UnityEngine.Vector3 growlPos = Growl.localPosition;
                growlPos.x = growlX;
                Growl.localPosition = growlPos;
                float growlZ = Growl.localPosition.z - UnityEngine.Random.Range(10, 100);
                growlPos = Growl.localPosition;
                growlPos.z = growlZ;
                Growl.localPosition = growlPos;
                int growlIndex = UnityEngine.Random.Range(0, GrowlSounds.Length);
                Growl.GetComponent<AudioSource>().clip = GrowlSounds[growlIndex];
                Growl.GetComponent<AudioSource>().Play();
            }
            if (timm3 <= randomTm3) {} else
            {
                timm3 = 0;
                randomTm3 = UnityEngine.Random.Range(10, 280);
                // Unlike the growl, the step copies the player's local position, and its offsets
                // of 50–399 units put it farther away.
                Step.localPosition = Playa.localPosition;
                float stepX = Step.localPosition.x - UnityEngine.Random.Range(50, 400);
                UnityEngine.Vector3 stepPos = Step.localPosition;
                stepPos.x = stepX;
                Step.localPosition = stepPos;
                float stepZ = Step.localPosition.z - UnityEngine.Random.Range(50, 400);
                stepPos = Step.localPosition;
                stepPos.z = stepZ;
                Step.localPosition = stepPos;
                int stepIndex = UnityEngine.Random.Range(0, StepSounds.Length);
                Step.GetComponent<AudioSource>().clip = StepSounds[stepIndex];
                Step.GetComponent<AudioSource>().Play();
            }
        }
    }
    
    public virtual void Main()
    {
    }
    
}
