/*
 * Shows random tips in a loop. Each round fades the text out, picks a new index, waits 1 s and
 * fades the tip in. Update counts 6 s of display and then starts the next round.
 */
using UnityEngine;
using System.Collections;

public class Tips : MonoBehaviour {

	public UnityEngine.UI.Text tipText;
    public string[] alltips;
	public float length;
	public bool tipOne;

    public int previousTip ;
	
	void  Start (){
        tipText.CrossFadeAlpha(0, 0, true);
        length = 0;
		StartCoroutine(RandomTip());
	}
	
    public IEnumerator RandomTip ()
    {
        length = 0;
        tipOne = false;
        tipText.CrossFadeAlpha(0, 0.3f, true);
        var tip = Random.Range(0, alltips.Length);
        // With more than one tip, the previous one is excluded. Because previousTip starts at 0,
        // the first tip is never index 0.
        while(tip == previousTip && alltips.Length > 1)
            tip = Random.Range(0, alltips.Length);
        yield return new WaitForSeconds (1f);
        tipOne = true;
        tipText.CrossFadeAlpha(1, 0.3f, true);
		tipText.text = alltips[tip];
        previousTip = tip;
	}
	
	/// <summary>
	/// RandomTip clears tipOne and length before its first yield, so only one round starts per 6 s.
	/// </summary>
	void  Update (){
		if(tipOne == true)
		if(length < 6)
		length += Time.deltaTime;
			else
			StartCoroutine(RandomTip());
	}
	
	void  Main (){}
	
}
