/*
 * Hides a collectible note when it is picked up and registers its question with a SwitchQuestions
 * object through AddX(nrAdd). The pickup is saved in PlayerPrefs under "note" plus nrAdd, so Start
 * repeats the hide-and-register step on later loads. ReadNote does the live pickup with a sound
 * and a fading message. Update makes the note glow while ison is set and fade when it is not.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PickQuestion : MonoBehaviour
{
	public GameObject Note;
	public AudioSource Sound1;
	public bool ison;
	float onel;
	public Transform FpsC;
	public Text text;
	public SwitchQuestions switchh;
	public int nrAdd;
	public string stringAdd;

	// Use this for initialization
	public void Start ()
	{
		Component script = FpsC.GetComponent("FirstPersonController");
		
		// ReadNote writes to this key, so Start must have run first, or the key is null.
		stringAdd = ("note"+nrAdd);
		
		if (PlayerPrefs.GetInt(stringAdd) == 1)
		{
			Vector3 noteY = Note.transform.position;
			noteY.y = -1000;
			Note.transform.position = noteY;
			switchh.AddX(nrAdd);
		}
	}
	
	public IEnumerator ReadNote()
	{
		Sound1.Play();
		Vector3 noteY = Note.transform.position;
		noteY.y = -1000;
		Note.transform.position = noteY;
		text.enabled = true;
		text.text = string.Empty;
		text.text="Question added to list";
		switchh.AddX(nrAdd);
		PlayerPrefs.SetInt(stringAdd,1);
		text.CrossFadeAlpha(1, .50f, true);
		// The message fades in over 0.5 s, stays for 3.5 s, then fades out over 0.5 s.
		yield return new WaitForSeconds (3.5f);
		text.CrossFadeAlpha( 0, .50f, true );
	}
	// Update is called once per frame
	public void Update ()
	{
		// ison is cleared at the end of every Update, so the glow only rises while another caller
		// sets it each frame. It climbs 0.7 per second toward about 0.075, which takes roughly
		// 0.11 s from zero.
		if (ison == true)
		{
			if (onel < .075f)
				onel += Time.deltaTime * .7f;
		}
		
		if (ison == false)
			if (onel > 0)
				onel -= Time.deltaTime * .75f;
				
				
		ison = false;
		Note.GetComponent<Renderer>().material.EnableKeyword ("_EMISSION");
		Note.GetComponent<Renderer>().material.SetColor("_EmissionColor", new Color(onel, onel, onel));

	}
}
