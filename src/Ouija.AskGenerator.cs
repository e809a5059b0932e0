/*
 * Turns the player's typed question into a space-separated TAG of keyword labels, then starts
 * Answer or, for ghost 4 once sayZozo is set, waits a random time and has MovePendle spell
 * Z-O-Z-O. AskGenerator hands out a new AskEnumerator per GetEnumerator call, each bound to the
 * same Ouija. The enumerator keeps its progress in _state: a MoveNext in any state other than 1 or
 * 2 does the tagging and either ends or yields a wait with state 2, and the next MoveNext sets up
 * the spelled reply. Along the way it writes Ouija fields such as askedNumber, letternr, TAG,
 * canAsk, standUpCanAsk, wordnr, WhatToSay and array1, which Update and MovePendle then read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

public partial class Ouija : MonoBehaviour
{
	[Serializable]
	internal sealed class AskGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Ouija owner;

		public AskGenerator(Ouija owner)
		{
			this.owner = owner;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			// Each call makes a fresh enumerator, so running the generator twice repeats the whole
			// ask sequence, askedNumber increment included.
			return new AskEnumerator(owner);
		}

		[Serializable]
		internal sealed class AskEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// The roll is drawn and read within the same MoveNext call; keeping it on the
			/// enumerator leaves no trace on the Ouija.
			/// </summary>
			internal int roll;

			internal Ouija ouija;

			public AskEnumerator(Ouija ouija)
			{
				this.ouija = ouija;
			}

			/// <summary>
			/// State 2 is reached after the timed wait for ghost 4; it spells Z-O-Z-O through
			/// WhatToSay and array1 = 4. State 1 means finished.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					// State 1 is the finished state, so any call after the end keeps returning
					// false.
					return false;
				case 2:
					ouija.anim.Play("disappearText");
					ouija.canAsk = false;
					ouija.standUpCanAsk = true;

					// wordnr goes back to 0 so MovePendle starts reading at WhatToSay[0]; with
					// array1 at 4 it walks indices 0 to 3 and then ends the answer.
					ouija.wordnr = 0;
					ouija.WhatToSay[0] = "Z";
					ouija.WhatToSay[1] = "O";
					ouija.WhatToSay[2] = "Z";
					ouija.WhatToSay[3] = "O";
					ouija.array1 = 4;
					ouija.StartCoroutine(ouija.MovePendle());
					// Setting state 1 and returning false ends this coroutine at once, while
					// MovePendle carries on separately.
					YieldDefault(1);
					return false;
				}

				ouija.askedNumber += 1;
				// The count rises before the test, so the 15th question is the first to call
				// GetAchievOuija, and every later one calls it again.
				if (ouija.askedNumber >= 15) UnityRuntimeServices.Invoke(ouija.controll.GetComponent("GetSteamAchiev1"), "GetAchievOuija", new object[0], typeof(MonoBehaviour));

				ouija.pendleMove = false;
				// The question text and its letter count are kept before letternr is cleared
				// below.
				ouija.PreviousQuestion = ouija.ouijaqa.text;
				ouija.PreviousNum = ouija.letternr;
				// TAG is emptied first so labels from the previous question never carry over.
				ouija.TAG = string.Empty;
				ouija.questionStr = ouija.ouijaqa.text;
				// Spaces and punctuation are removed so multi-word keys like "ISTHERE" match
				// across word gaps; the matching is case-sensitive and plain substring, so "TO"
				// also matches inside longer words.
				ouija.questionStr = ouija.questionStr.Replace(" ", string.Empty);
				ouija.questionStr = ouija.questionStr.Replace("'", string.Empty);
				ouija.questionStr = ouija.questionStr.Replace("?", string.Empty);
				ouija.questionStr = ouija.questionStr.Replace(".", string.Empty);
				// While this is false, OpenQ will not open the question picker.
				ouija.standUpCanAsk = false;

				if (ouija.questionStr.Contains("WHO") || ouija.questionStr.Contains("WHU")) ouija.TAG += "Identity ";
				if (ouija.questionStr.Contains("YOU") || ouija.questionStr.Contains("THIS") || ouija.questionStr.Contains("ISHERE") || ouija.questionStr.Contains("ISTHERE") || ouija.questionStr.Contains("YOURNAME") || ouija.questionStr.Contains("YOUNAMED") || ouija.questionStr.Contains("URNAME")) ouija.TAG += "It ";
				if (ouija.questionStr.Contains("HI") || ouija.questionStr.Contains("HELLO") || ouija.questionStr.Contains("WELCOME") || ouija.questionStr.Contains("HAI")) ouija.TAG += "Greeting ";
				if (ouija.questionStr.Contains("HOW") || ouija.questionStr.Contains("WHATWAY")) ouija.TAG += "How ";
				if (ouija.questionStr.Contains("AREYOU") || ouija.questionStr.Contains("AREU") || ouija.questionStr.Contains("WEREYOU") || ouija.questionStr.Contains("WEREU")) ouija.TAG += "AreYou ";
				if (ouija.questionStr.Contains("IS")) ouija.TAG += "Is ";
				if (ouija.questionStr.Contains("HURTME") || ouija.questionStr.Contains("ATTACKME") || ouija.questionStr.Contains("KILLME")) ouija.TAG += "DoSomethingBadToMe ";
				if (ouija.questionStr.Contains("WILLYOU") || ouija.questionStr.Contains("WILLU")) ouija.TAG += "WillYou ";
				if (ouija.questionStr.Contains("ANYONE") || ouija.questionStr.Contains("SOMEONE") || ouija.questionStr.Contains("ANYTHING") || ouija.questionStr.Contains("SOMETHING")) ouija.TAG += "Anyone ";
				// "THERE" and "WHERE" both contain "HERE", so these tags overlap with the ones
				// before them.
				if (ouija.questionStr.Contains("THERE") || ouija.questionStr.Contains("HERE") || ouija.questionStr.Contains("WITHME") || ouija.questionStr.Contains("WHERE")) ouija.TAG = ouija.TAG + "Location ";
				if (ouija.questionStr.Contains("DOYOU") || ouija.questionStr.Contains("DOU") || ouija.questionStr.Contains("DIDYOU") || ouija.questionStr.Contains("DIDU")) ouija.TAG += "DoYou ";
				if (ouija.questionStr.Contains("EXIST")) ouija.TAG += "Exist ";
				if (ouija.questionStr.Contains("WEREYOU") || ouija.questionStr.Contains("WEREU")) ouija.TAG = ouija.TAG + "WereYou ";
				// A question containing "AMI" gets both MeQuestion here and AmIGoingTo a few
				// checks below.
				if (ouija.questionStr.Contains("AMI")) ouija.TAG += "MeQuestion ";
				if (ouija.questionStr.Contains("ALONE") || ouija.questionStr.Contains("LONELY")) ouija.TAG = ouija.TAG + "Alone ";
				if (ouija.questionStr.Contains("FUCK") || ouija.questionStr.Contains("DICK") || ouija.questionStr.Contains("ASSHOLE") || ouija.questionStr.Contains("CUNT") || ouija.questionStr.Contains("SHIT") || ouija.questionStr.Contains("BITCH") || ouija.questionStr.Contains("TWAT") || ouija.questionStr.Contains("NIGGA") || ouija.questionStr.Contains("NIGGER") || ouija.questionStr.Contains("PUSSY")) ouija.TAG = ouija.TAG + "Swear ";
				if (ouija.questionStr.Contains("AMI") || ouija.questionStr.Contains("GOING") || ouija.questionStr.Contains("TO")) ouija.TAG = ouija.TAG + "AmIGoingTo ";
				if (ouija.questionStr.Contains("WHEN") || ouija.questionStr.Contains("TIME") || ouija.questionStr.Contains("YEAR")) ouija.TAG = ouija.TAG + "Time ";
				if (ouija.questionStr.Contains("DIE") || ouija.questionStr.Contains("DIED") || ouija.questionStr.Contains("DEATH") || ouija.questionStr.Contains("KILL") || ouija.questionStr.Contains("KILLED")) ouija.TAG = ouija.TAG + "Death ";
				if (ouija.questionStr.Contains("BYE") || ouija.questionStr.Contains("SEEYOU") || ouija.questionStr.Contains("SEEU")) ouija.TAG = ouija.TAG + "Farewell ";
				// "OR" also matches inside words such as FOR or WORLD once spaces are gone.
				if (ouija.questionStr.Contains("OR")) ouija.TAG = ouija.TAG + "Or ";
				if (ouija.questionStr.Contains("YOUR") || ouija.questionStr.Contains("UR")) ouija.TAG = ouija.TAG + "Your ";

				if (ouija.questionStr.Contains("HOWOLD") || ouija.questionStr.Contains("AGE"))
				{
					// Example: "HOW OLD ARE YOU" becomes "HOWOLDAREYOU", building "It How AreYou
					// Age "; the Replace below then leaves " How AreYou Age ".
					ouija.TAG = ouija.TAG + "Age ";
					// Age questions drop "It" from the tag so they are not treated as identity
					// questions; Replace takes it out of every tag holding that text.
					ouija.TAG = ouija.TAG.Replace("It", string.Empty);
				}

				if (ouija.questionStr.Contains("BAD") || ouija.questionStr.Contains("MALICIOUS") || ouija.questionStr.Contains("NOTNICE") || ouija.questionStr.Contains("NOTOKAY") || ouija.questionStr.Contains("DEMON") || ouija.questionStr.Contains("EVIL")) ouija.TAG = ouija.TAG + "Bad ";
				if (ouija.questionStr.Contains("GOOD") || ouija.questionStr.Contains("NICE") || ouija.questionStr.Contains("OKAY")) ouija.TAG = ouija.TAG + "Good ";
				if (ouija.questionStr.Contains("WHAT") || ouija.questionStr.Contains("WUT") || ouija.questionStr.Contains("WAT")) ouija.TAG = ouija.TAG + "What ";
				if (ouija.questionStr.Contains("WHO")) ouija.TAG = ouija.TAG + "Who ";

				ouija.anim.Play("TextAsk");
				// Typing starts over from zero, and with canAsk false Update ignores keys until
				// MovePendle's last step sets canAsk back to true.
				ouija.letternr = 0;
				ouija.questionP.SetActive(false);
				ouija.canAsk = false;
				// Range over ints excludes the upper bound, so roll is 1 to 99 and 86–99 gives
				// about a 14% chance.
				roll = UnityEngine.Random.Range(1, 100);
				// sayZozo is never cleared here, so once it is set it stays on for later
				// questions.
				if (roll > 85) ouija.sayZozo = true;

				if (ouija.sayZozo == true)
				{
					// A farewell always gets a regular answer, even in the Zozo path.
					if (ouija.TAG.Contains("Farewell") || ouija.questionStr == "IGOTTAGO" || ouija.questionStr == "IHAVETOGO")
					{
						ouija.StartCoroutine(ouija.Answer());
					}

					else if (ouija.currentGhost == 4)
					{
						// Ghost 4 spells its name at most timesSayIt times, each after a random
						// 1–7 s wait (int Range excludes 8).
						if (ouija.timesSaid < ouija.timesSayIt)
						{
							// A zero-second fade makes the answer text fully visible at once.
							ouija.Ouijatxt.CrossFadeAlpha(1f, 0f, true);
							ouija.timesSaid += 1;

							ouija.Boom.Play();
							// Both the wait and the slower MoveSpeed are drawn again on each Zozo
							// answer.
							ouija.randomWait = UnityEngine.Random.Range(1, 8);
							ouija.MoveSpeed = UnityEngine.Random.Range(0.1f, 0.15f);
							// Yield stores state 2 and gives Unity the wait, so the next MoveNext
							// runs the case 2 branch.
							return Yield(2, new WaitForSeconds(ouija.randomWait));
						}
						else
						{
							ouija.StartCoroutine(ouija.Answer());
						}
					}

					else
					{
						ouija.StartCoroutine(ouija.Answer());
					}
				}

				else
				{
					// Without sayZozo every question goes straight to Answer.
					ouija.StartCoroutine(ouija.Answer());
				}

				// Ends the coroutine; Answer or MovePendle carries the reply on from here.
				YieldDefault(1);
				return false;
			}
		}
	}
}
