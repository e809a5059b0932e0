/*
 * Shows the collected questions one at a time in a raw image, and the left and right arrow keys
 * step through them. Each step goes through CheckArrow, which picks the texture from
 * listOfQuestions and then maps that texture's name to the question text kept in ques.
 */
using UnityEngine;

public class SwitchQuestions : MonoBehaviour {

	public UnityEngine.UI.RawImage rawIm;
	public Texture2D[] listOfQuestions;
	public Texture2D emptyTex;
	/// <summary>
	/// Each slot holds an index into listOfQuestions, and zero marks an empty slot. If slot 0 is
	/// zero, nothing has been collected yet.
	/// </summary>
	public int[] collectedItems;
	public int currentItem;
	public int collectedAmount;
	public int ass;
	public string ques;
	
	void  OnEnable (){
		CheckArrow();
	}

	public void  AddX ( object item  ){
		// collectedAmount is the next free slot, so items fill the array in the order they are
		// added.
		collectedItems[collectedAmount] = System.Convert.ToInt32(item);
		collectedAmount++;
	}
	
	public void  CheckQuestion (){
		 // A texture name that matches none of these checks leaves ques at its previous value.
		 if (rawIm.texture.name == "question1") ques = "WHERE ARE YOU?";
         if (rawIm.texture.name == "question3") ques = "WHAT'S YOUR NAME?";
         if (rawIm.texture.name == "question4") ques = "ARE YOU THERE?";
         if (rawIm.texture.name == "question5") ques = "HOW DID YOU DIE?";
         if (rawIm.texture.name == "question6") ques = "WHEN DID YOU DIE?";
         if (rawIm.texture.name == "question7") ques = "ARE YOU GOOD OR BAD?";
         if (rawIm.texture.name == "question8") ques = "WILL I DIE TONIGHT?";
         if (rawIm.texture.name == "question9") ques = "HOW OLD ARE YOU?";
         if (rawIm.texture.name == "question10") ques = "HELLO";
         if (rawIm.texture.name == "question11") ques = "ARE YOU MALE OR FEMALE?";
         if (rawIm.texture.name == "questionX") ques = "GOODBYE";
	}
	
	public void  CheckArrow (){
		// A currentItem of -1 is pulled back to the first slot before it is used as an index.
		if (currentItem == -1) currentItem = 0;
		if (collectedItems[0] != 0) rawIm.texture = listOfQuestions[collectedItems[currentItem]];
			else rawIm.texture = emptyTex;
		CheckQuestion();
	}
	
	void  Update (){
		if (Input.GetKeyDown( KeyCode.RightArrow )) Next();
		if (Input.GetKeyDown( KeyCode.LeftArrow )) Back();
	}

	public void  Next (){
			// Next only moves onto a slot that exists and is filled. For example, with {3,5,0} and
			// currentItem 1, slot 2 is zero, so nothing changes.
			if (currentItem + 1 < collectedItems.Length && collectedItems[currentItem+1] != 0) {
					currentItem++;
					CheckArrow();
			}
	}
	
	public void  Back (){
			if (currentItem != 0) {
					currentItem--;
					CheckArrow();
			}
	}
	
	void  Main (){}
}
