/*
 * Sets one side flag on Pp while a Player-tagged collider is inside this trigger and clears it
 * when the collider leaves. inf, left and right choose the flag and are checked in that order, so
 * only the first one that is set is used.
 */
using System;
using UnityEngine;

[Serializable]
public class isInfront : MonoBehaviour
{
  public PlayerSitDown Pp;
  public bool inf;
  public bool left;
  public bool right;

  public virtual void OnTriggerEnter(Collider other)
  {
    if (!(other.tag == "Player"))
      return;
    if (this.inf)
      this.Pp.isInfront = true;
    else if (this.left)
      this.Pp.isLeft = true;
    else if (this.right)
      this.Pp.isRight = true;
  }

  public virtual void OnTriggerExit(Collider other)
  {
    if (!(other.tag == "Player"))
      return;
    if (this.inf)
      this.Pp.isInfront = false;
    else if (this.left)
      this.Pp.isLeft = false;
    else if (this.right)
      this.Pp.isRight = false;
  }
}
