/*
 * Each frame, pulls Log toward the object tagged FireLocation, which is found once in Start.
 */
using System;

[Serializable]
public class LogMove : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform Log;
	
	public UnityEngine.GameObject fire;
	
	public LogMove()
	{
	}

	public virtual void Start()
	{
		fire = UnityEngine.GameObject.FindGameObjectWithTag("FireLocation");
	}

	public virtual void Update()
	{
		// Lerp by deltaTime*4 closes about 6.7% of the gap per frame at 60 fps. Unity's
		// approximate Vector3 inequality ends the movement.
		if (Log.transform.position != fire.transform.position)
		{
			Log.transform.position = UnityEngine.Vector3.Lerp(Log.transform.position, fire.transform.position, UnityEngine.Time.deltaTime * 4);
		}
	}

	public virtual void Main()
	{
	}
}
