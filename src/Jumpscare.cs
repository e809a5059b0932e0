/*
 * Times random jump scares. A per-frame timer counts toward a delay drawn from a range that
 * shrinks as the Ouija SCORE rises. When the delay is passed, the player is outside, not sitting
 * and not in the basement, the inventory canvas is mostly hidden and ys allows it, one of two
 * scare objects is respawned at spawnLoc and turned toward the player, and mentalHealth is raised.
 * A blocked scare pushes the deadline back instead of resetting the timer.
 */
using System;
using UnityEngine;

[Serializable]
public class Jumpscare : MonoBehaviour
{
  public GameObject JumpscareObj;
  public float scareTim;
  public int scareLoad;
  public bool shit;
  public Transform spawnLoc;
  public Transform player;
  public Ouija ouijaa;
  public Health mental;
  public PlayerSitDown sit;
  public SpawnPointDetect ys;
  public GameObject JumpscareObj2;
  public CanvasGroup inv;
  public Inventory entry;

  public virtual void Start() => this.ReloadScare();

  public virtual void ReloadScare()
  {
    // Bands are checked from the top, so a SCORE of 750 falls to the third branch and waits 30 to
    // 149 seconds, since the int Random.Range excludes its maximum.
    if (this.ouijaa.SCORE > 2000)
      this.scareLoad = UnityEngine.Random.Range(10, 80);
    else if (this.ouijaa.SCORE <= 500)
      this.scareLoad = UnityEngine.Random.Range(40, 300);
    else if (this.ouijaa.SCORE <= 1000)
      this.scareLoad = UnityEngine.Random.Range(30, 150);
    else if (this.ouijaa.SCORE <= 2000)
      this.scareLoad = UnityEngine.Random.Range(15, 100);
  }

  public virtual void Update()
  {
    // A spawn point that sinks below -5 locally is lifted back to y = 2.
    if (this.spawnLoc.localPosition.y < -5f)
    {
      Vector3 localPosition = this.spawnLoc.localPosition;
      localPosition.y = 2;
      this.spawnLoc.localPosition = localPosition;
    }
    if (!this.shit)
    {
      this.scareTim += Time.deltaTime;
      if (this.scareTim > this.scareLoad)
      {
        // If blocked, scareTim keeps its value, so a load of 40 becomes 55 and the scare is
        // retried about 15 seconds later.
        if (!this.ouijaa.isInside && !this.sit.isSitting && this.ys.canDo && !this.mental.basement && this.inv.alpha < 0.3f)
        {
          this.scareTim = 0.0f;
          this.ReloadScare();
          this.JumpScare();
          ++this.mental.mentalHealth;
          Vector3 toPlayer = this.player.position - this.JumpscareObj.transform.position;
          Vector3 toPlayer2 = this.player.position - this.JumpscareObj2.transform.position;
          toPlayer.y = 0.0f;
          Quaternion lookRotation = Quaternion.LookRotation(toPlayer);
          Quaternion lookRotation2 = Quaternion.LookRotation(toPlayer2);
          // Slerp clamps t to 1, so this large factor snaps the rotation straight to the target.
          this.JumpscareObj.transform.rotation = Quaternion.Slerp(this.JumpscareObj.transform.rotation, lookRotation, Time.deltaTime * 10000000f);
          this.JumpscareObj2.transform.rotation = Quaternion.Slerp(this.JumpscareObj.transform.rotation, lookRotation2, Time.deltaTime * 10000000f);
        }
        else
          this.scareLoad += 15;
      }
    }
  }

  public virtual void JumpScare()
  {
    if (this.ouijaa.SCORE < 1000)
    {
      this.JumpscareObj.SetActive(false);
      this.JumpscareObj.transform.position = this.spawnLoc.position;
      this.JumpscareObj.SetActive(true);
    }
    else
    {
      // Range(1, 6) yields 1 to 5, so 4 or 5 (two in five) picks JumpscareObj and 1 to 3 picks
      // JumpscareObj2.
      int pick = UnityEngine.Random.Range(1, 6);
      if (pick > 3)
      {
        this.JumpscareObj.SetActive(false);
        this.JumpscareObj.transform.position = this.spawnLoc.position;
        this.JumpscareObj.SetActive(true);
      }
      else
      {
        this.JumpscareObj2.SetActive(false);
        this.JumpscareObj2.transform.position = this.spawnLoc.position;
        this.JumpscareObj2.SetActive(true);
      }
    }
  }
}
