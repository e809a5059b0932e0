/*
 * Waits time1 seconds after Start, then destroys the Destroygo object.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DestroyMe : MonoBehaviour {
	public GameObject Destroygo;

	public float time1;

	public IEnumerator Start()  {
		yield return new WaitForSeconds(time1);
		Destroy(Destroygo);
	}
}
