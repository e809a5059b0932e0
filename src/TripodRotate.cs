/*
 * Moves a tripod placement preview, rotated with R or Click3 and turned red while inside an
 * AntiTripod trigger. Place moves the existing tripN object to tripG's pose and activates it. It
 * also clears inv.tripod2, which TakeTripod sets back when the tripod is picked up.
 */
using UnityEngine;

public class TripodRotate : MonoBehaviour {
	
	public Light pointL;
	public Light pointL2;
	public GameObject tripN;
	public GameObject tripG;
	public bool canDo = true;
	public Inventory inv;
	
	public GameObject playa;
	
	void  OnEnable (){
		// Every time the preview is enabled it starts as placeable with white lights.
		canDo = true;
		pointL.color = Color.white;
		pointL2.color = Color.white;
	}
	
	public void  Place (){
		// The same tripN object is moved and reused here rather than a new one being created.
		tripN.transform.position = tripG.transform.position;
		tripN.transform.rotation = tripG.transform.rotation;
		tripN.SetActive(true);
		inv.tripod2 = false;
		inv.CheckStuff();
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
