using System;
using UnityEngine;

/// <summary>
/// Breaks this object once breakk is set: the broken pieces are made in its place and the whole
/// object is hidden.
/// </summary>
[Serializable]
public class Fracture : MonoBehaviour
{
	public bool breakk;

	public GameObject pieces;

	public virtual void Update()
	{
		if (breakk == true)
		{
			breakk = false;
			Instantiate(pieces, transform.position, transform.rotation);
			gameObject.SetActive(false);
		}
	}
}
