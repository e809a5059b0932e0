/*
 * When an object tagged "WomanGhost" enters this trigger, each drawer not already open is
 * unlocked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityScript.Lang;
[System.Serializable]
public class OpenClosetMonster : MonoBehaviour
{
    public Drawer drawer1;
    public Drawer drawer2;
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "WomanGhost")
        {
            // Only closed drawers get Unlock, so open ones are left alone.
            if (!this.drawer1.isOpen)
            {
                this.drawer1.Unlock();
            }
            if (!this.drawer2.isOpen)
            {
                this.drawer2.Unlock();
            }
        }
    }
}
