/*
 * Each frame, turns toward obj and sets Monstergrl.canDo. It is false only when render's Renderer
 * is visible to some camera and a ray along forward, within 10000 units on myLayerMask, hits a
 * collider tagged tag1; otherwise it is true.
 */
using System;

[Serializable]
public class LookAtObject : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform obj;
	
	public string tag1;
	
	public UnityEngine.GameObject render;
	
	public UnityEngine.LayerMask myLayerMask;
	
	public MonsterGirlAI Monstergrl;
	
	public UnityEngine.Ray ray;

	public LookAtObject()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.Vector3 forward = transform.TransformDirection(UnityEngine.Vector3.forward);
		ray = new UnityEngine.Ray(transform.position, transform.forward);
		UnityEngine.RaycastHit hit;
		hit = default(UnityEngine.RaycastHit);
		// Aim at obj before the raycast; the direction forward was taken before this turn, so it
		// lags one frame.
		transform.LookAt(obj);
		// Renderer.isVisible is true when any camera sees the renderer, so this check does not
		// depend on which camera is used.
		if (render.GetComponent<UnityEngine.Renderer>().isVisible)
		{
			if (UnityEngine.Physics.Raycast(transform.position, forward, out hit, 10000, myLayerMask) && hit.collider.gameObject.tag == tag1)
			{
				Monstergrl.canDo = false;
			}
			else
			{
				Monstergrl.canDo = true;
			}
		}
		else
		{
			Monstergrl.canDo = true;
		}
	}

	public virtual void Main()
	{
	}
}
