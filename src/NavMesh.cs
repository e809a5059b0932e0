/*
 * Each frame, sends the NavMesh agent after the target's current position.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityScript.Lang;
[System.Serializable]
public class NavMesh : MonoBehaviour
{
    public NavMeshAgent navmesh1;
    public Transform target;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        this.navmesh1.SetDestination(this.target.position);
    }
}
