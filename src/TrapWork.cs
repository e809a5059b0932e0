/*
 * Springs once: the first WomanGhost to enter spawns some artifacts at spawnPoint and plays the
 * trap animation.
 */
using UnityEngine;

public class TrapWork : MonoBehaviour {

	public Animation anim;
	public bool playOnce; 
	public Transform spawnPoint;
	public GameObject Artifact;

	void  Start (){
		
	}
	
	void  OnTriggerEnter ( Collider other   ){
		if(other.tag == "WomanGhost" && playOnce == false)
		{
			// The integer Range excludes its maximum, so this spawns 1, 2 or 3 artifacts.
			var artifactsCount = Random.Range(1, 4);
			for(var i = 0; i<artifactsCount; i++){
				Instantiate(Artifact,spawnPoint.transform.position,spawnPoint.transform.rotation);
			}
			anim.Play("ArmatureTrap");
			playOnce = true;
		}
	}
	
	void  Main (){}
}
