/*
 * Each frame, faces obj and sets aiMan.canDo to false while render's Renderer is visible to any
 * camera, and to true otherwise.
 */
using System;

[Serializable]
public class LookAtObject1 : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform obj;
	
	public string tag1;
	
	public UnityEngine.GameObject render;
	
	public UnityEngine.LayerMask myLayerMask;
	
	public AIMan aiMan;
	
	public UnityEngine.Ray ray;

	public LookAtObject1()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		ray = new UnityEngine.Ray(transform.position, transform.forward);
		transform.LookAt(obj);
		if (render.GetComponent<UnityEngine.Renderer>().isVisible)
		{
			aiMan.canDo = false;
		}
		else
		{
			aiMan.canDo = true;
		}
	}

	public virtual void Main()
	{
	}
}
