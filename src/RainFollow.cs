/*
 * Each frame, moves this object to the target's x and z while keeping its own y, so it tracks the
 * target horizontally at a fixed height.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class RainFollow : MonoBehaviour
{
    public Transform target;
    
    public virtual void Update()
    {
        UnityEngine.Vector3 position = gameObject.transform.position;
        position.z = target.position.z;
        gameObject.transform.position = position;
        position = gameObject.transform.position;
        position.x = target.position.x;
        gameObject.transform.position = position;
    }
    
    public virtual void Main()
    {
    }
    
}
