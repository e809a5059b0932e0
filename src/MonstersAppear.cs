/*
 * Schedules when hidden monsters appear, based on the sum of the ouija PointAppear and SCORE
 * values. Update arms two separate countdowns, one for a ghost and one for the girl, and their
 * ranges get shorter as the sum rises. Both countdowns tick faster when the inventory holds
 * statue1. When a countdown passes its target, RandomGhost or RandomGirl moves a monster to a
 * random randomAppear point and activates it.
 */
using System;
using UnityEngine.Rendering;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class MonstersAppear : MonoBehaviour
{
	public Ouija ouija;
	public GameObject MonsterWoman;
	public GameObject MonsterLeather;
	public GameObject MonsterGirl;
	public GameObject MonsterMannequin;
	public float timerr;
	public float timerr2;
	public float timerTwo;
	public float timerThree;
	public bool randomm;
	public int chanceAppear;
	public Transform[] randomAppear;
	public bool ghostOut;
	public bool GirlOut;
	public bool randomm2;
	public bool monster1;
	public bool monster2;
	public bool monster3;
	public float timm;
	public bool workk;
	public Inventory Invent;
	public float multipl;
	
	public MonstersAppear()
	{
		chanceAppear = 8;
		workk = true;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (!Invent.statue1)
		{
			multipl = 1f;
		}
		else
		{
			multipl = 4f;
		}
		if (workk)
		{
			// The ghost wait depends on the sum: at 1500 or more it is 6–39 s, above 450 it is
			// 15–59 s, and above 100 it is 25–119 s. At 100 or below nothing is armed.
			if (ouija.PointAppear + ouija.SCORE >= 1500)
			{
				if (!ghostOut && !randomm)
				{
					randomm = true;
					timerr = UnityEngine.Random.Range(6, 40);
				}
				if (!GirlOut && !randomm2)
				{
					randomm2 = true;
					// These are float bounds, so the range includes its upper end: with timerr at
					// 10, the girl's target falls between 30 and 70.
					timerr2 = UnityEngine.Random.Range(timerr + 20, timerr + 60);
				}
			}
			else if (ouija.PointAppear + ouija.SCORE > 450 && ouija.PointAppear + ouija.SCORE < 1500)
			{
				if (!ghostOut && !randomm)
				{
					randomm = true;
					timerr = UnityEngine.Random.Range(15, 60);
				}
				if (!GirlOut && !randomm2)
				{
					randomm2 = true;
					timerr2 = UnityEngine.Random.Range(timerr + 40, timerr + 160);
				}
			}
			else
			{
				if (ouija.PointAppear + ouija.SCORE > 100 && ouija.PointAppear + ouija.SCORE <= 450)
				{
					if (!ghostOut && !randomm)
					{
						randomm = true;
						timerr = UnityEngine.Random.Range(25, 120);
					}
					if (!GirlOut && !randomm2)
					{
						randomm2 = true;
						timerr2 = UnityEngine.Random.Range(timerr + 20, timerr + 150);
					}
				}
			}
			if (randomm)
			{
				// The timers count scaled seconds, so with multipl at 4 a 40 s target is reached
				// after 10 real seconds.
				timerTwo += Time.deltaTime * multipl;
				if (!(timerTwo <= timerr))
				{
					timerTwo = 0;
					RandomGhost();
					// Once ghostOut is set, Update does not arm this countdown again; nothing in
					// this file clears ghostOut.
					ghostOut = true;
					randomm = false;
				}
			}
			if (randomm2)
			{
				timerThree += Time.deltaTime * multipl;
				if (!(timerThree <= timerr2))
				{
					timerThree = 0;
					RandomGirl();
					GirlOut = true;
					randomm2 = false;
				}
			}
		}
	}
	
	public virtual void RandomGhost()
	{
		int monster;
		if (ouija.PointAppear + ouija.SCORE <= 450)
		{
			monster = UnityEngine.Random.Range(1, 3);
		}
		else
		{
			monster = UnityEngine.Random.Range(1, 4);
		}
		var i = UnityEngine.Random.Range(0, randomAppear.Length);
		// A ghost that has already appeared is bumped to the next one. For example, if monster1
		// and monster2 are set, a roll of 1 becomes 2 and then 3, which places the mannequin.
		if (monster1 && monster == 1)
		{
			monster++;
		}
		if (monster2 && monster == 2)
		{
			monster++;
		}
		if (monster3 && monster == 3)
		{
			monster = UnityEngine.Random.Range(1, 3);
		}
		// Once all three ghosts have appeared, their flags are cleared and a new roll of 1 or 2
		// picks the woman or the leather monster.
		if (monster1 && monster2 && monster3)
		{
			monster1 = false;
			monster2 = false;
			monster3 = false;
			monster = UnityEngine.Random.Range(1, 3);
		}
		if (monster == 1)
		{
			MonsterWoman.transform.position = randomAppear[i].position;
			MonsterWoman.SetActive(true);
			monster1 = true;
		}
		if (monster == 2)
		{
			MonsterLeather.transform.position = randomAppear[i].position;
			MonsterLeather.SetActive(true);
			monster2 = true;
		}
		if (monster == 3)
		{
			MonsterMannequin.transform.position = randomAppear[i].position;
			MonsterMannequin.SetActive(true);
			monster3 = true;
		}
	}
	
	public virtual void RandomGirl()
	{
		var i = UnityEngine.Random.Range(0, randomAppear.Length);
		MonsterGirl.transform.position = randomAppear[i].position;
		MonsterGirl.SetActive(true);
	}
}
