/*
 * Plays the RockHit animation and one randomly chosen clip from audio1 on each collision; Range's
 * exclusive integer bound keeps the index inside the array.
 */
using System;
using UnityEngine;

[Serializable]
public class RockHit : MonoBehaviour
{
    public AudioSource[] audio1;
    public Animation anim;
	
    public void Start()
    {
    }

    public void OnCollisionEnter(Collision other)
    {
        this.anim.Play("RockHit");
        int soundIndex = UnityEngine.Random.Range(0, audio1.Length);
        this.audio1[soundIndex].Play();
    }
}
