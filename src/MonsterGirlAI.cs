/*
 * Drives a pursuer that closes in on the player in short bursts instead of walking steadily. Start
 * freezes both animations, waits two seconds and starts StepIt. Each StepIt run ends by setting
 * stepBool, and Update consumes that flag to start the next run at the normal 9–16 speed range.
 * Update also points the NavMeshAgent at the player every frame, switches to a faster step inside
 * 8 units, and kills the player inside 2.5 units.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Rendering;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class MonsterGirlAI : MonoBehaviour
{
	public UnityEngine.AI.NavMeshAgent navMesh;
	public AudioClip[] randomSteps;
	public AudioSource Step;
	public float randomStepTime;
	public Transform player;
	public Animation animation1;
	public Animation animation2;
	public bool stepBool;
	public GameObject render;
	public bool canDo;
	public Ouija ouija;
	public AmbienceInside amb;
	public Transform[] randomSpawns;
	public float distFloat;
	public bool oneStep;
	public KillScript1 Killsc;
	public int speedfl;
	public int speedfl1;
	public bool canJump;
	public bool alive;
	
	public MonsterGirlAI()
	{
		alive = true;
	}
	
	/// <summary>
	/// Holds canJump false for two seconds, which blocks the close-range fast step in Update during
	/// that time; in this file canJump turns true only when this coroutine finishes.
	/// </summary>
	public virtual IEnumerator Delay()
	{
		canJump = false;
		yield return new WaitForSeconds(2f);
		canJump = true;
	}
	
	public virtual IEnumerator Start()
	{
		foreach (AnimationState state in animation1)
		{
			state.speed = 0;
		}
		foreach (AnimationState state in animation2)
		{
			state.speed = 0;
		}
		yield return new WaitForSeconds(2f);
		StartCoroutine(StepIt());
	}
	
	public virtual IEnumerator StepIt()
	{
		if (alive)
		{
			// Integer Random.Range excludes its upper bound, so this branch waits 3 to 19 seconds
			// and does not move the agent.
			if (amb.isIn)
			{
				randomStepTime = UnityEngine.Random.Range(3, 20);
				yield return new WaitForSeconds(randomStepTime);
				stepBool = true;
			}
			else if (!canDo)
			{
				randomStepTime = UnityEngine.Random.Range(1, 5);
				yield return new WaitForSeconds(randomStepTime);
				stepBool = true;
			}
			else
			{
				StartCoroutine(Delay());
				randomStepTime = UnityEngine.Random.Range(1, 10);
				int stepIndex = UnityEngine.Random.Range(0, randomSteps.Length);
				Step.clip = randomSteps[stepIndex];
				Step.Play();
				// The upper bound is excluded here too: the normal range of 9 and 16 gives a speed
				// of 9 to 15, and the fast range of 16 and 20 gives 16 to 19.
				navMesh.speed = UnityEngine.Random.Range(speedfl, speedfl1);
				foreach (AnimationState state in animation1)
				{
					state.speed = 1.75f;
				}
				foreach (AnimationState state in animation2)
				{
					state.speed = 1.75f;
				}
				// The agent and its animations move only during this 0.4 second window, then both
				// drop back to zero for the rest of the step.
				yield return new WaitForSeconds(0.4f);
				foreach (AnimationState state in animation1)
				{
					state.speed = 0;
				}
				foreach (AnimationState state in animation2)
				{
					state.speed = 0;
				}
				navMesh.speed = 0;
				yield return new WaitForSeconds(randomStepTime);
				stepBool = true;
			}
		}
	}
	
	public virtual void Update()
	{
		distFloat = Vector3.Distance(player.position, transform.position);
		// Inside 8 units a fast step takes the place of the current one, and oneStep lets only one
		// start until it ends.
		if (!(distFloat >= 8))
		{
			if (!amb.isIn && !oneStep && canJump)
			{
				speedfl = 16;
				speedfl1 = 20;
				oneStep = true;
				// This cancels the pending wait so the fast step starts at once; Delay has to be
				// started again because this call stopped it as well.
				StopAllCoroutines();
				StartCoroutine(Delay());
				canDo = true;
				StartCoroutine(StepIt());
			}
		}
		if (!(distFloat >= 2.5f))
		{
			navMesh.speed = 0;
			Killsc.KillMe();
			// Turns this component's enabled property off, so Update no longer runs after the
			// kill.
			RuntimeServices.SetProperty(GetComponent("MonsterGirlAI"), "enabled", false);
			canDo = false;
		}
		navMesh.destination = player.position;
		if (stepBool)
		{
			stepBool = false;
			oneStep = false;
			speedfl = 9;
			speedfl1 = 16;
			StartCoroutine(StepIt());
		}
	}
}
