/*
 * Shows the girl model in brief outdoor sightings once Ouja.SCORE exceeds 250. Each cycle rolls a
 * sighting budget of 5–21 and a delay of 15–359 seconds. When the delay ends indoors (amb.isIn),
 * the cycle is dropped. Otherwise, every 2–14 seconds the test marker is dropped at the player.
 * Once the player is over 10 units away and neither renderer is visible, the girl appears at the
 * marker, facing the player.
 */
using System;
using UnityEngine;

public class CreepyGirl : MonoBehaviour {

	public Transform player;
	public GameObject girl;
	public float distFloat;
	public float distFloat2;
	public float tim;

	public Ouija Ouja;
	public bool rand;

	public float tim2;
	public bool isOut;

	public Transform testObj;
	public SkinnedMeshRenderer testRender;
	public bool check;

	public AmbienceInside amb;
	public SkinnedMeshRenderer normalRender;

	public int randomTt;
	public float rT;

	public int appearAmount;
	public int appeared;

	/// <summary>
	/// Adds 2 to the count, using up the budget faster.
	/// </summary>
	public void Disappear () {
		girl.SetActive (false);
		appeared += 2;
	}

	public void FixedUpdate () {
		distFloat = Vector3.Distance (testObj.transform.position, player.transform.position);

		distFloat2 = Vector3.Distance (girl.transform.position, player.transform.position);

		// Coming within 6 units hides her and refunds that sighting.
		if(distFloat2 < 6f) {
			if(girl.active) {
				girl.SetActive(false);
				appeared --;
			}
		}

		if (check) {
			if (appeared < appearAmount) {
				if (distFloat > 10) {
					if (!testRender.isVisible && !normalRender.isVisible) {
						check = false;
						appeared ++;
						girl.SetActive (true);
						girl.transform.localPosition = testObj.localPosition;

						testObj.gameObject.SetActive (false);
						Vector3 direction = player.position - girl.transform.position;
						direction.y = 0;
						Quaternion lookAtRotation = Quaternion.LookRotation(direction);
						// Slerp clamps its factor to 1, so the huge multiplier turns her fully in
						// one step. Zeroing y keeps her upright.
						girl.transform.rotation = Quaternion.Slerp (girl.transform.rotation, lookAtRotation, Time.deltaTime * 10000000);
					}
				}
			} else {
				// The budget is used up: the outdoor cycle ends, so a new one is rolled.
				girl.SetActive (false);
				testObj.gameObject.SetActive (false);
				isOut = false;
				rand = false;
				check = false;
			}
		}

		if (isOut) {
			rT += Time.deltaTime;
			if (rT > randomTt) {
				testObj.position = player.position;
				rT = 0;
				check = true;
			}
		}

		if (Ouja.SCORE > 250) {
			if (rand == false) {
				if (isOut == false) {
					rand = true;
					appearAmount = UnityEngine.Random.Range (5, 22);
					appeared = 0;
					tim = UnityEngine.Random.Range (15, 360);
				}
			}
		}

		if (rand) {
			tim2 += Time.deltaTime;
			if (tim2 > tim) {
				if (amb.isIn) {
					tim2 = 0;
					isOut = false;
					rand = false;
					check = false;
				} else {
					tim2 = 0;
					testObj.position = player.position;
					isOut = true;
					rand = false;
					check = true;
					randomTt = UnityEngine.Random.Range (2, 15);
				}
			}
		}
	}
}
