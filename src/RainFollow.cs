using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Keeps this object over the target on the horizontal plane; its own height is never changed, so
/// the rain stays at the height set in the scene.
/// </summary>
[Serializable]
public class RainFollow : MonoBehaviour
{
    public Transform target;
    
    public virtual void Update()
    {
        float targetZ = target.position.z;
        UnityEngine.Vector3 position = gameObject.transform.position;
        position.z = targetZ;
        gameObject.transform.position = position;
        float targetX = target.position.x;
        position = gameObject.transform.position;
        position.x = targetX;
        gameObject.transform.position = position;
    }
    
    public virtual void Main()
    {
    }
    
}
