/*
 * Moves a trap placement preview. Holding R or the Click3 flag turns it at 90 degrees per second
 * about its own up axis. Touching an AntiTripod trigger clears canDo and turns both lights red.
 * Place spawns pref at tripG's position with tripN's rotation, refreshes the inventory and reports
 * the trap achievement.
 */
using UnityEngine;

public class TrapRotate : MonoBehaviour {
	
	public Light pointL;
	public Light pointL2;
	public GameObject tripN;
	public GameObject tripG;
	public bool canDo = true;
	public Inventory inv;
	
	public GameObject pref;
	public GameObject playa;
	
	void  OnEnable (){
		// Every time the preview is enabled it starts as placeable with white lights.
		canDo = true;
		pointL.color = Color.white;
		pointL2.color = Color.white;
	}
	
	public void  Place (){
		Instantiate(pref,tripG.transform.position,tripN.transform.rotation);
		inv.CheckStuff();
        playa.GetComponent<GetSteamAchiev1>().GetAchievTrap();
	}
	
	void  Update (){
		if(Input.GetKey(KeyCode.R) || playa.GetComponent<ifPressed>().Click3 == true) {
		transform.RotateAround (transform.position, transform.up, Time.deltaTime * 90f);
		}
	}
	
	void  OnTriggerStay ( Collider other  ){
		if(other.tag == "AntiTripod")
		{
		canDo = false;
		pointL.color = Color.red;
		pointL2.color = Color.red;
		}
	}
	
	void  OnTriggerExit ( Collider other  ){
		if(other.tag == "AntiTripod")
		{
		canDo = true;
		pointL.color = Color.white;
		pointL2.color = Color.white;
		}
	}
	
	void  Main (){}
}
