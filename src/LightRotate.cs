/*
 * Handles a rotatable placement preview. While it stays in a trigger tagged AntiTripod, canDo is
 * false and both lights turn red; leaving the trigger or re-enabling the object restores white
 * lights and canDo. Place spawns pref at tripG's position with tripN's rotation and then calls
 * inv.CheckStuff.
 */
using System;

[Serializable]
public class LightRotate : UnityEngine.MonoBehaviour
{
	public UnityEngine.Light pointL;
	
	public UnityEngine.Light pointL2;
	
	public UnityEngine.GameObject tripN;
	
	public UnityEngine.GameObject tripG;
	
	public bool canDo;
	
	public Inventory inv;
	
	public UnityEngine.GameObject pref;
	
	public UnityEngine.GameObject playa;

	public LightRotate()
	{
		canDo = true;
	}

	public virtual void OnEnable()
	{
		canDo = true;
		pointL.color = UnityEngine.Color.white;
		pointL2.color = UnityEngine.Color.white;
	}

	public virtual void Place()
	{
		UnityEngine.Object.Instantiate<UnityEngine.GameObject>(pref, tripG.transform.position, tripN.transform.rotation);
		inv.CheckStuff();
	}

	public virtual void Update()
	{
		// R or the Click3 flag on playa spins the object about its own up axis at 90 degrees a
		// second, one full turn in 4 s.
		if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.R) || ((ifPressed)playa.GetComponent("ifPressed")).Click3 == true)
		{
			transform.RotateAround(transform.position, transform.up, UnityEngine.Time.deltaTime * 90);
		}
	}

	public virtual void OnTriggerStay(UnityEngine.Collider other)
	{
		if (other.tag == "AntiTripod")
		{
			canDo = false;
			pointL.color = UnityEngine.Color.red;
			pointL2.color = UnityEngine.Color.red;
		}
	}

	public virtual void OnTriggerExit(UnityEngine.Collider other)
	{
		if (other.tag == "AntiTripod")
		{
			canDo = true;
			pointL.color = UnityEngine.Color.white;
			pointL2.color = UnityEngine.Color.white;
		}
	}

	public virtual void Main()
	{
	}
}
