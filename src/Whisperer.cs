/*
 * Plays a random whisper at random intervals: once elapsed time passes a threshold drawn between
 * min and max, it resets the timer, moves this object to a random local position, picks a clip and
 * volume, and plays it unless the inventory's audio recorder is on.
 */
using UnityEngine;

[System.Serializable]
public class Whisperer : MonoBehaviour {

	public AudioClip[] allClips;
	public AudioSource audio1;
	public Transform player;

	public float randomT;
	public float time;
	public float min = 5;
	public float max = 60;

	public Inventory inv;

	public void Start(){

		randomT = Random.Range (min, max);
	}
				
	public void Update () {

		time += Time.deltaTime;

		if (time > randomT) {
		
		 		randomT = Random.Range(min, max);

				time = 0;	

				int randomIndex;

				// The integer overload excludes the upper bound, so x runs from 900 to 1199.
				int randomX = Random.Range (900, 1200);
		 
				Vector3 pos = transform.localPosition;
				pos.x = randomX;
				transform.localPosition = pos;
			
				int randomZ = Random.Range (650, 800);

				pos = transform.localPosition;
				pos.z = randomZ;
				transform.localPosition = pos;

				int randomY = Random.Range (1, 10);

				pos = transform.localPosition;
				pos.y = randomY;
				transform.localPosition = pos;

				randomIndex = Random.Range( 0 ,allClips.Length  );

				audio1.volume = Random.Range( 0.6f , 1f);

				audio1.clip = allClips[randomIndex];

				if (inv.audiorecOn == false){
					audio1.Play();
				}
		}
	}
}
