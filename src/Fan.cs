/*
 * Toggles a fan's animation between running and stopped, easing the change rather than cutting it.
 * PlayFan plays a sound and flips isOpen. Each frame, Update moves the speed of every
 * AnimationState by Time.deltaTime, toward 0 while isOpen is false and toward 1 while it is true,
 * so a full stop or restart takes about one second.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Fan : MonoBehaviour
{
	public Animation anim;
	public bool isOpen;
	public AudioSource sound1;

	public virtual void Main()
	{
	}
	
	public Fan()
	{
		// isOpen starts true, so the fan spins up toward full speed when the scene begins.
		isOpen = true;
	}

	public virtual void PlayFan()
	{
		sound1.Play();
		if (!isOpen) {
			isOpen = true;
		}
		else
		{
			isOpen = false;
		}
	}

	public virtual void Update()
	{
		if (!isOpen) {
			System.Collections.IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(anim);
			while (enumerator.MoveNext())
			{
				object obj = enumerator.Current;
				if (!(obj is AnimationState)) obj = Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof(AnimationState));
				AnimationState animationState = (AnimationState) obj;
				// With speed 0.3 and a deltaTime of 0.02, this gives 0.28; once the speed reaches
				// 0 or below, it is clamped to 0.
				if (!(animationState.speed <= 0)) {
					animationState.speed -= Time.deltaTime;
					UnityRuntimeServices.Update(enumerator, animationState);
				}
				else {
					animationState.speed = 0;
					UnityRuntimeServices.Update(enumerator, animationState);
				}
			}
		}
		if (isOpen == true) {
			System.Collections.IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(anim);
			while (enumerator2.MoveNext())
			{
				object obj2 = enumerator2.Current;
				if (!(obj2 is AnimationState)) obj2 = Boo.Lang.Runtime.RuntimeServices.Coerce(obj2, typeof(AnimationState));
				AnimationState animationState2 = (AnimationState) obj2;
				if (!(animationState2.speed >= 1)) {
					animationState2.speed += Time.deltaTime;
					UnityRuntimeServices.Update(enumerator2, animationState2);
				}
				else {
					animationState2.speed = 1;
					UnityRuntimeServices.Update(enumerator2, animationState2);
				}
			}
		}
	}
}
