/*
 * Toggles a note-reading mode: DewIt either stops the sitting and fireplace scripts, hides other
 * UI, types wts letter by letter and freezes switching, crouching and the FirstPersonController,
 * or restores all of these; Update closes the mode on Click2 or right click.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class WriteText : MonoBehaviour {

	private string str;
	public Text Texty;
	public string wts;
	public AudioSource aSs;
	
	public float waitTime;

	public RayCast ryc;
	public SwitchItems switchItem;

	public GameObject player;
	public Component scr;
	public Crouching crouch;

	public bool Does;

	public GameObject lpm;
	public GameObject canvy;
	public GameObject offit;

	public PlayerSitDown st;

	public FirePlace FP;

	public bool Map;

	public gc rd;


	public void DewIt(){

		if (Does == false) {

			
			st.StopLoad();
			st.enabled = false;

			FP.StopLoad();
			FP.enabled = false;

			offit.SetActive(false);


			Texty.enabled = true;

			Does = true;

			lpm.SetActive (true);	

			Texty.text = "";

			canvy.SetActive(false);

			scr = player.GetComponent("FirstPersonController");

			Texty.CrossFadeAlpha(1, 0, false);

			// Does must already be true here, or AnimateText clears the text and stops at once.
			StartCoroutine(AnimateText(wts));			
			Check();
		
			switchItem.CanSwitch = false;


			crouch.enabled = false;
			((Behaviour)scr).enabled = false;



					
		}

		else {

			offit.SetActive(true);

			st.enabled = true;

			FP.enabled = true;
			
			Does = false;

			lpm.SetActive (false);

			canvy.SetActive(true);

			scr = player.GetComponent("FirstPersonController");

			Texty.text = "";

			Texty.enabled = false;
			
			switchItem.CanSwitch = true;


			crouch.enabled = true;
			((Behaviour)scr).enabled = true;
		}	
	}

	public void Update () {

		if (Does == true) {

			if (player.GetComponent<ifPressed>().Click2 == true)
				DewIt();

		}
		// Runs after the Click2 check, which has already set Does false, so a single frame never
		// toggles twice.
		if (Does == true && Input.GetMouseButtonDown(1)) {
			DewIt();
			rd.ReadNote();
			}
				

	}
	
	public void Check()
		{
			Texty.text = "";
			// Holds the character count of wts; typing takes about Length times 0.03 seconds, so
			// 100 letters take 3 s.
			waitTime = wts.Length;
		}

	public IEnumerator AnimateText(string strComplete){
			int i = 0;
			str = "";
			while(i < strComplete.Length){

					// Checked before each letter, so closing the note mid-typing clears the text
					// and ends the coroutine.
					if (Does == true) {
						str += strComplete[i++];
						Texty.text = str;

						aSs.Play();

						yield return new WaitForSeconds(.03f);
					}
					else if (Does == false){
						Texty.text = "";

						break;
					}


	
			}
		}
}
