/*
 * Empty component: its constructor, Start, Update and Main contain no statements.
 */
using System;

[Serializable]
public class MakeSure : UnityEngine.MonoBehaviour
{
	public MakeSure()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
