/*
 * canDo turns false while an AntiTripod-tagged trigger overlaps this object and true once it
 * leaves; it starts false.
 */
using System;
using UnityEngine;

[Serializable]
public class SpawnPointDetect : MonoBehaviour
{
    public bool canDo;
	
    public void Start()
    {
    }

    public void OnTriggerStay(Collider other)
    {
        if (other.tag == "AntiTripod")
        {
            canDo = false;
        }
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.tag == "AntiTripod")
        {
            canDo = true;
        }
    }
}
