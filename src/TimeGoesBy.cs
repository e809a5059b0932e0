/*
 * Runs an on-screen clock from 11:45 PM, one in-game minute per 3.5 real seconds. At hour 5 it
 * plays the morning light once. At hour 6 it fixes the display at 6:00AM and starts the
 * end-of-night actions once.
 */
using UnityEngine;

public class TimeGoesBy : MonoBehaviour {

	public UnityEngine.UI.Text minutesText;
	public UnityEngine.UI.Text hoursText;
	public int minutes;
	public int hours;
	private float minuteTimer;
	public string amPm = "PM";
	
	public Animation playAnim;
	public bool played;
	public MonstersAppear monst;
	public Animation mornLight;
	public bool played1;
	
	public float timeAfter;
	
	public CarLeave carLeave;
	
	public GameObject creppyGirll;
    public Health health;


	void  Start (){
	hours = 11;
	minutes = 45;
	}

	void  Update (){
		if(played == false)
		{
		hoursText.text = ""+hours+":";
		if(minutes < 10)
		minutesText.text = "0"+minutes+amPm;
			else 
				minutesText.text = ""+minutes+amPm;
		minuteTimer += Time.deltaTime;
		// An hour takes 210 s. The 375 minutes from 11:45 to 6:00 take about 1312 s.
		if(minuteTimer > 3.5f)
			{
			minuteTimer = 0;
			minutes ++;
			if(minutes == 60)
			{
			minutes = 0;
			hours ++;
			}
			// Hour 12 is shown as 0, so midnight reads 0:00AM.
			if(hours == 12)
			{
			amPm = "AM";
			minutes = 0;
			hours = 0;
			}
			}
		}
		
		if(hours == 5)
		{
			if(played1 == false)
			{
			played1 = true;
			mornLight.Play("MorningLight");
			}
		}
		
			if(hours == 6)
			{
				hours = 6;
				hoursText.text = "6:";
				minutesText.text = "00AM";
				minutes = 0;
				// Setting played also stops the clock block at the top of Update, so the display
				// stays at 6:00AM.
				if(played == false)
				{
                    health.sixAM = true;
					monst.workk = false;
					creppyGirll.SetActive(false);
					played = true;
					playAnim.Play("blinky");
				}
			}

	}

	void  Main (){}
}
