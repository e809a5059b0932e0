/*
 * Sways the object against mouse movement, offsetting its local position from the rest position
 * read in Start, but only while the player's FirstPersonController behaviour is enabled.
 */
using UnityEngine;

[System.Serializable]
public class WPNDelay : MonoBehaviour {

    public float amount = 0.2f; //погрештност 
    public float maxAmount = 0.2f; //максимална погрештнос
    public float smooth = 20.0f; //брзина
	
	private Vector3 def; //дефинирање на кордиснатите

	public GameObject player;
	public Component comp;

	public void Start(){


		comp = player.GetComponent("FirstPersonController");

		def = transform.localPosition; //Примај ги основните кординати од комората
	}

	public void Update () {

		if (((Behaviour)comp).enabled == true) {
			//Движи ја ро/тка
			float factorX = -Input.GetAxis ("Mouse X") * amount; 
			float factorY = -Input.GetAxis ("Mouse Y") * amount;
		
			//Оградани вредности
			if(factorX > maxAmount) factorX = maxAmount;
			if(factorX < -maxAmount) factorX = -maxAmount;
			if(factorY > maxAmount) factorY = maxAmount;
			if(factorY < -maxAmount) factorY = -maxAmount;

			Vector3 final = new Vector3(def.x + factorX, def.y + factorY, def.z);
			// Each frame it closes the fraction Time.deltaTime*smooth of the gap, about a third at
			// 60 fps.
			transform.localPosition = Vector3.Lerp(transform.localPosition, final, Time.deltaTime * smooth);
		}
	}
}
