/*
 * Makes a note glow while ison is set, with onel rising to about 0.075 and decaying to 0 as a grey
 * emission colour; Take plays a tagged sound and destroys the note.
 */
using UnityEngine;

[System.Serializable]
public class WoodPick : MonoBehaviour {

	public bool ison;
	public float onel;

	public GameObject Note;
	public GameObject sound;

	public void Start(){

		sound = GameObject.FindGameObjectWithTag ("Wood Sound");
	
	}

	public void Take(){

		sound.GetComponent<AudioSource>().Play();
		Destroy (Note);
	
	}


	public void Update () {



		if (ison == true) {
			if (onel < 0.075f) {
				onel += Time.deltaTime * 0.7f;
		 	}
		}

		else {
		
			if (onel > 0) {
				onel -= Time.deltaTime * 0.75f;
			}
		}

		// Cleared every frame, so the glow keeps rising only while ison is set true again each
		// frame.
		ison = false;
		
		Note.GetComponent<Renderer>().material.EnableKeyword ("_EMISSION");
		Note.GetComponent<Renderer>().material.SetColor ("_EmissionColor", new Color (onel, onel, onel));

	}
}
