/*
 * Each frame draws body1 within 13 units of Car and body2 beyond that distance. It also copies
 * whether anim is playing and whether Candle is active into lightning and hasCandle. isInLight is
 * set while inside a LightRadius-tagged trigger and cleared on leaving it.
 */
using System;
using UnityEngine;

[Serializable]
public class DetectLight : MonoBehaviour {
	public bool isInLight;

	public GameObject Candle;

	public bool hasCandle;

	public bool lightning;

	public Animation anim;

	public PlayerSitDown sitting;

	public Light lit;

	public Transform Car;

	public MeshRenderer body1;

	public MeshRenderer body2;

	public float distFloat;

	public void Start() {
	}

	public void Update()  {
		this.distFloat = Vector3.Distance(this.transform.position, this.Car.transform.position);
		if (!(this.distFloat <= 13)) {
			this.body1.enabled = false;
			this.body2.enabled = true;
		} else {
			this.body1.enabled = true;
			this.body2.enabled = false;
		}
		// Sitting with lit's range below 6 clears isInLight even while the player is still inside
		// a LightRadius trigger.
		if (sitting.isSitting && !(lit.range >= 6)) isInLight = false;
		if (anim.isPlaying) lightning = true; else lightning = false;
		if (Candle.active) hasCandle = true; else hasCandle = false;
	}

	public void OnTriggerStay(Collider other)  {
		if (other.tag == "LightRadius") isInLight = true;
	}

	public void OnTriggerExit(Collider other)  {
		if (other.tag == "LightRadius") isInLight = false;
	}
}
