/*
 * While the player stands in this trigger, pressE is shown, and holding E fills a progress value
 * on load1's material. Releasing E resets the progress; leaving the trigger also hides the bar and
 * shows Canvy again. When progress reaches 1, GetLog loads Mine, or Main when getOut is set.
 */
using System;
using UnityEngine;

[Serializable]
public class EnterMine : MonoBehaviour {
	public bool isOn;

	public GameObject pressE;

	public bool once1 = true;

	public GameObject Canvy;

	public bool go1;

	public float nr1;

	public GameObject load1;

	public MeshRenderer mask;

	public bool getOut;

	public void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			isOn = true;
			Canvy.SetActive(false);
		}
	}

	public void OnTriggerExit(Collider other) {
		if (other.tag == "Player") {
			isOn = false;
			// Leaving the trigger cancels an active hold and hides the progress bar.
			go1 = false;
			mask.enabled = false;
			load1.GetComponent<Renderer>().enabled = false;
			Canvy.SetActive(true);
		}
	}

	public void GetLog() {
		if (!(getOut)) Application.LoadLevel("Mine"); else Application.LoadLevel("Main");
	}

	public void Update()  {
		if (go1 == true) {
			nr1 += Time.deltaTime * 2.5f;
			if (!(nr1 <= 0)) {
				mask.enabled = true;
				load1.GetComponent<Renderer>().enabled = true;
				load1.GetComponent<Renderer>().material.SetFloat("_Progress", nr1);
			}

			if (!(nr1 < 1)) {
				go1 = false;
				GetLog();
				mask.enabled = false;
				nr1 = 0;
				load1.GetComponent<Renderer>().enabled = false;
				load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0);
			}
		}

		if (isOn == true) {
			pressE.SetActive(true);
			if (Input.GetKeyDown("e")) {
				// Starting at -0.3 keeps the bar hidden for 0.12 seconds at 2.5 per second. The
				// full hold needed to reach 1 is about 0.52 seconds.
				nr1 = -0.3f;
				go1 = true;
			}

			if (Input.GetKeyUp("e")) {
				go1 = false;
				load1.GetComponent<Renderer>().enabled = false;
				mask.enabled = false;
				load1.GetComponent<Renderer>().material.SetFloat("_Progress", 0);
			}
		} else pressE.SetActive(false);
	}
}
