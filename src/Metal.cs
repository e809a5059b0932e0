/*
 * Fades Note's emission in while ison is set each frame and out otherwise. Take plays the Metal
 * Sound source and destroys Note.
 */
using System;

[Serializable]
public class Metal : UnityEngine.MonoBehaviour
{
	public bool ison;
	
	public float onel;
	
	public UnityEngine.GameObject Note;
	
	public UnityEngine.GameObject sound;

	public Metal()
	{
	}

	public virtual void Start()
	{
		sound = UnityEngine.GameObject.FindGameObjectWithTag("Metal Sound");
	}

	public virtual void Take()
	{
		sound.GetComponent<UnityEngine.AudioSource>().Play();
		UnityEngine.Object.Destroy(Note);
	}

	public virtual void Update()
	{
		// Brightness rises at 0.7/s toward 0.075, which takes about 0.11 s from 0, and falls at
		// 0.75/s to 0.
		if (ison == true)
		{
			if (!(onel >= 0.075f))
			{
				onel += UnityEngine.Time.deltaTime * 0.7f;
			}
		}
		else if (!(onel <= 0))
		{
			onel -= UnityEngine.Time.deltaTime * 0.75f;
		}
		// ison is cleared every frame, so the glow holds only while something sets it again each
		// frame.
		ison = false;
		Note.GetComponent<UnityEngine.Renderer>().material.EnableKeyword("_EMISSION");
		Note.GetComponent<UnityEngine.Renderer>().material.SetColor("_EmissionColor", new UnityEngine.Color(onel, onel, onel));
	}

	public virtual void Main()
	{
	}
}
