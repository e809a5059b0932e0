/*
 * A placed camera that watches for a monster. FixedUpdate checks that the player lies within 80
 * degrees of this object's forward direction, aims Rayc at the player and raycasts. can is set
 * true only if the hit carries monsterTag. While can stays true, Update calls AddPoints every 1.5
 * s. AddPoints scores by the Rayc-to-player distance, scaled by a saved upgrade level.
 */
using UnityEngine;
using UnityEngine.UI;

public class TripodLook : MonoBehaviour {  
	  
	public Transform player;  
	public Transform Rayc;
	public float actualRange; 
	public LayerMask myLayerMask; 
	public string monsterTag;
	public bool can;
	public float timerr;

	/// <summary>
	/// Each flag marks that a distance band has not yet paid its larger first-time reward.
	/// </summary>
	public bool d75 = true;
	public bool d50 = true;
	public bool d25 = true;
	public bool d15 = true;
	
	public float distFloat;
	
	public Ouija ouija;
	
	public GameObject pointsAdd;
	public Text WhatTxt;
	
	void  Start (){

	}

	void  Update (){
		// The scoring distance is measured from Rayc to the player, not to the hit point.
		distFloat = Vector3.Distance(Rayc.position,player.transform.position);
		if(can == true)
		{
			timerr += Time.deltaTime;
			if(timerr > 1.5f)
			{
				timerr = 0;
				AddPoints();
			}
		}
	}
	
	public void  AddPoints (){
		// Upgrade levels 0, 1 and 2 give multipliers of 1, 1.5 and 2. Any other stored value
		// leaves mult at 0, so every band then scores 0.
		var PointUpgrade = PlayerPrefs.GetInt("MotionCameraTripodUpgrade");
		float mult = 0;

		if(PointUpgrade == 0) mult = 1;
		if(PointUpgrade == 1) mult = 1.5f;
		if(PointUpgrade == 2) mult = 2;
		
		
		float addP;
		
		// Every call within 70 units counts a picture and replays the points animation, whichever
		// band applies.
		if(distFloat < 70){
			ouija.TakenPictures ++;
			WhatTxt.text = "Tripod";
			pointsAdd.GetComponent<Animation>().Stop();
			pointsAdd.GetComponent<Animation>().CrossFade("addpoints", 0.1f);
		}
		// Scoring a closer band also clears the flags of all farther bands. For example, at
		// upgrade 1 a first shot at 20 units gives 50×1.5 = 75, and a later shot at 40 units gives
		// 25×1.5 = 37.5, which RoundToInt makes 38.
		if(distFloat <= 15){
			if(d15 == true)
			{
				addP = 100 * mult;
				int points = Mathf.RoundToInt(addP);
				pointsAdd.GetComponent<Text>().text = "+"+points;
				ouija.SCORE += points;
			}else
			{
				addP = 75 * mult;
				int points = Mathf.RoundToInt(addP);
				pointsAdd.GetComponent<Text>().text = "+"+points;
				ouija.SCORE += points;	
			}

			d15 = false;
			d25 = false;
			d50 = false;
			d75 = false;
		}else if(distFloat <= 25){
			if(d25 == true)
			{
				addP = 50 * mult;
				int points = Mathf.RoundToInt(addP);
				pointsAdd.GetComponent<Text>().text = "+"+points;
				ouija.SCORE += points;
			}else{
				addP = 25 * mult;
				int points = Mathf.RoundToInt(addP);
				pointsAdd.GetComponent<Text>().text = "+"+points;
				ouija.SCORE += points;
			}

			d25 = false;
			d50 = false;
			d75 = false;
		}else if(distFloat <= 50){
			if(d50 == true)
			{
				addP = 50 * mult;
				int points = Mathf.RoundToInt(addP);
				pointsAdd.GetComponent<Text>().text = "+"+points;
				ouija.SCORE += points;
			}else{
				addP = 25 * mult;
				int points = Mathf.RoundToInt(addP);
				pointsAdd.GetComponent<Text>().text = "+"+points;
				ouija.SCORE += points;
			}

			d50 = false;
			d75 = false;
		}else if(distFloat <= 70){
			if(d75 == true)
			{
				addP = 30 * mult;
				int points = Mathf.RoundToInt(addP);
				pointsAdd.GetComponent<Text>().text = "+"+points;
				ouija.SCORE += points;
			}else{
				addP = 15 * mult;
				int points = Mathf.RoundToInt(addP);
				pointsAdd.GetComponent<Text>().text = "+"+points;
				ouija.SCORE += points;
			}
			d75 = false;
		}
		
	}
	
	void  FixedUpdate () {
		var forward = player.position - transform.position;
	     // Vector3.Angle returns 0 to 180, so only the upper limit of 80 matters.
	     var Angle1 = Vector3.Angle(forward, transform.forward);
		if(Angle1 >= -80 && Angle1 <= 80)
		{
      	Rayc.LookAt(player);
      	RaycastHit hit;
      	Debug.DrawRay(Rayc.transform.position, Rayc.transform.forward * actualRange, Color.green);
		if(Physics.Raycast(Rayc.transform.position, Rayc.transform.forward, out hit, actualRange, myLayerMask) && hit.collider.gameObject.tag == monsterTag)
				can = true;
				else
				can = false;
		}else can = false;
    }
	
	void  Main (){}
}
