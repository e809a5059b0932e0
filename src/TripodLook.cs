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
		var PointUpgrade = PlayerPrefs.GetInt("MotionCameraTripodUpgrade");
		float pointFloat = 0;

		// Upgrade levels other than 0 to 2 leave the multiplier at 0, so no points are scored.
		if(PointUpgrade == 0) pointFloat = 1;
		if(PointUpgrade == 1) pointFloat = 1.5f;
		if(PointUpgrade == 2) pointFloat = 2;
		
		
		float pointss;
		
		// Any sighting within 70 counts a picture, even before the band scoring.
		if(distFloat < 70){
			ouija.TakenPictures ++;
			WhatTxt.text = "Tripod";
			pointsAdd.GetComponent<Animation>().Stop();
			pointsAdd.GetComponent<Animation>().CrossFade("addpoints", 0.1f);
		}
		// Each band pays the higher amount only the first time; reaching a band clears its flag
		// and every farther band's flag. For example, with upgrade 1 (x1.5), first at 15 or less
		// gives +150, and after that +113 (112.5 rounded).
		if(distFloat <= 15){
			if(d15 == true)
			{
				pointss = 100 * pointFloat;
				int arr3 = Mathf.RoundToInt(pointss);
				pointsAdd.GetComponent<Text>().text = "+"+arr3;
				ouija.SCORE += arr3;
			}else
			{
				pointss = 75 * pointFloat;
				int arr2 = Mathf.RoundToInt(pointss);
				pointsAdd.GetComponent<Text>().text = "+"+arr2;
				ouija.SCORE += arr2;	
			}

			d15 = false;
			d25 = false;
			d50 = false;
			d75 = false;
		}else if(distFloat <= 25){
			if(d25 == true)
			{
				pointss = 50 * pointFloat;
				int arr = Mathf.RoundToInt(pointss);
				pointsAdd.GetComponent<Text>().text = "+"+arr;
				ouija.SCORE += arr;
			}else{
				pointss = 25 * pointFloat;
				int arr1 = Mathf.RoundToInt(pointss);
				pointsAdd.GetComponent<Text>().text = "+"+arr1;
				ouija.SCORE += arr1;
			}

			d25 = false;
			d50 = false;
			d75 = false;
		}else if(distFloat <= 50){
			if(d50 == true)
			{
				pointss = 50 * pointFloat;
				int arr4 = Mathf.RoundToInt(pointss);
				pointsAdd.GetComponent<Text>().text = "+"+arr4;
				ouija.SCORE += arr4;
			}else{
				pointss = 25 * pointFloat;
				int arr5 = Mathf.RoundToInt(pointss);
				pointsAdd.GetComponent<Text>().text = "+"+arr5;
				ouija.SCORE += arr5;
			}

			d50 = false;
			d75 = false;
		}else if(distFloat <= 70){
			if(d75 == true)
			{
				pointss = 30 * pointFloat;
				int arr6 = Mathf.RoundToInt(pointss);
				pointsAdd.GetComponent<Text>().text = "+"+arr6;
				ouija.SCORE += arr6;
			}else{
				pointss = 15 * pointFloat;
				int arr7 = Mathf.RoundToInt(pointss);
				pointsAdd.GetComponent<Text>().text = "+"+arr7;
				ouija.SCORE += arr7;
			}
			d75 = false;
		}
		
	}
	
	void  FixedUpdate () {
		var forward = player.position - transform.position;
	     var Angle1 = Vector3.Angle(forward, transform.forward);
		// Vector3.Angle is never negative; this means within 80 degrees of the tripod's forward
		// direction.
		if(Angle1 >= -80 && Angle1 <= 80)
		{
      	Rayc.LookAt(player);
      	RaycastHit hit;
      	Debug.DrawRay(Rayc.transform.position, Rayc.transform.forward * actualRange, Color.green);
		// Only a hit on the monster tag, with nothing on the mask in between, lets AddPoints run,
		// every 1.5 s.
		if(Physics.Raycast(Rayc.transform.position, Rayc.transform.forward, out hit, actualRange, myLayerMask) && hit.collider.gameObject.tag == monsterTag)
				can = true;
				else
				can = false;
		}else can = false;
    }
	
	void  Main (){}
}
