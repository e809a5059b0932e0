/*
 * After a random wait of randomMin to randomMax seconds, plays the named animation on a randomly
 * chosen entry of flashes, then draws the next wait.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class RandomFlashes : MonoBehaviour
{
    public Animation[] flashes;
    public string[] flashesAnimName;
    private float timeSinceFlash;
    private float flashWait;
    public float randomMin;
    public float randomMax;
    
    public RandomFlashes()
    {
        randomMin = 50;
        randomMax = 400;
    }
    
    public virtual void Start()
    {
        flashWait = UnityEngine.Random.Range(randomMin, randomMax);
    }
    
    public virtual void Update()
    {
        timeSinceFlash += Time.deltaTime;
        if (timeSinceFlash <= flashWait) {} else
        {
            flashWait = UnityEngine.Random.Range(randomMin, randomMax);
            timeSinceFlash = 0;
            // The same index selects both the animation and its name, so flashesAnimName must be
            // at least as long as flashes.
            int index = UnityEngine.Random.Range(0, flashes.Length);
            flashes[index].Play(flashesAnimName[index]);
        }
    }
    
    public virtual void Main()
    {
    }
    
}
