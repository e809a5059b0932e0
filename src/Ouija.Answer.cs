public partial class Ouija : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Coroutine that answers one question. It clears the previous answer, plays Boom, and rolls
	/// one wait and one pendulum speed for the whole call. It then walks a long chain of tests on
	/// TAG and questionStr, from the narrowest question kinds to a length-only catch-all, and the
	/// first match decides the reply. A full reply waits randomWait seconds and plays
	/// disappearText. It then starts MovePendle after writing letters or words into WhatToSay and
	/// the slot count into array1, or it starts NoAnswer. Replies depend on currentGhost 0 to 4,
	/// and each answered flag, once set, turns later questions of that kind from that ghost into
	/// NoAnswer, because nothing in this method clears them.
	/// </summary>
	public virtual System.Collections.IEnumerator Answer()
	{
		// Declared at method scope, not inside the ghost-4 block where it is rolled, because the
		// test for a roll of 4 reads it after that block has closed. It starts at 0 on every call,
		// so that test can only fire on a roll made during this same call; when the roll is
		// skipped, the 0 makes the test fail.
		int randomAnswer46B = 0;
		// Also kept at method scope and reset to 0 per call. It is rolled only in the ghost-3
		// block of the did/have-you question, where it decides between NO, YES and silence.
		int randomAnswer75B = 0;
		// Both counters return to zero before any branch runs. letternr is reset only here. wordnr
		// is set to zero again by most reply branches after their wait, so a reply always starts
		// counting from the first slot even if something changed wordnr during the wait.
		letternr = 0;
		wordnr = 0;
		// Graphic.CrossFadeAlpha with target 1 and duration 0 sets Ouijatxt to full opacity at
		// once, ignoring Time.timeScale. The question text is therefore fully visible at the start
		// of every answer, before a branch hides it with the disappearText animation after the
		// wait.
		Ouijatxt.CrossFadeAlpha(1f, 0f, true);
		int i = 0;
		// Every slot of WhatToSay is emptied, so slots beyond this reply's count hold empty
		// strings rather than letters from an earlier reply. For example, after a 9-slot
		// NIGHTMARE, a 1-slot NO leaves slots 1 to 8 empty instead of I, G, H, T, M, A, R, E. The
		// name and location replies, which set array1 to 24 but write only slots 0 to 10, depend
		// on this clearing for their remaining slots.
		while (i < WhatToSay.Length)
		{
			WhatToSay[i] = string.Empty;
			i++;
		}
		int j = 0;
		while (j < WhatToSay.Length)
		{
			WhatToSay[j] = WhatToSay[j].Replace(" ", string.Empty);
			j++;
		}
		// Boom plays on every call, before any topic test. Silent outcomes and questions that end
		// in NoAnswer hear it too.
		Boom.Play();
		// The int overload of Random.Range excludes its upper bound, so randomWait is 1 to 7. It
		// is rolled once per call and reused by whichever branch waits below, so one question has
		// a single delay however deep the chain goes.
		randomWait = UnityEngine.Random.Range(1, 8);
		// The float overload of Random.Range includes both ends, so MoveSpeed falls in 0.07 to
		// 0.15. Only the VERY SOON reply of ghost 4 rolls it again, in a narrower range.
		MoveSpeed = UnityEngine.Random.Range(0.07f, 0.15f);
		// A negative currentGhost means no ghost is active; the farewell branch sets it to -1 so
		// the next question lands here. In this branch only swearing, greetings, presence
		// questions and am-I-alone questions get a special reply, and everything else ends in
		// NoAnswer.
		if ((currentGhost < 0f))
		{
			// This call must come before the GhostPoints update that follows, because that update
			// indexes GhostPoints with currentGhost as it stands after RandomizeGhost returns. The
			// value left there has to be a valid index, since a negative one would throw.
			RandomizeGhost();
			// Points are tiered by ghost index. Ghosts 0, 1 and 2 gain 10 to 74 per question, and
			// ghosts 3 and up gain 30 to 109, since the int Range excludes its upper bound. The
			// gain comes before any topic test, so every question raises the ghost's points,
			// including questions that get no answer.
			if ((currentGhost < 3))
			{
				GhostPoints[currentGhost] = (GhostPoints[currentGhost] + UnityEngine.Random.Range(10, 75));
			}
			else
			{
				GhostPoints[currentGhost] = (GhostPoints[currentGhost] + UnityEngine.Random.Range(30, 110));
			}
			// BlowFire follows each GhostPoints increase. An ordinary question triggers it once
			// per call, and a swear triggers it twice: once after the base gain and once after the
			// swear gain.
			BlowFire();
			// Swearing is tested before every other tag, so a question that also carries a
			// greeting or any other tag is still treated as a swear. It waits, hides the text,
			// blocks asking and starts NoAnswer, then adds a larger gain. For example, ghost 0
			// swearing gains between 10 + 100 = 110 and 74 + 299 = 373 points in one call.
			if (TAG.Contains("Swear"))
			{
				// The wait comes before the state changes below. During those 1 to 7 seconds,
				// canAsk and standUpCanAsk keep whatever values they had when Answer was called.
				yield return new UnityEngine.WaitForSeconds(randomWait);
				anim.Play("disappearText");
				// In every full-reply branch canAsk is cleared and standUpCanAsk is set together,
				// right after the wait. This pair is what separates those branches from the plain
				// fallbacks, which leave both fields untouched.
				canAsk = false;
				standUpCanAsk = true;
				wordnr = 0;
				// NoAnswer is started before the swear gain is added. Unity runs a started
				// coroutine only up to its first yield and then returns, so the extra points and
				// the second BlowFire follow in the same frame.
				StartCoroutine(NoAnswer());
				// Same tiering as the base gain but larger: ghosts below 3 gain 100 to 299 and the
				// rest gain 150 to 499.
				if ((currentGhost < 3))
				{
					GhostPoints[currentGhost] = (GhostPoints[currentGhost] + UnityEngine.Random.Range(100, 300));
				}
				else
				{
					GhostPoints[currentGhost] = (GhostPoints[currentGhost] + UnityEngine.Random.Range(150, 500));
				}
				BlowFire();
			}
			else
			{
				// With no ghost active, a greeting sets askedHello and starts Hello without
				// testing askedHello first. This differs from the branch used once a ghost exists,
				// which answers only the first greeting. There is also no wait, no disappearText
				// and no change to canAsk here.
				if (TAG.Contains("Greeting"))
				{
					askedHello = true;
					StartCoroutine(Hello());
				}
				else
				{
					// A presence question matches on AreYou plus Location, Is plus Anyone plus
					// Location, or DoYou plus Exist. This branch neither tests nor sets askedAre,
					// so repeating the question while no ghost is active starts AreYouThere again
					// each time.
					if (((TAG.Contains("AreYou") && TAG.Contains("Location"))) || ((((TAG.Contains("Is") && TAG.Contains("Anyone")) && TAG.Contains("Location"))) || ((TAG.Contains("DoYou") && TAG.Contains("Exist")))))
					{
						StartCoroutine(AreYouThere());
					}
					else
					{
						// MeQuestion plus Alone sets askedAm and starts AmIAlone at once. Like the
						// greeting here, it does not test its flag first, whereas the ghost branch
						// lets the question through only once.
						if (((TAG.Contains("MeQuestion") && TAG.Contains("Alone"))))
						{
							askedAm = true;
							StartCoroutine(AmIAlone());
						}
						else
						{
							// This is the fallback when no ghost is active and no topic above
							// matched. It waits, hides the text and starts NoAnswer, but unlike
							// the full-reply branches it leaves canAsk and standUpCanAsk as they
							// were.
							yield return new UnityEngine.WaitForSeconds(randomWait);
							anim.Play("disappearText");
							StartCoroutine(NoAnswer());
						}
					}
				}
			}
		}
		else
		{
			if ((currentGhost >= 0f))
			{
				// Once a ghost is active, each question first adds the same tiered points as in
				// the no-ghost branch. The topic tests that follow are an else-if chain, so at
				// most one of them handles a given question, and earlier tests take priority over
				// later ones that would also match.
				if ((currentGhost < 3))
				{
					GhostPoints[currentGhost] = (GhostPoints[currentGhost] + UnityEngine.Random.Range(10, 75));
				}
				else
				{
					GhostPoints[currentGhost] = (GhostPoints[currentGhost] + UnityEngine.Random.Range(30, 110));
				}
				BlowFire();
				// Swearing again comes first. It repeats the no-ghost swear handling exactly,
				// including the second, larger gain and the second BlowFire.
				if (TAG.Contains("Swear"))
				{
					yield return new UnityEngine.WaitForSeconds(randomWait);
					anim.Play("disappearText");
					canAsk = false;
					standUpCanAsk = true;
					wordnr = 0;
					StartCoroutine(NoAnswer());
					if ((currentGhost < 3))
					{
						GhostPoints[currentGhost] = (GhostPoints[currentGhost] + UnityEngine.Random.Range(100, 300));
					}
					else
					{
						GhostPoints[currentGhost] = (GhostPoints[currentGhost] + UnityEngine.Random.Range(150, 500));
					}
					BlowFire();
				}
				else
				{
					// A greeting to an active ghost is answered only while askedHello is false.
					// The no-ghost greeting also sets askedHello, so if a question was greeted
					// before the ghost was chosen, a later greeting is answered only with silence.
					if (TAG.Contains("Greeting"))
					{
						if ((!askedHello))
						{
							askedHello = true;
							StartCoroutine(Hello());
						}
						else
						{
							// A repeated greeting waits, hides the text and starts NoAnswer
							// without touching canAsk or standUpCanAsk.
							yield return new UnityEngine.WaitForSeconds(randomWait);
							anim.Play("disappearText");
							StartCoroutine(NoAnswer());
						}
					}
					else
					{
						// A location question needs Location and AreYou with FROM or FRUM in
						// questionStr, or What and AreYou with COUNTRY and FROM. All tests on
						// questionStr are substring tests, so FROM matches anywhere in the string.
						// Since this sits early in the chain, a question that matches here never
						// reaches the gender, where-are-you or other AreYou tests below.
						if (((TAG.Contains("Location") && TAG.Contains("AreYou")) && ((questionStr.Contains("FROM") || questionStr.Contains("FRUM")))) || (((TAG.Contains("What") && questionStr.Contains("COUNTRY")) && TAG.Contains("AreYou")) && questionStr.Contains("FROM")))
						{
							// Every full-reply branch opens with the same five steps: wait
							// randomWait seconds, play disappearText, clear canAsk, set
							// standUpCanAsk, and zero wordnr. The reply below is chosen only after
							// the wait, so the 1 to 7 second delay applies to answers and silences
							// alike.
							yield return new UnityEngine.WaitForSeconds(randomWait);
							anim.Play("disappearText");
							canAsk = false;
							standUpCanAsk = true;
							wordnr = 0;
							// Each ghost is tested with a separate if, not else-if. currentGhost
							// holds one value, so at most one block runs, and a value outside 0 to
							// 4 matches none of them: the wait and disappearText happen, but
							// nothing is spelled and NoAnswer does not start.
							if ((currentGhost == 0f))
							{
								// answered58k makes ghost 0 tell its location once. Any later
								// location question to ghost 0 gets NoAnswer, since nothing in
								// Answer resets the flag.
								if ((!answered58k))
								{
									answered58k = true;
									TellLocation = GhostLocations[0];
									// GhostLocations[0] is split on single spaces, and slots 0 to
									// 10 are copied one part each. The split must therefore give
									// at least eleven parts. With fewer, reading nameArr past its
									// end throws IndexOutOfRangeException, which this block does
									// not catch.
									nameArr = TellLocation.Split(' ');
									// array1 is set to 24 although only slots 0 to 10 are written.
									// Slots 11 to 23 keep the empty strings placed by the clearing
									// loop at the start of this call, provided WhatToSay has that
									// many slots.
									array1 = 24;
									// MovePendle starts before the slots are filled. Unity runs a
									// started coroutine synchronously until its first yield, so
									// anything MovePendle reads from WhatToSay before yielding
									// sees the cleared slots, and the copied words are visible
									// only after that yield.
									StartCoroutine(MovePendle());
									WhatToSay[0] = nameArr[0];
									WhatToSay[1] = nameArr[1];
									WhatToSay[2] = nameArr[2];
									WhatToSay[3] = nameArr[3];
									WhatToSay[4] = nameArr[4];
									WhatToSay[5] = nameArr[5];
									WhatToSay[6] = nameArr[6];
									WhatToSay[7] = nameArr[7];
									WhatToSay[8] = nameArr[8];
									WhatToSay[9] = nameArr[9];
									WhatToSay[10] = nameArr[10];
								}
								else
								{
									StartCoroutine(NoAnswer());
								}
							}
							// Ghost 1 follows ghost 0 exactly, with its own flag answered59k and
							// GhostLocations[1]. The same eleven-part precondition applies to the
							// split.
							if ((currentGhost == 1f))
							{
								if ((!answered59k))
								{
									answered59k = true;
									TellLocation = GhostLocations[1];
									nameArr = TellLocation.Split(' ');
									array1 = 24;
									StartCoroutine(MovePendle());
									WhatToSay[0] = nameArr[0];
									WhatToSay[1] = nameArr[1];
									WhatToSay[2] = nameArr[2];
									WhatToSay[3] = nameArr[3];
									WhatToSay[4] = nameArr[4];
									WhatToSay[5] = nameArr[5];
									WhatToSay[6] = nameArr[6];
									WhatToSay[7] = nameArr[7];
									WhatToSay[8] = nameArr[8];
									WhatToSay[9] = nameArr[9];
									WhatToSay[10] = nameArr[10];
								}
								else
								{
									StartCoroutine(NoAnswer());
								}
							}
							if ((currentGhost == 2f))
							{
								// Range(1, 3) yields 1 or 2, and the roll comes before the flag
								// test. A 1 tells ghost 2's location if it has not been told yet.
								// A 2 gives silence without setting answered60k, so the question
								// stays open for a later try.
								int randomAnswer33A = UnityEngine.Random.Range(1, 3);
								if ((randomAnswer33A == 1))
								{
									if ((!answered60k))
									{
										answered60k = true;
										TellLocation = GhostLocations[2];
										nameArr = TellLocation.Split(' ');
										array1 = 24;
										StartCoroutine(MovePendle());
										WhatToSay[0] = nameArr[0];
										WhatToSay[1] = nameArr[1];
										WhatToSay[2] = nameArr[2];
										WhatToSay[3] = nameArr[3];
										WhatToSay[4] = nameArr[4];
										WhatToSay[5] = nameArr[5];
										WhatToSay[6] = nameArr[6];
										WhatToSay[7] = nameArr[7];
										WhatToSay[8] = nameArr[8];
										WhatToSay[9] = nameArr[9];
										WhatToSay[10] = nameArr[10];
									}
									else
									{
										StartCoroutine(NoAnswer());
									}
								}
								else
								{
									// Because the roll can only be 1 or 2, reaching this else
									// means the roll was 2, and the test below always passes.
									if ((randomAnswer33A == 2))
									{
										StartCoroutine(NoAnswer());
									}
								}
							}
							if ((currentGhost == 3f))
							{
								// Range(1, 5) gives 1 to 4. A 1 tells the location, a 2 spells
								// NOWHERE and a 3 spells HERE, and each of these sets answered61k.
								// A 4 gives silence and leaves the flag clear. Once the flag is
								// set, every later ask goes to the outer NoAnswer.
								int randomAnswer33B = UnityEngine.Random.Range(1, 5);
								if ((!answered61k))
								{
									if ((randomAnswer33B == 1))
									{
										answered61k = true;
										TellLocation = GhostLocations[3];
										nameArr = TellLocation.Split(' ');
										array1 = 24;
										StartCoroutine(MovePendle());
										WhatToSay[0] = nameArr[0];
										WhatToSay[1] = nameArr[1];
										WhatToSay[2] = nameArr[2];
										WhatToSay[3] = nameArr[3];
										WhatToSay[4] = nameArr[4];
										WhatToSay[5] = nameArr[5];
										WhatToSay[6] = nameArr[6];
										WhatToSay[7] = nameArr[7];
										WhatToSay[8] = nameArr[8];
										WhatToSay[9] = nameArr[9];
										WhatToSay[10] = nameArr[10];
									}
									else
									{
										if ((randomAnswer33B == 2))
										{
											answered61k = true;
											// NOWHERE takes one letter per slot, seven slots in
											// all, which is why array1 is 7.
											WhatToSay[0] = "N";
											WhatToSay[1] = "O";
											WhatToSay[2] = "W";
											WhatToSay[3] = "H";
											WhatToSay[4] = "E";
											WhatToSay[5] = "R";
											WhatToSay[6] = "E";
											// Here array1 equals the number of slots written just
											// above.
											array1 = 7;
											StartCoroutine(MovePendle());
										}
										else
										{
											if ((randomAnswer33B == 3))
											{
												answered61k = true;
												WhatToSay[0] = "H";
												WhatToSay[1] = "E";
												WhatToSay[2] = "R";
												WhatToSay[3] = "E";
												// HERE needs four slots, and array1 matches that
												// count.
												array1 = 4;
												StartCoroutine(MovePendle());
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
									}
								}
								else
								{
									StartCoroutine(NoAnswer());
								}
							}
							if ((currentGhost == 4f))
							{
								// Ghost 4 rolls 1 to 4. A 1 tells the location and a 2 spells
								// HELL, and both set answered62k. Rolls 3 and 4 both fall through
								// to NoAnswer, so on an open question ghost 4 stays silent half
								// the time.
								int randomAnswer34B = UnityEngine.Random.Range(1, 5);
								if ((!answered62k))
								{
									if ((randomAnswer34B == 1))
									{
										answered62k = true;
										TellLocation = GhostLocations[4];
										nameArr = TellLocation.Split(' ');
										array1 = 24;
										StartCoroutine(MovePendle());
										WhatToSay[0] = nameArr[0];
										WhatToSay[1] = nameArr[1];
										WhatToSay[2] = nameArr[2];
										WhatToSay[3] = nameArr[3];
										WhatToSay[4] = nameArr[4];
										WhatToSay[5] = nameArr[5];
										WhatToSay[6] = nameArr[6];
										WhatToSay[7] = nameArr[7];
										WhatToSay[8] = nameArr[8];
										WhatToSay[9] = nameArr[9];
										WhatToSay[10] = nameArr[10];
									}
									else
									{
										if ((randomAnswer34B == 2))
										{
											answered62k = true;
											WhatToSay[0] = "H";
											WhatToSay[1] = "E";
											WhatToSay[2] = "L";
											WhatToSay[3] = "L";
											array1 = 4;
											StartCoroutine(MovePendle());
										}
										else
										{
											StartCoroutine(NoAnswer());
										}
									}
								}
								else
								{
									StartCoroutine(NoAnswer());
								}
							}
						}
						else
						{
							// A gender question matches What, Is and Your tags with GENDER in
							// questionStr. It also matches AreYou and Or tags with one of BOY,
							// MALE or MAN and one of GIRL, WOMAN or FEMALE. Because this test sits
							// above the single-gender AreYou tests, a question naming both options
							// is handled here.
							if (((((TAG.Contains("What") && TAG.Contains("Is")) && TAG.Contains("Your")) && questionStr.Contains("GENDER")) || (((TAG.Contains("AreYou") && ((questionStr.Contains("BOY") || questionStr.Contains("MALE")) || questionStr.Contains("MAN"))) && TAG.Contains("Or")) && ((questionStr.Contains("GIRL") || questionStr.Contains("WOMAN")) || questionStr.Contains("FEMALE")))))
							{
								yield return new UnityEngine.WaitForSeconds(randomWait);
								anim.Play("disappearText");
								canAsk = false;
								standUpCanAsk = true;
								wordnr = 0;
								// CheckGender runs after the wait and before any ghost block. The
								// blocks below read currentGender right afterwards: 0 spells MALE
								// and 1 spells FEMALE.
								CheckGender();
								if ((currentGhost == 0f))
								{
									if ((!answered63k))
									{
										answered63k = true;
										// answered63k is set before the gender test. If
										// currentGender is neither 0 nor 1, the flag is still
										// consumed, but neither MovePendle nor NoAnswer starts.
										if ((currentGender == 0f))
										{
											WhatToSay[0] = "M";
											WhatToSay[1] = "A";
											WhatToSay[2] = "L";
											WhatToSay[3] = "E";
											// MALE takes four slots and FEMALE six. array1 follows
											// the word actually chosen.
											array1 = 4;
											StartCoroutine(MovePendle());
										}
										if ((currentGender == 1f))
										{
											WhatToSay[0] = "F";
											WhatToSay[1] = "E";
											WhatToSay[2] = "M";
											WhatToSay[3] = "A";
											WhatToSay[4] = "L";
											WhatToSay[5] = "E";
											array1 = 6;
											StartCoroutine(MovePendle());
										}
									}
									else
									{
										StartCoroutine(NoAnswer());
									}
								}
								if ((currentGhost == 1f))
								{
									if ((!answered64k))
									{
										// Ghost 1 answers exactly like ghost 0, with answered64k
										// guarding a single reply.
										answered64k = true;
										if ((currentGender == 0f))
										{
											WhatToSay[0] = "M";
											WhatToSay[1] = "A";
											WhatToSay[2] = "L";
											WhatToSay[3] = "E";
											array1 = 4;
											StartCoroutine(MovePendle());
										}
										if ((currentGender == 1f))
										{
											WhatToSay[0] = "F";
											WhatToSay[1] = "E";
											WhatToSay[2] = "M";
											WhatToSay[3] = "A";
											WhatToSay[4] = "L";
											WhatToSay[5] = "E";
											array1 = 6;
											StartCoroutine(MovePendle());
										}
									}
									else
									{
										StartCoroutine(NoAnswer());
									}
								}
								if ((currentGhost == 2f))
								{
									// Range(1, 4) gives 1 to 3, rolled before the flag test. A 1
									// answers by gender, a 2 gives a plain NO, and both set
									// answered65k. A 3 stays silent and leaves the question open.
									int randomAnswer35B = UnityEngine.Random.Range(1, 4);
									if ((!answered65k))
									{
										if ((randomAnswer35B == 1))
										{
											answered65k = true;
											if ((currentGender == 0f))
											{
												WhatToSay[0] = "M";
												WhatToSay[1] = "A";
												WhatToSay[2] = "L";
												WhatToSay[3] = "E";
												array1 = 4;
												StartCoroutine(MovePendle());
											}
											if ((currentGender == 1f))
											{
												WhatToSay[0] = "F";
												WhatToSay[1] = "E";
												WhatToSay[2] = "M";
												WhatToSay[3] = "A";
												WhatToSay[4] = "L";
												WhatToSay[5] = "E";
												array1 = 6;
												StartCoroutine(MovePendle());
											}
										}
										if ((randomAnswer35B == 2))
										{
											answered65k = true;
											// NO goes into one slot as a whole word, so array1 is
											// 1. array1 counts slots, not letters, and a slot may
											// hold a letter, a word or a space.
											WhatToSay[0] = "NO";
											array1 = 1;
											StartCoroutine(MovePendle());
										}
										if ((randomAnswer35B == 3))
										{
											StartCoroutine(NoAnswer());
										}
									}
									else
									{
										StartCoroutine(NoAnswer());
									}
								}
								if ((currentGhost == 3f))
								{
									if ((!answered66k))
									{
										// For ghost 3 the roll happens inside the flag test. A 1
										// sets answered66k and answers by gender, and a 2 gives
										// silence without setting the flag.
										int randomAnswer36B = UnityEngine.Random.Range(1, 3);
										if ((randomAnswer36B == 1))
										{
											answered66k = true;
											if ((currentGender == 0f))
											{
												// Only the male reply has a second form. randWord of
												// 1 spells MALE in four slots and 2 spells MAN in
												// three, while a female ghost always spells FEMALE.
												int randWord = UnityEngine.Random.Range(1, 3);
												if ((randWord == 1))
												{
													WhatToSay[0] = "M";
													WhatToSay[1] = "A";
													WhatToSay[2] = "L";
													WhatToSay[3] = "E";
													array1 = 4;
													StartCoroutine(MovePendle());
												}
												if ((randWord == 2))
												{
													WhatToSay[0] = "M";
													WhatToSay[1] = "A";
													WhatToSay[2] = "N";
													array1 = 3;
													StartCoroutine(MovePendle());
												}
											}
											if ((currentGender == 1f))
											{
												WhatToSay[0] = "F";
												WhatToSay[1] = "E";
												WhatToSay[2] = "M";
												WhatToSay[3] = "A";
												WhatToSay[4] = "L";
												WhatToSay[5] = "E";
												array1 = 6;
												StartCoroutine(MovePendle());
											}
										}
										if ((randomAnswer36B == 2))
										{
											StartCoroutine(NoAnswer());
										}
									}
									else
									{
										StartCoroutine(NoAnswer());
									}
								}
								if ((currentGhost == 4f))
								{
									// Ghost 4 rolls 1 to 3 before the flag test. A 1 answers by
									// gender and a 2 spells DEMON in five slots, and both close
									// the question. A 3 gives silence and leaves it open.
									int randomAnswer37B = UnityEngine.Random.Range(1, 4);
									if ((!answered67k))
									{
										if ((randomAnswer37B == 1))
										{
											answered67k = true;
											if ((currentGender == 0f))
											{
												WhatToSay[0] = "M";
												WhatToSay[1] = "A";
												WhatToSay[2] = "L";
												WhatToSay[3] = "E";
												array1 = 4;
												StartCoroutine(MovePendle());
											}
											if ((currentGender == 1f))
											{
												WhatToSay[0] = "F";
												WhatToSay[1] = "E";
												WhatToSay[2] = "M";
												WhatToSay[3] = "A";
												WhatToSay[4] = "L";
												WhatToSay[5] = "E";
												array1 = 6;
												StartCoroutine(MovePendle());
											}
										}
										if ((randomAnswer37B == 2))
										{
											answered67k = true;
											WhatToSay[0] = "D";
											WhatToSay[1] = "E";
											WhatToSay[2] = "M";
											WhatToSay[3] = "O";
											WhatToSay[4] = "N";
											array1 = 5;
											StartCoroutine(MovePendle());
										}
										if ((randomAnswer37B == 3))
										{
											StartCoroutine(NoAnswer());
										}
									}
									else
									{
										StartCoroutine(NoAnswer());
									}
								}
							}
							else
							{
								// The female test must run before the male test below. WOMAN
								// contains MAN, WOMEN contains MEN and FEMALE contains MALE, so in
								// the other order those questions would all be read as asking
								// about a male.
								if (TAG.Contains("AreYou"))
								{
									// Each word is a substring test on questionStr, so GURL and
									// WOMEN are accepted alongside GIRL and WOMAN. A match
									// anywhere in the string counts.
									if (((((questionStr.Contains("GIRL") || questionStr.Contains("GURL")) || questionStr.Contains("FEMALE")) || questionStr.Contains("WOMAN")) || questionStr.Contains("WOMEN")))
									{
										yield return new UnityEngine.WaitForSeconds(randomWait);
										anim.Play("disappearText");
										canAsk = false;
										standUpCanAsk = true;
										wordnr = 0;
										// CheckGender is called again here because this branch
										// does not pass through the gender-question branch above,
										// and the replies below read currentGender.
										CheckGender();
										if ((currentGhost == 0f))
										{
											if ((!answered68k))
											{
												answered68k = true;
												// For ghosts 0 and 1, a currentGender of 0 gives NO
												// and any other value gives YES. A value outside 0
												// and 1 therefore answers YES to being female.
												if ((currentGender == 0f))
												{
													WhatToSay[0] = "NO";
													array1 = 1;
													StartCoroutine(MovePendle());
												}
												else
												{
													WhatToSay[0] = "YES";
													array1 = 1;
													StartCoroutine(MovePendle());
												}
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
										if ((currentGhost == 1f))
										{
											// Ghost 1 mirrors ghost 0 under answered69k, so it
											// gives exactly one gender-based YES or NO.
											if ((!answered69k))
											{
												answered69k = true;
												if ((currentGender == 0f))
												{
													WhatToSay[0] = "NO";
													array1 = 1;
													StartCoroutine(MovePendle());
												}
												else
												{
													WhatToSay[0] = "YES";
													array1 = 1;
													StartCoroutine(MovePendle());
												}
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
										if ((currentGhost == 2f))
										{
											// Ghost 2 rolls 1 to 3 before the flag test. A 1
											// answers YES or NO by gender, a 2 spells MAYBE, and
											// both set answered70k. A 3 is silence with the flag
											// still clear.
											int randomAnswer38B = UnityEngine.Random.Range(1, 4);
											if ((!answered70k))
											{
												if ((randomAnswer38B == 1))
												{
													answered70k = true;
													if ((currentGender == 0f))
													{
														WhatToSay[0] = "NO";
														array1 = 1;
														StartCoroutine(MovePendle());
													}
													else
													{
														WhatToSay[0] = "YES";
														array1 = 1;
														StartCoroutine(MovePendle());
													}
												}
												if ((randomAnswer38B == 2))
												{
													answered70k = true;
													WhatToSay[0] = "M";
													WhatToSay[1] = "A";
													WhatToSay[2] = "Y";
													WhatToSay[3] = "B";
													WhatToSay[4] = "E";
													array1 = 5;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer38B == 3))
												{
													StartCoroutine(NoAnswer());
												}
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
										if ((currentGhost == 3f))
										{
											// For ghost 3 the flag is set before the roll is
											// tested. A roll of 2 therefore gives silence and also
											// closes the question, and every later ask goes to
											// NoAnswer.
											int randomAnswer39B = UnityEngine.Random.Range(1, 3);
											if ((!answered71k))
											{
												answered71k = true;
												if ((randomAnswer39B == 1))
												{
													if ((currentGender == 0f))
													{
														WhatToSay[0] = "NO";
														array1 = 1;
														StartCoroutine(MovePendle());
													}
													else
													{
														WhatToSay[0] = "YES";
														array1 = 1;
														StartCoroutine(MovePendle());
													}
												}
												if ((randomAnswer39B == 2))
												{
													StartCoroutine(NoAnswer());
												}
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
										if ((currentGhost == 4f))
										{
											// Ghost 4 rolls 1 or 2. Only a 1 sets answered72k and
											// answers by gender, so a 2 leaves the question open
											// for another try.
											int randomAnswer40B = UnityEngine.Random.Range(1, 3);
											if ((!answered72k))
											{
												if ((randomAnswer40B == 1))
												{
													answered72k = true;
													if ((currentGender == 0f))
													{
														WhatToSay[0] = "NO";
														array1 = 1;
														StartCoroutine(MovePendle());
													}
													else
													{
														WhatToSay[0] = "YES";
														array1 = 1;
														StartCoroutine(MovePendle());
													}
												}
												if ((randomAnswer40B == 2))
												{
													StartCoroutine(NoAnswer());
												}
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
										// This yield break ends the coroutine after a female
										// question is handled. Without it, control would continue
										// into the male test below, and a question containing
										// WOMAN would match MAN there and be answered a second
										// time after another wait.
										yield break;
									}
								}
								// The male test is reached only when the female test above did not
								// match, because a female match always ends in yield break.
								if (TAG.Contains("AreYou"))
								{
									// MAN, MEN, BOY, BOI and MALE are substring tests. Words like
									// WOMAN or FEMALE that contain them were already taken by the
									// female branch.
									if (((((questionStr.Contains("MAN") || questionStr.Contains("MEN")) || questionStr.Contains("BOY")) || questionStr.Contains("BOI")) || questionStr.Contains("MALE")))
									{
										yield return new UnityEngine.WaitForSeconds(randomWait);
										anim.Play("disappearText");
										canAsk = false;
										standUpCanAsk = true;
										wordnr = 0;
										CheckGender();
										if ((currentGhost == 0f))
										{
											if ((!answered73k))
											{
												answered73k = true;
												// The male question mirrors the female one.
												// currentGender of 1 gives NO and any other value,
												// including 0, gives YES.
												if ((currentGender == 1f))
												{
													WhatToSay[0] = "NO";
													array1 = 1;
													StartCoroutine(MovePendle());
												}
												else
												{
													WhatToSay[0] = "YES";
													array1 = 1;
													StartCoroutine(MovePendle());
												}
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
										if ((currentGhost == 1f))
										{
											// Ghost 1 gives one gender-based reply under
											// answered74k, then NoAnswer for repeats.
											if ((!answered74k))
											{
												answered74k = true;
												if ((currentGender == 1f))
												{
													WhatToSay[0] = "NO";
													array1 = 1;
													StartCoroutine(MovePendle());
												}
												else
												{
													WhatToSay[0] = "YES";
													array1 = 1;
													StartCoroutine(MovePendle());
												}
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
										if ((currentGhost == 2f))
										{
											// Ghost 2 rolls 1 to 3. A 1 answers by gender, a 2
											// spells MAYBE, and both set answered75k. A 3 is
											// silence without setting the flag.
											int randomAnswer41B = UnityEngine.Random.Range(1, 4);
											if ((!answered75k))
											{
												if ((randomAnswer41B == 1))
												{
													answered75k = true;
													if ((currentGender == 1f))
													{
														WhatToSay[0] = "NO";
														array1 = 1;
														StartCoroutine(MovePendle());
													}
													else
													{
														WhatToSay[0] = "YES";
														array1 = 1;
														StartCoroutine(MovePendle());
													}
												}
												if ((randomAnswer41B == 2))
												{
													answered75k = true;
													WhatToSay[0] = "M";
													WhatToSay[1] = "A";
													WhatToSay[2] = "Y";
													WhatToSay[3] = "B";
													WhatToSay[4] = "E";
													array1 = 5;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer41B == 3))
												{
													StartCoroutine(NoAnswer());
												}
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
										if ((currentGhost == 3f))
										{
											// Ghost 3 rolls 1 or 2 before the flag test. Only a 1
											// sets answered76k and answers, so a 2 keeps the
											// question open.
											int randomAnswer42B = UnityEngine.Random.Range(1, 3);
											if ((!answered76k))
											{
												if ((randomAnswer42B == 1))
												{
													answered76k = true;
													if ((currentGender == 1f))
													{
														WhatToSay[0] = "NO";
														array1 = 1;
														StartCoroutine(MovePendle());
													}
													else
													{
														WhatToSay[0] = "YES";
														array1 = 1;
														StartCoroutine(MovePendle());
													}
												}
												if ((randomAnswer42B == 2))
												{
													StartCoroutine(NoAnswer());
												}
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
										if ((currentGhost == 4f))
										{
											// Ghost 4 sets answered77k before testing its roll.
											// Both the gender reply on a 1 and the silence on a 2
											// use up the question.
											int randomAnswer43B = UnityEngine.Random.Range(1, 3);
											if ((!answered77k))
											{
												answered77k = true;
												if ((randomAnswer43B == 1))
												{
													if ((currentGender == 1f))
													{
														WhatToSay[0] = "NO";
														array1 = 1;
														StartCoroutine(MovePendle());
													}
													else
													{
														WhatToSay[0] = "YES";
														array1 = 1;
														StartCoroutine(MovePendle());
													}
												}
												if ((randomAnswer43B == 2))
												{
													StartCoroutine(NoAnswer());
												}
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
										// This yield break stops a handled male question from
										// falling into the where-are-you test and the long else
										// chain that follow.
										yield break;
									}
								}
								// A where-are-you question needs WHERE in questionStr, the AreYou
								// tag, and fewer than 15 characters. For example, a 14-character
								// questionStr can match here, while a 15-character one skips
								// straight to the else chain below.
								if (((questionStr.Contains("WHERE") && TAG.Contains("AreYou")) && (questionStr.Length < 15f)))
								{
									yield return new UnityEngine.WaitForSeconds(randomWait);
									anim.Play("disappearText");
									canAsk = false;
									standUpCanAsk = true;
									wordnr = 0;
									if ((currentGhost == 0f))
									{
										// Ghost 0 rolls 1 to 3 and sets answered93k before the
										// roll. Every value answers: 1 spells CLOSE, 2 HERE and 3
										// SAFE.
										int randomAnswer57B = UnityEngine.Random.Range(1, 4);
										if ((!answered93k))
										{
											answered93k = true;
											if ((randomAnswer57B == 1))
											{
												WhatToSay[0] = "C";
												WhatToSay[1] = "L";
												WhatToSay[2] = "O";
												WhatToSay[3] = "S";
												WhatToSay[4] = "E";
												array1 = 5;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer57B == 2))
											{
												WhatToSay[0] = "H";
												WhatToSay[1] = "E";
												WhatToSay[2] = "R";
												WhatToSay[3] = "E";
												array1 = 4;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer57B == 3))
											{
												WhatToSay[0] = "S";
												WhatToSay[1] = "A";
												WhatToSay[2] = "F";
												WhatToSay[3] = "E";
												array1 = 4;
												StartCoroutine(MovePendle());
											}
										}
										else
										{
											StartCoroutine(NoAnswer());
										}
									}
									if ((currentGhost == 1f))
									{
										// Range(1, 6) gives 1 to 5, and all five values spell a
										// word. Ghost 1 therefore always answers the first time,
										// and answered94k is set before the roll.
										int randomAnswer58B = UnityEngine.Random.Range(1, 6);
										if ((!answered94k))
										{
											answered94k = true;
											if ((randomAnswer58B == 1))
											{
												WhatToSay[0] = "B";
												WhatToSay[1] = "E";
												WhatToSay[2] = "N";
												WhatToSay[3] = "C";
												WhatToSay[4] = "H";
												array1 = 5;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer58B == 2))
											{
												WhatToSay[0] = "N";
												WhatToSay[1] = "E";
												WhatToSay[2] = "A";
												WhatToSay[3] = "R";
												array1 = 4;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer58B == 3))
											{
												WhatToSay[0] = "T";
												WhatToSay[1] = "R";
												WhatToSay[2] = "E";
												WhatToSay[3] = "E";
												array1 = 4;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer58B == 4))
											{
												WhatToSay[0] = "L";
												WhatToSay[1] = "E";
												WhatToSay[2] = "F";
												WhatToSay[3] = "T";
												array1 = 4;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer58B == 5))
											{
												WhatToSay[0] = "R";
												WhatToSay[1] = "I";
												WhatToSay[2] = "G";
												WhatToSay[3] = "H";
												WhatToSay[4] = "T";
												array1 = 5;
												StartCoroutine(MovePendle());
											}
										}
										else
										{
											StartCoroutine(NoAnswer());
										}
									}
									if ((currentGhost == 2f))
									{
										// Ghost 2 rolls 1 to 5. Values 1 to 4 spell BEHIND, HELL,
										// CABIN or ABOVE and set answered95k. A 5 gives silence
										// and keeps the question open.
										int randomAnswer59B = UnityEngine.Random.Range(1, 6);
										if ((!answered95k))
										{
											if ((randomAnswer59B == 1))
											{
												answered95k = true;
												WhatToSay[0] = "B";
												WhatToSay[1] = "E";
												WhatToSay[2] = "H";
												WhatToSay[3] = "I";
												WhatToSay[4] = "N";
												WhatToSay[5] = "D";
												array1 = 6;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer59B == 2))
											{
												answered95k = true;
												WhatToSay[0] = "H";
												WhatToSay[1] = "E";
												WhatToSay[2] = "L";
												WhatToSay[3] = "L";
												array1 = 4;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer59B == 3))
											{
												answered95k = true;
												WhatToSay[0] = "C";
												WhatToSay[1] = "A";
												WhatToSay[2] = "B";
												WhatToSay[3] = "I";
												WhatToSay[4] = "N";
												array1 = 5;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer59B == 4))
											{
												answered95k = true;
												WhatToSay[0] = "A";
												WhatToSay[1] = "B";
												WhatToSay[2] = "O";
												WhatToSay[3] = "V";
												WhatToSay[4] = "E";
												array1 = 5;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer59B == 5))
											{
												StartCoroutine(NoAnswer());
											}
										}
										else
										{
											StartCoroutine(NoAnswer());
										}
									}
									if ((currentGhost == 3f))
									{
										// Ghost 3 rolls 1 to 5. Values 1 to 4 spell BEHIND, HELL,
										// NOWHERE or WATCHING and each sets answered96k. A 5 is
										// silence with the flag clear.
										int randomAnswer60B = UnityEngine.Random.Range(1, 6);
										if ((!answered96k))
										{
											if ((randomAnswer60B == 1))
											{
												answered96k = true;
												WhatToSay[0] = "B";
												WhatToSay[1] = "E";
												WhatToSay[2] = "H";
												WhatToSay[3] = "I";
												WhatToSay[4] = "N";
												WhatToSay[5] = "D";
												array1 = 6;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer60B == 2))
											{
												answered96k = true;
												WhatToSay[0] = "H";
												WhatToSay[1] = "E";
												WhatToSay[2] = "L";
												WhatToSay[3] = "L";
												array1 = 4;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer60B == 3))
											{
												answered96k = true;
												WhatToSay[0] = "N";
												WhatToSay[1] = "O";
												WhatToSay[2] = "W";
												WhatToSay[3] = "H";
												WhatToSay[4] = "E";
												WhatToSay[5] = "R";
												WhatToSay[6] = "E";
												array1 = 7;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer60B == 4))
											{
												answered96k = true;
												// WATCHING fills eight slots, and array1 is 8 to
												// match.
												WhatToSay[0] = "W";
												WhatToSay[1] = "A";
												WhatToSay[2] = "T";
												WhatToSay[3] = "C";
												WhatToSay[4] = "H";
												WhatToSay[5] = "I";
												WhatToSay[6] = "N";
												WhatToSay[7] = "G";
												array1 = 8;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer60B == 5))
											{
												StartCoroutine(NoAnswer());
											}
										}
										else
										{
											StartCoroutine(NoAnswer());
										}
									}
									if ((currentGhost == 4f))
									{
										// Ghost 4 rolls 1 to 5. HERE, HELL, HEAD and COMING each
										// set answered97k, and a 5 is silence that leaves the
										// question open.
										int randomAnswer61B = UnityEngine.Random.Range(1, 6);
										if ((!answered97k))
										{
											if ((randomAnswer61B == 1))
											{
												answered97k = true;
												WhatToSay[0] = "H";
												WhatToSay[1] = "E";
												WhatToSay[2] = "R";
												WhatToSay[3] = "E";
												array1 = 4;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer61B == 2))
											{
												answered97k = true;
												WhatToSay[0] = "H";
												WhatToSay[1] = "E";
												WhatToSay[2] = "L";
												WhatToSay[3] = "L";
												array1 = 4;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer61B == 3))
											{
												answered97k = true;
												WhatToSay[0] = "H";
												WhatToSay[1] = "E";
												WhatToSay[2] = "A";
												WhatToSay[3] = "D";
												array1 = 4;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer61B == 4))
											{
												answered97k = true;
												WhatToSay[0] = "C";
												WhatToSay[1] = "O";
												WhatToSay[2] = "M";
												WhatToSay[3] = "I";
												WhatToSay[4] = "N";
												WhatToSay[5] = "G";
												array1 = 6;
												StartCoroutine(MovePendle());
											}
											if ((randomAnswer61B == 5))
											{
												StartCoroutine(NoAnswer());
											}
										}
										else
										{
											StartCoroutine(NoAnswer());
										}
									}
								}
								else
								{
									// A doing question matches WHAT and DOING in questionStr with
									// the AreYou tag, or WHAT and DO with the DoYou tag. Since
									// DOING contains DO, any questionStr that passes the first
									// half also passes the substring part of the second.
									if ((((((questionStr.Contains("WHAT") && TAG.Contains("AreYou")) && questionStr.Contains("DOING")) || (((questionStr.Contains("WHAT") && TAG.Contains("DoYou")) && questionStr.Contains("DO")))))))
									{
										yield return new UnityEngine.WaitForSeconds(randomWait);
										anim.Play("disappearText");
										canAsk = false;
										standUpCanAsk = true;
										wordnr = 0;
										if ((currentGhost == 0f))
										{
											// Ghost 0 sets answered123k before the roll, and every
											// roll from 1 to 3 answers: NOTHING, STARING or CRY.
											int randomAnswer100B = UnityEngine.Random.Range(1, 4);
											if ((!answered123k))
											{
												answered123k = true;
												if ((randomAnswer100B == 1))
												{
													WhatToSay[0] = "N";
													WhatToSay[1] = "O";
													WhatToSay[2] = "T";
													WhatToSay[3] = "H";
													WhatToSay[4] = "I";
													WhatToSay[5] = "N";
													WhatToSay[6] = "G";
													array1 = 7;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer100B == 2))
												{
													WhatToSay[0] = "S";
													WhatToSay[1] = "T";
													WhatToSay[2] = "A";
													WhatToSay[3] = "R";
													WhatToSay[4] = "I";
													WhatToSay[5] = "N";
													WhatToSay[6] = "G";
													array1 = 7;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer100B == 3))
												{
													WhatToSay[0] = "C";
													WhatToSay[1] = "R";
													WhatToSay[2] = "Y";
													array1 = 3;
													StartCoroutine(MovePendle());
												}
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
										if ((currentGhost == 1f))
										{
											// Ghost 1 rolls 1 to 4, and each value spells a word:
											// WATCH, SIT, HIDE or EAT. Every first ask is
											// answered, even though the flag is set inside each
											// case.
											int randomAnswer101B = UnityEngine.Random.Range(1, 5);
											if ((!answered124k))
											{
												if ((randomAnswer101B == 1))
												{
													answered124k = true;
													WhatToSay[0] = "W";
													WhatToSay[1] = "A";
													WhatToSay[2] = "T";
													WhatToSay[3] = "C";
													WhatToSay[4] = "H";
													array1 = 5;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer101B == 2))
												{
													answered124k = true;
													WhatToSay[0] = "S";
													WhatToSay[1] = "I";
													WhatToSay[2] = "T";
													array1 = 3;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer101B == 3))
												{
													answered124k = true;
													WhatToSay[0] = "H";
													WhatToSay[1] = "I";
													WhatToSay[2] = "D";
													WhatToSay[3] = "E";
													array1 = 4;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer101B == 4))
												{
													answered124k = true;
													WhatToSay[0] = "E";
													WhatToSay[1] = "A";
													WhatToSay[2] = "T";
													array1 = 3;
													StartCoroutine(MovePendle());
												}
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
										if ((currentGhost == 2f))
										{
											// Ghost 2 rolls 1 to 5. STARE, RUN, a whole-word NO
											// and WALK set answered125k, and a 5 is silence with
											// the flag clear.
											int randomAnswer102B = UnityEngine.Random.Range(1, 6);
											if ((!answered125k))
											{
												if ((randomAnswer102B == 1))
												{
													answered125k = true;
													WhatToSay[0] = "S";
													WhatToSay[1] = "T";
													WhatToSay[2] = "A";
													WhatToSay[3] = "R";
													WhatToSay[4] = "E";
													array1 = 5;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer102B == 2))
												{
													answered125k = true;
													WhatToSay[0] = "R";
													WhatToSay[1] = "U";
													WhatToSay[2] = "N";
													array1 = 3;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer102B == 3))
												{
													answered125k = true;
													WhatToSay[0] = "NO";
													array1 = 1;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer102B == 4))
												{
													answered125k = true;
													WhatToSay[0] = "W";
													WhatToSay[1] = "A";
													WhatToSay[2] = "L";
													WhatToSay[3] = "K";
													array1 = 4;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer102B == 5))
												{
													StartCoroutine(NoAnswer());
												}
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
										if ((currentGhost == 3f))
										{
											// Ghost 3 rolls 1 to 5. STALK, KILL, NO and WATCHING
											// set answered126k, and a 5 is silence.
											int randomAnswer103B = UnityEngine.Random.Range(1, 6);
											if ((!answered126k))
											{
												if ((randomAnswer103B == 1))
												{
													answered126k = true;
													WhatToSay[0] = "S";
													WhatToSay[1] = "T";
													WhatToSay[2] = "A";
													WhatToSay[3] = "L";
													WhatToSay[4] = "K";
													array1 = 5;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer103B == 2))
												{
													answered126k = true;
													WhatToSay[0] = "K";
													WhatToSay[1] = "I";
													WhatToSay[2] = "L";
													WhatToSay[3] = "L";
													array1 = 4;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer103B == 3))
												{
													answered126k = true;
													WhatToSay[0] = "NO";
													array1 = 1;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer103B == 4))
												{
													answered126k = true;
													WhatToSay[0] = "W";
													WhatToSay[1] = "A";
													WhatToSay[2] = "T";
													WhatToSay[3] = "C";
													WhatToSay[4] = "H";
													WhatToSay[5] = "I";
													WhatToSay[6] = "N";
													WhatToSay[7] = "G";
													array1 = 8;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer103B == 5))
												{
													StartCoroutine(NoAnswer());
												}
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
										if ((currentGhost == 4f))
										{
											// Ghost 4 rolls 1 to 5. SEE, CRY, CROUCH and COMING
											// set answered127k, and a 5 gives silence that leaves
											// the question open.
											int randomAnswer104B = UnityEngine.Random.Range(1, 6);
											if ((!answered127k))
											{
												if ((randomAnswer104B == 1))
												{
													answered127k = true;
													WhatToSay[0] = "S";
													WhatToSay[1] = "E";
													WhatToSay[2] = "E";
													array1 = 3;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer104B == 2))
												{
													answered127k = true;
													WhatToSay[0] = "C";
													WhatToSay[1] = "R";
													WhatToSay[2] = "Y";
													array1 = 3;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer104B == 3))
												{
													answered127k = true;
													WhatToSay[0] = "C";
													WhatToSay[1] = "R";
													WhatToSay[2] = "O";
													WhatToSay[3] = "U";
													WhatToSay[4] = "C";
													WhatToSay[5] = "H";
													array1 = 6;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer104B == 4))
												{
													answered127k = true;
													WhatToSay[0] = "C";
													WhatToSay[1] = "O";
													WhatToSay[2] = "M";
													WhatToSay[3] = "I";
													WhatToSay[4] = "N";
													WhatToSay[5] = "G";
													array1 = 6;
													StartCoroutine(MovePendle());
												}
												if ((randomAnswer104B == 5))
												{
													StartCoroutine(NoAnswer());
												}
											}
											else
											{
												StartCoroutine(NoAnswer());
											}
										}
									}
									else
									{
										// With a ghost active, a presence question is AreYou with
										// THERE, HERE or WITHME in questionStr, or the Is, Anyone
										// and Location tags, or the DoYou and Exist tags. askedAre
										// lets AreYouThere start only once.
										if (((TAG.Contains("AreYou") && ((((questionStr.Contains("THERE") || questionStr.Contains("HERE")) || questionStr.Contains("WITHME")))) || ((((TAG.Contains("Is") && TAG.Contains("Anyone")) && TAG.Contains("Location")) || ((TAG.Contains("DoYou") && TAG.Contains("Exist"))))))))
										{
											if ((!askedAre))
											{
												// AreYouThere starts with no wait, no disappearText
												// and no canAsk change from this method.
												askedAre = true;
												StartCoroutine(AreYouThere());
											}
											else
											{
												// A repeated presence question waits, hides the text
												// and starts NoAnswer, leaving canAsk and
												// standUpCanAsk untouched.
												yield return new UnityEngine.WaitForSeconds(randomWait);
												anim.Play("disappearText");
												StartCoroutine(NoAnswer());
											}
										}
										else
										{
											if (((TAG.Contains("MeQuestion") && TAG.Contains("Alone"))))
											{
												// askedAm is shared with the no-ghost branch. If
												// am-I-alone was asked before a ghost was chosen,
												// this branch sends the question to NoAnswer.
												if ((!askedAm))
												{
													askedAm = true;
													StartCoroutine(AmIAlone());
												}
												else
												{
													yield return new UnityEngine.WaitForSeconds(randomWait);
													anim.Play("disappearText");
													StartCoroutine(NoAnswer());
												}
											}
											else
											{
												// A name question matches the Who and AreYou tags,
												// the What tag with URNAME in questionStr, or the
												// How and AreYou tags with NAMED. Because this test
												// precedes the how-are-you test further down, a
												// How-AreYou question containing NAMED is handled
												// here as a name question.
												if (((TAG.Contains("Who") && TAG.Contains("AreYou")) || ((((TAG.Contains("What") && questionStr.Contains("URNAME")) || ((TAG.Contains("How") && TAG.Contains("AreYou")) && questionStr.Contains("NAMED")))))))
												{
													yield return new UnityEngine.WaitForSeconds(randomWait);
													anim.Play("disappearText");
													canAsk = false;
													standUpCanAsk = true;
													wordnr = 0;
													if ((currentGhost == 0f))
													{
														// Ghost 0 gives its name once under answered8k. As
														// with the locations, there is no try block here, so
														// GhostNames[0] must split into at least eleven
														// space-separated parts or the copy throws.
														if ((!answered8k))
														{
															answered8k = true;
															TellName = GhostNames[0];
															// Splitting on single spaces puts each
															// space-separated part in its own slot. Slots 0 to
															// 10 are copied, while array1 says 24.
															nameArr = TellName.Split(' ');
															array1 = 24;
															StartCoroutine(MovePendle());
															WhatToSay[0] = nameArr[0];
															WhatToSay[1] = nameArr[1];
															WhatToSay[2] = nameArr[2];
															WhatToSay[3] = nameArr[3];
															WhatToSay[4] = nameArr[4];
															WhatToSay[5] = nameArr[5];
															WhatToSay[6] = nameArr[6];
															WhatToSay[7] = nameArr[7];
															WhatToSay[8] = nameArr[8];
															WhatToSay[9] = nameArr[9];
															WhatToSay[10] = nameArr[10];
														}
														else
														{
															StartCoroutine(NoAnswer());
														}
													}
													if ((currentGhost == 1f))
													{
														// Ghost 1 rolls 1 or 2 before its flag test. A 1
														// gives the name once and a 2 gives silence without
														// touching answered9k.
														int randomAnswer = UnityEngine.Random.Range(1, 3);
														if ((randomAnswer == 1))
														{
															if ((!answered9k))
															{
																answered9k = true;
																TellName = GhostNames[1];
																nameArr = TellName.Split(' ');
																array1 = 24;
																StartCoroutine(MovePendle());
																// This try block catches a short split. If
																// GhostNames[1] splits into five parts, slots 0 to 4
																// are filled, reading nameArr[5] throws
																// IndexOutOfRangeException, and slots 5 to 10 keep
																// their empty strings. MovePendle has already
																// started by then, and the empty catch ignores the
																// exception.
																try
																{
																	WhatToSay[0] = nameArr[0];
																	WhatToSay[1] = nameArr[1];
																	WhatToSay[2] = nameArr[2];
																	WhatToSay[3] = nameArr[3];
																	WhatToSay[4] = nameArr[4];
																	WhatToSay[5] = nameArr[5];
																	WhatToSay[6] = nameArr[6];
																	WhatToSay[7] = nameArr[7];
																	WhatToSay[8] = nameArr[8];
																	WhatToSay[9] = nameArr[9];
																	WhatToSay[10] = nameArr[10];
																}
																catch (System.Exception)
																{
																}
															}
															else
															{
																StartCoroutine(NoAnswer());
															}
														}
														else
														{
															StartCoroutine(NoAnswer());
														}
													}
													if ((currentGhost == 2f))
													{
														// Ghost 2 rolls 1 to 3. A 1 gives the name under
														// answered10k, a 2 gives silence, and a 3 spells a
														// whole-word NO under the separate answered11k.
														// Because the flags differ, ghost 2 can give its
														// name once and refuse once over repeated asks.
														int randomAnswer1 = UnityEngine.Random.Range(1, 4);
														if ((randomAnswer1 == 1))
														{
															if ((!answered10k))
															{
																answered10k = true;
																TellName = GhostNames[2];
																// The same eleven-part copy applies here, but a
																// short split is caught below instead of ending the
																// coroutine.
																nameArr = TellName.Split(' ');
																array1 = 24;
																StartCoroutine(MovePendle());
																try
																{
																	WhatToSay[0] = nameArr[0];
																	WhatToSay[1] = nameArr[1];
																	WhatToSay[2] = nameArr[2];
																	WhatToSay[3] = nameArr[3];
																	WhatToSay[4] = nameArr[4];
																	WhatToSay[5] = nameArr[5];
																	WhatToSay[6] = nameArr[6];
																	WhatToSay[7] = nameArr[7];
																	WhatToSay[8] = nameArr[8];
																	WhatToSay[9] = nameArr[9];
																	WhatToSay[10] = nameArr[10];
																}
																catch (System.Exception go)
																{
																	// Unlike the empty catch used for ghost 1, this
																	// catch writes the exception to the Unity console
																	// through Debug.Log and then carries on.
																	UnityEngine.Debug.Log(go);
																}
															}
															else
															{
																StartCoroutine(NoAnswer());
															}
														}
														if ((randomAnswer1 == 2))
														{
															StartCoroutine(NoAnswer());
														}
														if ((randomAnswer1 == 3))
														{
															if ((!answered11k))
															{
																answered11k = true;
																WhatToSay[0] = "NO";
																array1 = 1;
																StartCoroutine(MovePendle());
															}
															else
															{
																StartCoroutine(NoAnswer());
															}
														}
													}
													if ((currentGhost == 3f))
													{
														// Ghost 3 rolls 1 to 3. A 1 gives the name under
														// answered12k, a 2 gives silence, and a 3 spells
														// LEAVE under answered13k, so each of the two
														// replies can happen once.
														int randomAnswer2 = UnityEngine.Random.Range(1, 4);
														if ((randomAnswer2 == 1))
														{
															if ((!answered12k))
															{
																answered12k = true;
																TellName = GhostNames[3];
																nameArr = TellName.Split(' ');
																array1 = 24;
																StartCoroutine(MovePendle());
																try
																{
																	WhatToSay[0] = nameArr[0];
																	WhatToSay[1] = nameArr[1];
																	WhatToSay[2] = nameArr[2];
																	WhatToSay[3] = nameArr[3];
																	WhatToSay[4] = nameArr[4];
																	WhatToSay[5] = nameArr[5];
																	WhatToSay[6] = nameArr[6];
																	WhatToSay[7] = nameArr[7];
																	WhatToSay[8] = nameArr[8];
																	WhatToSay[9] = nameArr[9];
																	WhatToSay[10] = nameArr[10];
																}
																catch (System.Exception ex)
																{
																	// A failed copy is logged and the name reply keeps
																	// whatever slots were filled before the exception.
																	UnityEngine.Debug.Log(ex);
																}
															}
															else
															{
																StartCoroutine(NoAnswer());
															}
														}
														if ((randomAnswer2 == 2))
														{
															StartCoroutine(NoAnswer());
														}
														if ((randomAnswer2 == 3))
														{
															if ((!answered13k))
															{
																answered13k = true;
																WhatToSay[0] = "L";
																WhatToSay[1] = "E";
																WhatToSay[2] = "A";
																WhatToSay[3] = "V";
																WhatToSay[4] = "E";
																array1 = 5;
																StartCoroutine(MovePendle());
															}
															else
															{
																StartCoroutine(NoAnswer());
															}
														}
													}
													if ((currentGhost == 4f))
													{
														// Ghost 4 rolls 1 to 3. A 1 gives the name once
														// under answered14k, a 2 gives silence, and a 3
														// spells NEVER once under answered15k.
														int randomAnswer3 = UnityEngine.Random.Range(1, 4);
														if ((randomAnswer3 == 1))
														{
															if ((!answered14k))
															{
																answered14k = true;
																TellName = GhostNames[4];
																nameArr = TellName.Split(' ');
																array1 = 24;
																StartCoroutine(MovePendle());
																try
																{
																	WhatToSay[0] = nameArr[0];
																	WhatToSay[1] = nameArr[1];
																	WhatToSay[2] = nameArr[2];
																	WhatToSay[3] = nameArr[3];
																	WhatToSay[4] = nameArr[4];
																	WhatToSay[5] = nameArr[5];
																	WhatToSay[6] = nameArr[6];
																	WhatToSay[7] = nameArr[7];
																	WhatToSay[8] = nameArr[8];
																	WhatToSay[9] = nameArr[9];
																	WhatToSay[10] = nameArr[10];
																}
																catch (System.Exception ex)
																{
																	UnityEngine.Debug.Log(ex);
																}
															}
															else
															{
																StartCoroutine(NoAnswer());
															}
														}
														if ((randomAnswer3 == 2))
														{
															StartCoroutine(NoAnswer());
														}
														if ((randomAnswer3 == 3))
														{
															if ((!answered15k))
															{
																answered15k = true;
																WhatToSay[0] = "N";
																WhatToSay[1] = "E";
																WhatToSay[2] = "V";
																WhatToSay[3] = "E";
																WhatToSay[4] = "R";
																array1 = 5;
																StartCoroutine(MovePendle());
															}
															else
															{
																StartCoroutine(NoAnswer());
															}
														}
													}
												}
												else
												{
													// A how-long-dead question needs the Time, DoYou and
													// Death tags. Replies are four-digit numbers built
													// from a random integer, fixed words, or silence,
													// depending on the ghost.
													if (((TAG.Contains("Time") && TAG.Contains("DoYou")) && TAG.Contains("Death")))
													{
														yield return new UnityEngine.WaitForSeconds(randomWait);
														anim.Play("disappearText");
														canAsk = false;
														standUpCanAsk = true;
														wordnr = 0;
														if ((currentGhost == 0f))
														{
															if ((!answered16k))
															{
																answered16k = true;
																// Range(1500, 1995) gives 1500 to 1994. Every value
																// has exactly four digits, so the copy below always
																// fills ReadDateDeath[0] to [3] before those entries
																// are read.
																int randomYear = UnityEngine.Random.Range(1500, 1995);
																// Concatenating with string.Empty turns the integer
																// into its decimal text. For example, 1650 becomes
																// the string "1650".
																DateDeath = string.Empty + randomYear;
																{
																	// Each character of DateDeath is copied into
																	// ReadDateDeath by position. For 1650 that gives
																	// '1', '6', '5', '0'. ReadDateDeath needs at least
																	// as many entries as DateDeath has characters.
																	for (int ijk = 0; (ijk < DateDeath.Length); ijk += 1)
																	{
																		ReadDateDeath[ijk] = DateDeath[ijk];
																	}
																}
																// Concatenating string.Empty with a char gives a
																// one-character string, so each digit takes its own
																// slot. Four slots means array1 is 4.
																WhatToSay[0] = string.Empty + ReadDateDeath[0];
																WhatToSay[1] = string.Empty + ReadDateDeath[1];
																WhatToSay[2] = string.Empty + ReadDateDeath[2];
																WhatToSay[3] = string.Empty + ReadDateDeath[3];
																array1 = 4;
																StartCoroutine(MovePendle());
															}
															else
															{
																StartCoroutine(NoAnswer());
															}
														}
														if ((currentGhost == 1f))
														{
															// Ghost 1 rolls 1 or 2. A 1 spells a number from
															// 1990 to 2002, and a 2 spells LAST YEAR. Both use
															// answered17k, so whichever comes first is the only
															// one ever given.
															int randomAnswerB = UnityEngine.Random.Range(1, 3);
															if ((randomAnswerB == 1))
															{
																if ((!answered17k))
																{
																	answered17k = true;
																	// Range(1990, 2003) gives 1990 to 2002, all four
																	// digits, so four slots are read.
																	int randomYear1 = UnityEngine.Random.Range(1990, 2003);
																	DateDeath = string.Empty + randomYear1;
																	{
																		for (int ijkl = 0; (ijkl < DateDeath.Length); ijkl += 1)
																		{
																			ReadDateDeath[ijkl] = DateDeath[ijkl];
																		}
																	}
																	WhatToSay[0] = string.Empty + ReadDateDeath[0];
																	WhatToSay[1] = string.Empty + ReadDateDeath[1];
																	WhatToSay[2] = string.Empty + ReadDateDeath[2];
																	WhatToSay[3] = string.Empty + ReadDateDeath[3];
																	array1 = 4;
																	StartCoroutine(MovePendle());
																}
																else
																{
																	StartCoroutine(NoAnswer());
																}
															}
															else
															{
																if ((randomAnswerB == 2))
																{
																	if ((!answered17k))
																	{
																		answered17k = true;
																		WhatToSay[0] = "L";
																		WhatToSay[1] = "A";
																		WhatToSay[2] = "S";
																		WhatToSay[3] = "T";
																		// The space sits in a slot of its own and is
																		// counted. L, A, S, T, the space, Y, E, A, R make
																		// the nine slots in array1.
																		WhatToSay[4] = " ";
																		WhatToSay[5] = "Y";
																		WhatToSay[6] = "E";
																		WhatToSay[7] = "A";
																		WhatToSay[8] = "R";
																		array1 = 9;
																		StartCoroutine(MovePendle());
																	}
																	else
																	{
																		StartCoroutine(NoAnswer());
																	}
																}
															}
														}
														if ((currentGhost == 2f))
														{
															// Ghost 2 rolls 1 to 3. A 1 spells a number from
															// 2005 to 2016, and a 2 spells NEVER; both share
															// answered19k. A 3 is silence that leaves the
															// question open.
															int randomAnswer2B = UnityEngine.Random.Range(1, 4);
															if ((randomAnswer2B == 1))
															{
																if ((!answered19k))
																{
																	answered19k = true;
																	int randomYear2 = UnityEngine.Random.Range(2005, 2017);
																	DateDeath = string.Empty + randomYear2;
																	{
																		for (int ijklm = 0; (ijklm < DateDeath.Length); ijklm += 1)
																		{
																			ReadDateDeath[ijklm] = DateDeath[ijklm];
																		}
																	}
																	WhatToSay[0] = string.Empty + ReadDateDeath[0];
																	WhatToSay[1] = string.Empty + ReadDateDeath[1];
																	WhatToSay[2] = string.Empty + ReadDateDeath[2];
																	WhatToSay[3] = string.Empty + ReadDateDeath[3];
																	array1 = 4;
																	StartCoroutine(MovePendle());
																}
																else
																{
																	StartCoroutine(NoAnswer());
																}
															}
															if ((randomAnswer2B == 2))
															{
																if ((!answered19k))
																{
																	answered19k = true;
																	WhatToSay[0] = "N";
																	WhatToSay[1] = "E";
																	WhatToSay[2] = "V";
																	WhatToSay[3] = "E";
																	WhatToSay[4] = "R";
																	array1 = 5;
																	StartCoroutine(MovePendle());
																}
																else
																{
																	StartCoroutine(NoAnswer());
																}
															}
															if ((randomAnswer2B == 3))
															{
																StartCoroutine(NoAnswer());
															}
														}
														if ((currentGhost == 3f))
														{
															// Ghost 3 rolls 1 to 4. A 1 spells a whole-word NO
															// under answered20k, and a 2 is silence. A 3 spells
															// WHY ASK and a 4 spells a number, and those two
															// share answered21k. So ghost 3 can say NO once and
															// give one of the other two once.
															int randomAnswer3B = UnityEngine.Random.Range(1, 5);
															if ((randomAnswer3B == 1))
															{
																if ((!answered20k))
																{
																	answered20k = true;
																	WhatToSay[0] = "NO";
																	array1 = 1;
																	StartCoroutine(MovePendle());
																}
																else
																{
																	StartCoroutine(NoAnswer());
																}
															}
															if ((randomAnswer3B == 2))
															{
																StartCoroutine(NoAnswer());
															}
															if ((randomAnswer3B == 3))
															{
																if ((!answered21k))
																{
																	answered21k = true;
																	WhatToSay[0] = "W";
																	WhatToSay[1] = "H";
																	WhatToSay[2] = "Y";
																	WhatToSay[3] = " ";
																	WhatToSay[4] = "A";
																	WhatToSay[5] = "S";
																	WhatToSay[6] = "K";
																	array1 = 7;
																	StartCoroutine(MovePendle());
																}
																else
																{
																	StartCoroutine(NoAnswer());
																}
															}
															if ((randomAnswer3B == 4))
															{
																if ((!answered21k))
																{
																	answered21k = true;
																	// Range(2005, 2050) gives 2005 to 2049, always four
																	// digits.
																	int randomYear3 = UnityEngine.Random.Range(2005, 2050);
																	DateDeath = string.Empty + randomYear3;
																	{
																		for (int ijklmn = 0; (ijklmn < DateDeath.Length); ijklmn += 1)
																		{
																			ReadDateDeath[ijklmn] = DateDeath[ijklmn];
																		}
																	}
																	WhatToSay[0] = string.Empty + ReadDateDeath[0];
																	WhatToSay[1] = string.Empty + ReadDateDeath[1];
																	WhatToSay[2] = string.Empty + ReadDateDeath[2];
																	WhatToSay[3] = string.Empty + ReadDateDeath[3];
																	array1 = 4;
																	StartCoroutine(MovePendle());
																}
																else
																{
																	StartCoroutine(NoAnswer());
																}
															}
														}
														if ((currentGhost == 4f))
														{
															// For ghost 4 the flag is tested before the roll. A
															// 1 fills three slots with the digit 6, a 3 spells
															// BYE, and a 4 spells a three-digit number, and each
															// of these sets answered22k. A 2 is silence with the
															// flag clear.
															int randomAnswer4B = UnityEngine.Random.Range(1, 5);
															if ((!answered22k))
															{
																if ((randomAnswer4B == 1))
																{
																	answered22k = true;
																	WhatToSay[0] = "6";
																	WhatToSay[1] = "6";
																	WhatToSay[2] = "6";
																	array1 = 3;
																	StartCoroutine(MovePendle());
																}
																if ((randomAnswer4B == 2))
																{
																	StartCoroutine(NoAnswer());
																}
																if ((randomAnswer4B == 3))
																{
																	answered22k = true;
																	WhatToSay[0] = "B";
																	WhatToSay[1] = "Y";
																	WhatToSay[2] = "E";
																	array1 = 3;
																	StartCoroutine(MovePendle());
																}
																if ((randomAnswer4B == 4))
																{
																	answered22k = true;
																	// This year has only three digits, so three slots
																	// are spelled.
																	int randomYear4 = UnityEngine.Random.Range(100, 1000);
																	DateDeath = string.Empty + randomYear4;
																	{
																		for (int ijklmno = 0; (ijklmno < DateDeath.Length); ijklmno += 1)
																		{
																			ReadDateDeath[ijklmno] = DateDeath[ijklmno];
																		}
																	}
																	WhatToSay[0] = string.Empty + ReadDateDeath[0];
																	WhatToSay[1] = string.Empty + ReadDateDeath[1];
																	WhatToSay[2] = string.Empty + ReadDateDeath[2];
																	array1 = 3;
																	StartCoroutine(MovePendle());
																}
															}
															else
															{
																StartCoroutine(NoAnswer());
															}
														}
													}
													else
													{
														// A cause-of-death question needs the It and Death
														// tags, plus either the How tag or WHY in
														// questionStr.
														if ((((TAG.Contains("How") || questionStr.Contains("WHY")) && TAG.Contains("It")) && TAG.Contains("Death")))
														{
															yield return new UnityEngine.WaitForSeconds(randomWait);
															anim.Play("disappearText");
															canAsk = false;
															standUpCanAsk = true;
															wordnr = 0;
															if ((currentGhost == 0f))
															{
																// Range(1, 7) gives 1 to 6. A 6 is tested before the
																// flag and gives silence without touching
																// answered23k. Values 1 to 5 set the flag first and
																// spell FAST, GUN, EXPLOSION, STAB or FALL.
																int randomDeath1 = UnityEngine.Random.Range(1, 7);
																if ((randomDeath1 == 6))
																{
																	StartCoroutine(NoAnswer());
																}
																else
																{
																	if ((!answered23k))
																	{
																		answered23k = true;
																		if ((randomDeath1 == 1))
																		{
																			WhatToSay[0] = "F";
																			WhatToSay[1] = "A";
																			WhatToSay[2] = "S";
																			WhatToSay[3] = "T";
																			array1 = 4;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath1 == 2))
																		{
																			WhatToSay[0] = "G";
																			WhatToSay[1] = "U";
																			WhatToSay[2] = "N";
																			array1 = 3;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath1 == 3))
																		{
																			WhatToSay[0] = "E";
																			WhatToSay[1] = "X";
																			WhatToSay[2] = "P";
																			WhatToSay[3] = "L";
																			WhatToSay[4] = "O";
																			WhatToSay[5] = "S";
																			WhatToSay[6] = "I";
																			WhatToSay[7] = "O";
																			// EXPLOSION takes nine single-letter slots, the
																			// longest of ghost 0's causes.
																			WhatToSay[8] = "N";
																			array1 = 9;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath1 == 4))
																		{
																			WhatToSay[0] = "S";
																			WhatToSay[1] = "T";
																			WhatToSay[2] = "A";
																			WhatToSay[3] = "B";
																			array1 = 4;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath1 == 5))
																		{
																			WhatToSay[0] = "F";
																			WhatToSay[1] = "A";
																			WhatToSay[2] = "L";
																			WhatToSay[3] = "L";
																			array1 = 4;
																			StartCoroutine(MovePendle());
																		}
																	}
																	else
																	{
																		StartCoroutine(NoAnswer());
																	}
																}
															}
															if ((currentGhost == 1f))
															{
																// Range(1, 8) gives 1 to 7, and a 7 is silence that
																// leaves the flag clear. Values 1 to 6 set
																// answered24k and spell SUICIDE, SHOT, DROWN, TREE,
																// SICK or MURDER.
																int randomDeath2 = UnityEngine.Random.Range(1, 8);
																if ((randomDeath2 == 7))
																{
																	StartCoroutine(NoAnswer());
																}
																else
																{
																	if ((!answered24k))
																	{
																		answered24k = true;
																		if ((randomDeath2 == 1))
																		{
																			WhatToSay[0] = "S";
																			WhatToSay[1] = "U";
																			WhatToSay[2] = "I";
																			WhatToSay[3] = "C";
																			WhatToSay[4] = "I";
																			WhatToSay[5] = "D";
																			WhatToSay[6] = "E";
																			array1 = 7;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath2 == 2))
																		{
																			WhatToSay[0] = "S";
																			WhatToSay[1] = "H";
																			WhatToSay[2] = "O";
																			WhatToSay[3] = "T";
																			array1 = 4;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath2 == 3))
																		{
																			WhatToSay[0] = "D";
																			WhatToSay[1] = "R";
																			WhatToSay[2] = "O";
																			WhatToSay[3] = "W";
																			WhatToSay[4] = "N";
																			array1 = 5;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath2 == 4))
																		{
																			WhatToSay[0] = "T";
																			WhatToSay[1] = "R";
																			WhatToSay[2] = "E";
																			WhatToSay[3] = "E";
																			array1 = 4;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath2 == 5))
																		{
																			WhatToSay[0] = "S";
																			WhatToSay[1] = "I";
																			WhatToSay[2] = "C";
																			WhatToSay[3] = "K";
																			array1 = 4;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath2 == 6))
																		{
																			WhatToSay[0] = "M";
																			WhatToSay[1] = "U";
																			WhatToSay[2] = "R";
																			WhatToSay[3] = "D";
																			WhatToSay[4] = "E";
																			WhatToSay[5] = "R";
																			array1 = 6;
																			StartCoroutine(MovePendle());
																		}
																	}
																	else
																	{
																		StartCoroutine(NoAnswer());
																	}
																}
															}
															if ((currentGhost == 2f))
															{
																// Ghost 2 rolls 1 to 6, and a 6 is silence. Values 1
																// to 5 set answered25k and spell BAD WAY, TRAITORS,
																// BAD, ALONE or NATURE.
																int randomDeath3 = UnityEngine.Random.Range(1, 7);
																if ((randomDeath3 == 6))
																{
																	StartCoroutine(NoAnswer());
																}
																else
																{
																	if ((!answered25k))
																	{
																		answered25k = true;
																		if ((randomDeath3 == 1))
																		{
																			WhatToSay[0] = "B";
																			WhatToSay[1] = "A";
																			WhatToSay[2] = "D";
																			// The space is its own slot, so BAD WAY counts as
																			// seven slots.
																			WhatToSay[3] = " ";
																			WhatToSay[4] = "W";
																			WhatToSay[5] = "A";
																			WhatToSay[6] = "Y";
																			array1 = 7;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath3 == 2))
																		{
																			WhatToSay[0] = "T";
																			WhatToSay[1] = "R";
																			WhatToSay[2] = "A";
																			WhatToSay[3] = "I";
																			WhatToSay[4] = "T";
																			WhatToSay[5] = "O";
																			WhatToSay[6] = "R";
																			WhatToSay[7] = "S";
																			array1 = 8;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath3 == 3))
																		{
																			WhatToSay[0] = "B";
																			WhatToSay[1] = "A";
																			WhatToSay[2] = "D";
																			array1 = 3;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath3 == 4))
																		{
																			WhatToSay[0] = "A";
																			WhatToSay[1] = "L";
																			WhatToSay[2] = "O";
																			WhatToSay[3] = "N";
																			WhatToSay[4] = "E";
																			array1 = 5;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath3 == 5))
																		{
																			WhatToSay[0] = "N";
																			WhatToSay[1] = "A";
																			WhatToSay[2] = "T";
																			WhatToSay[3] = "U";
																			WhatToSay[4] = "R";
																			WhatToSay[5] = "E";
																			array1 = 6;
																			StartCoroutine(MovePendle());
																		}
																	}
																	else
																	{
																		StartCoroutine(NoAnswer());
																	}
																}
															}
															if ((currentGhost == 3f))
															{
																// Range(1, 6) gives 1 to 5, and a 5 is silence.
																// Values 1 to 4 set answered26k and spell BETRAYAL,
																// a whole-word NO, HUMANS or RELIEF.
																int randomDeath4 = UnityEngine.Random.Range(1, 6);
																if ((randomDeath4 == 5))
																{
																	StartCoroutine(NoAnswer());
																}
																else
																{
																	if ((!answered26k))
																	{
																		answered26k = true;
																		if ((randomDeath4 == 1))
																		{
																			WhatToSay[0] = "B";
																			WhatToSay[1] = "E";
																			WhatToSay[2] = "T";
																			WhatToSay[3] = "R";
																			WhatToSay[4] = "A";
																			WhatToSay[5] = "Y";
																			WhatToSay[6] = "A";
																			WhatToSay[7] = "L";
																			array1 = 8;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath4 == 2))
																		{
																			WhatToSay[0] = "NO";
																			array1 = 1;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath4 == 3))
																		{
																			WhatToSay[0] = "H";
																			WhatToSay[1] = "U";
																			WhatToSay[2] = "M";
																			WhatToSay[3] = "A";
																			WhatToSay[4] = "N";
																			WhatToSay[5] = "S";
																			array1 = 6;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath4 == 4))
																		{
																			WhatToSay[0] = "R";
																			WhatToSay[1] = "E";
																			WhatToSay[2] = "L";
																			WhatToSay[3] = "I";
																			WhatToSay[4] = "E";
																			WhatToSay[5] = "F";
																			array1 = 6;
																			StartCoroutine(MovePendle());
																		}
																	}
																	else
																	{
																		StartCoroutine(NoAnswer());
																	}
																}
															}
															if ((currentGhost == 4f))
															{
																// Ghost 4 rolls 1 to 5, and a 5 is silence. Values 2
																// and 3 both spell HEART, so among the four replies
																// HEART is twice as likely as AGE or THE WORST.
																int randomDeath5 = UnityEngine.Random.Range(1, 6);
																if ((randomDeath5 == 5))
																{
																	StartCoroutine(NoAnswer());
																}
																else
																{
																	if ((!answered27k))
																	{
																		answered27k = true;
																		if ((randomDeath5 == 1))
																		{
																			WhatToSay[0] = "A";
																			WhatToSay[1] = "G";
																			WhatToSay[2] = "E";
																			array1 = 3;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath5 == 2))
																		{
																			WhatToSay[0] = "H";
																			WhatToSay[1] = "E";
																			WhatToSay[2] = "A";
																			WhatToSay[3] = "R";
																			WhatToSay[4] = "T";
																			array1 = 5;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath5 == 3))
																		{
																			WhatToSay[0] = "H";
																			WhatToSay[1] = "E";
																			WhatToSay[2] = "A";
																			WhatToSay[3] = "R";
																			WhatToSay[4] = "T";
																			array1 = 5;
																			StartCoroutine(MovePendle());
																		}
																		if ((randomDeath5 == 4))
																		{
																			WhatToSay[0] = "T";
																			WhatToSay[1] = "H";
																			WhatToSay[2] = "E";
																			// THE WORST is nine slots, the space included.
																			WhatToSay[3] = " ";
																			WhatToSay[4] = "W";
																			WhatToSay[5] = "O";
																			WhatToSay[6] = "R";
																			WhatToSay[7] = "S";
																			WhatToSay[8] = "T";
																			array1 = 9;
																			StartCoroutine(MovePendle());
																		}
																	}
																	else
																	{
																		StartCoroutine(NoAnswer());
																	}
																}
															}
														}
														else
														{
															// A farewell is the Farewell tag, or a questionStr
															// exactly equal to IGOTTAGO or IHAVETOGO. Those two
															// are whole-string comparisons, so any extra
															// character keeps them from matching.
															if (((TAG.Contains("Farewell") || (questionStr == "IGOTTAGO")) || (questionStr == "IHAVETOGO")))
															{
																// LowPiano and Byee are set before the wait, so they
																// take effect as soon as the farewell is asked,
																// while the other steps happen only after the delay.
																LowPiano.Play();
																Byee = true;
																yield return new UnityEngine.WaitForSeconds(randomWait);
																anim.Play("disappearText");
																canAsk = false;
																wordnr = 0;
																standUpCanAsk = true;
																// Setting currentGhost to -1 sends the next question
																// into the no-ghost branch at the top, where
																// RandomizeGhost runs again. This method does not
																// clear any answered flags or asked flags on
																// farewell.
																currentGhost = -1;
																// GOODBYE goes into one slot as a whole word, so
																// array1 is 1. It is spelled whichever ghost was
																// active, because currentGhost is not tested here.
																WhatToSay[0] = "GOODBYE";
																array1 = 1;
																StartCoroutine(MovePendle());
															}
															else
															{
																// The good-or-bad test needs the AreYou, Or, Good
																// and Bad tags. It must come before the are-you-bad
																// and are-you-good tests below, which need only
																// AreYou plus one of those words and would otherwise
																// take this question.
																if (((TAG.Contains("AreYou") && TAG.Contains("Or")) && TAG.Contains("Good")) && TAG.Contains("Bad"))
																{
																	yield return new UnityEngine.WaitForSeconds(randomWait);
																	anim.Play("disappearText");
																	canAsk = false;
																	standUpCanAsk = true;
																	wordnr = 0;
																	// Ghost 0 always answers GOOD the first time and
																	// then falls silent under answered28k.
																	if ((currentGhost == 0f))
																	{
																		if ((!answered28k))
																		{
																			answered28k = true;
																			WhatToSay[0] = "G";
																			WhatToSay[1] = "O";
																			WhatToSay[2] = "O";
																			WhatToSay[3] = "D";
																			array1 = 4;
																			StartCoroutine(MovePendle());
																		}
																		else
																		{
																			StartCoroutine(NoAnswer());
																		}
																	}
																	if ((currentGhost == 1f))
																	{
																		// Ghost 1 rolls 1 or 2. A 1 spells GOOD once, and a
																		// 2 is silence that leaves answered29k clear.
																		int randomAnswer10B = UnityEngine.Random.Range(1, 3);
																		if ((randomAnswer10B == 1))
																		{
																			if ((!answered29k))
																			{
																				answered29k = true;
																				WhatToSay[0] = "G";
																				WhatToSay[1] = "O";
																				WhatToSay[2] = "O";
																				WhatToSay[3] = "D";
																				array1 = 4;
																				StartCoroutine(MovePendle());
																			}
																			else
																			{
																				StartCoroutine(NoAnswer());
																			}
																		}
																		if ((randomAnswer10B == 2))
																		{
																			StartCoroutine(NoAnswer());
																		}
																	}
																	if ((currentGhost == 2f))
																	{
																		// For ghost 2, value 5 gives silence and leaves the
																		// question open.
																		int randomAnswer11B = UnityEngine.Random.Range(1, 6);
																		// Values 1 to 4 each set answered30k before spelling
																		// NEITHER, SAD, VARY or BOTH.
																		if ((!answered30k))
																		{
																			if ((randomAnswer11B == 1))
																			{
																				answered30k = true;
																				WhatToSay[0] = "N";
																				WhatToSay[1] = "E";
																				WhatToSay[2] = "I";
																				WhatToSay[3] = "T";
																				WhatToSay[4] = "H";
																				WhatToSay[5] = "E";
																				WhatToSay[6] = "R";
																				array1 = 7;
																				StartCoroutine(MovePendle());
																			}
																			if ((randomAnswer11B == 2))
																			{
																				answered30k = true;
																				WhatToSay[0] = "S";
																				WhatToSay[1] = "A";
																				WhatToSay[2] = "D";
																				array1 = 7;
																				StartCoroutine(MovePendle());
																			}
																			if ((randomAnswer11B == 3))
																			{
																				answered30k = true;
																				WhatToSay[0] = "V";
																				WhatToSay[1] = "A";
																				WhatToSay[2] = "R";
																				WhatToSay[3] = "Y";
																				array1 = 7;
																				StartCoroutine(MovePendle());
																			}
																			if ((randomAnswer11B == 4))
																			{
																				answered30k = true;
																				WhatToSay[0] = "B";
																				WhatToSay[1] = "O";
																				WhatToSay[2] = "T";
																				WhatToSay[3] = "H";
																				array1 = 4;
																				StartCoroutine(MovePendle());
																			}
																			if ((randomAnswer11B == 5))
																			{
																				StartCoroutine(NoAnswer());
																			}
																		}
																		else
																		{
																			StartCoroutine(NoAnswer());
																		}
																	}
																	if ((currentGhost == 3f))
																	{
																		// Ghost 3 rolls 1 to 4. BAD on a 1 and ANGRY on a 3
																		// share answered31k, while YES on a 2 has its own
																		// answered32k. A 4 is silence.
																		int randomAnswer12B = UnityEngine.Random.Range(1, 5);
																		if ((randomAnswer12B == 1))
																		{
																			if ((!answered31k))
																			{
																				answered31k = true;
																				WhatToSay[0] = "B";
																				WhatToSay[1] = "A";
																				WhatToSay[2] = "D";
																				array1 = 3;
																				StartCoroutine(MovePendle());
																			}
																			else
																			{
																				StartCoroutine(NoAnswer());
																			}
																		}
																		if ((randomAnswer12B == 2))
																		{
																			if ((!answered32k))
																			{
																				answered32k = true;
																				WhatToSay[0] = "YES";
																				array1 = 1;
																				StartCoroutine(MovePendle());
																			}
																			else
																			{
																				StartCoroutine(NoAnswer());
																			}
																		}
																		if ((randomAnswer12B == 3))
																		{
																			if ((!answered31k))
																			{
																				answered31k = true;
																				WhatToSay[0] = "A";
																				WhatToSay[1] = "N";
																				WhatToSay[2] = "G";
																				WhatToSay[3] = "R";
																				WhatToSay[4] = "Y";
																				array1 = 5;
																				StartCoroutine(MovePendle());
																			}
																			else
																			{
																				StartCoroutine(NoAnswer());
																			}
																		}
																		if ((randomAnswer12B == 4))
																		{
																			StartCoroutine(NoAnswer());
																		}
																	}
																	if ((currentGhost == 4f))
																	{
																		// Ghost 4 rolls 1 to 3, and all three values answer:
																		// BAD, DEMON or WORST, each setting answered33k.
																		int randomAnswer13B = UnityEngine.Random.Range(1, 4);
																		if ((!answered33k))
																		{
																			if ((randomAnswer13B == 1))
																			{
																				answered33k = true;
																				WhatToSay[0] = "B";
																				WhatToSay[1] = "A";
																				WhatToSay[2] = "D";
																				array1 = 3;
																				StartCoroutine(MovePendle());
																			}
																			if ((randomAnswer13B == 2))
																			{
																				answered33k = true;
																				WhatToSay[0] = "D";
																				WhatToSay[1] = "E";
																				WhatToSay[2] = "M";
																				WhatToSay[3] = "O";
																				WhatToSay[4] = "N";
																				array1 = 5;
																				StartCoroutine(MovePendle());
																			}
																			if ((randomAnswer13B == 3))
																			{
																				answered33k = true;
																				WhatToSay[0] = "W";
																				WhatToSay[1] = "O";
																				WhatToSay[2] = "R";
																				WhatToSay[3] = "S";
																				WhatToSay[4] = "T";
																				array1 = 5;
																				StartCoroutine(MovePendle());
																			}
																		}
																		else
																		{
																			StartCoroutine(NoAnswer());
																		}
																	}
																}
																else
																{
																	// A what-are-you question needs the What and AreYou
																	// tags. Sitting above the are-you-bad and
																	// are-you-good tests, it also takes questions that
																	// carry those tags together with What.
																	if (((TAG.Contains("What") && TAG.Contains("AreYou"))))
																	{
																		yield return new UnityEngine.WaitForSeconds(randomWait);
																		anim.Play("disappearText");
																		canAsk = false;
																		wordnr = 0;
																		standUpCanAsk = true;
																		if ((currentGhost == 0f))
																		{
																			// Ghost 0 rolls 1 to 3 before the flag test. Every
																			// value answers, spelling HUMAN, SPIRIT or GHOST
																			// under answered34k.
																			int randomAnswer14B = UnityEngine.Random.Range(1, 4);
																			if ((!answered34k))
																			{
																				if ((randomAnswer14B == 1))
																				{
																					answered34k = true;
																					WhatToSay[0] = "H";
																					WhatToSay[1] = "U";
																					WhatToSay[2] = "M";
																					WhatToSay[3] = "A";
																					WhatToSay[4] = "N";
																					array1 = 5;
																					StartCoroutine(MovePendle());
																				}
																				if ((randomAnswer14B == 2))
																				{
																					answered34k = true;
																					WhatToSay[0] = "S";
																					WhatToSay[1] = "P";
																					WhatToSay[2] = "I";
																					WhatToSay[3] = "R";
																					WhatToSay[4] = "I";
																					WhatToSay[5] = "T";
																					array1 = 6;
																					StartCoroutine(MovePendle());
																				}
																				if ((randomAnswer14B == 3))
																				{
																					answered34k = true;
																					WhatToSay[0] = "G";
																					WhatToSay[1] = "H";
																					WhatToSay[2] = "O";
																					WhatToSay[3] = "S";
																					WhatToSay[4] = "T";
																					array1 = 5;
																					StartCoroutine(MovePendle());
																				}
																			}
																			else
																			{
																				StartCoroutine(NoAnswer());
																			}
																		}
																		if ((currentGhost == 1f))
																		{
																			// Ghost 1 rolls 1 to 3, and each value answers:
																			// SPIRIT, ORB or ENERGY.
																			int randomAnswer15B = UnityEngine.Random.Range(1, 4);
																			if ((!answered35k))
																			{
																				if ((randomAnswer15B == 1))
																				{
																					answered35k = true;
																					WhatToSay[0] = "S";
																					WhatToSay[1] = "P";
																					WhatToSay[2] = "I";
																					WhatToSay[3] = "R";
																					WhatToSay[4] = "I";
																					WhatToSay[5] = "T";
																					array1 = 6;
																					StartCoroutine(MovePendle());
																				}
																				if ((randomAnswer15B == 2))
																				{
																					answered35k = true;
																					WhatToSay[0] = "O";
																					WhatToSay[1] = "R";
																					WhatToSay[2] = "B";
																					array1 = 3;
																					StartCoroutine(MovePendle());
																				}
																				if ((randomAnswer15B == 3))
																				{
																					answered35k = true;
																					WhatToSay[0] = "E";
																					WhatToSay[1] = "N";
																					WhatToSay[2] = "E";
																					WhatToSay[3] = "R";
																					WhatToSay[4] = "G";
																					WhatToSay[5] = "Y";
																					array1 = 6;
																					StartCoroutine(MovePendle());
																				}
																			}
																			else
																			{
																				StartCoroutine(NoAnswer());
																			}
																		}
																		if ((currentGhost == 2f))
																		{
																			// Ghost 2 rolls 1 to 4. GHOST, SOUL and SHADOW set
																			// answered36k, and a 4 is silence.
																			int randomAnswer16B = UnityEngine.Random.Range(1, 5);
																			if ((!answered36k))
																			{
																				if ((randomAnswer16B == 1))
																				{
																					answered36k = true;
																					WhatToSay[0] = "G";
																					WhatToSay[1] = "H";
																					WhatToSay[2] = "O";
																					WhatToSay[3] = "S";
																					WhatToSay[4] = "T";
																					array1 = 5;
																					StartCoroutine(MovePendle());
																				}
																				if ((randomAnswer16B == 2))
																				{
																					answered36k = true;
																					WhatToSay[0] = "S";
																					WhatToSay[1] = "O";
																					WhatToSay[2] = "U";
																					WhatToSay[3] = "L";
																					array1 = 4;
																					StartCoroutine(MovePendle());
																				}
																				if ((randomAnswer16B == 3))
																				{
																					answered36k = true;
																					WhatToSay[0] = "S";
																					WhatToSay[1] = "H";
																					WhatToSay[2] = "A";
																					WhatToSay[3] = "D";
																					WhatToSay[4] = "O";
																					WhatToSay[5] = "W";
																					array1 = 6;
																					StartCoroutine(MovePendle());
																				}
																				if ((randomAnswer16B == 4))
																				{
																					StartCoroutine(NoAnswer());
																				}
																			}
																			else
																			{
																				StartCoroutine(NoAnswer());
																			}
																		}
																		if ((currentGhost == 3f))
																		{
																			// Ghost 3 rolls 1 to 5. SCARY, DEMON, MONSTER and
																			// NIGHTMARE set answered37k, and a 5 is silence with
																			// the flag clear.
																			int randomAnswer17B = UnityEngine.Random.Range(1, 6);
																			if ((!answered37k))
																			{
																				if ((randomAnswer17B == 1))
																				{
																					answered37k = true;
																					WhatToSay[0] = "S";
																					WhatToSay[1] = "C";
																					WhatToSay[2] = "A";
																					WhatToSay[3] = "R";
																					WhatToSay[4] = "Y";
																					array1 = 5;
																					StartCoroutine(MovePendle());
																				}
																				if ((randomAnswer17B == 2))
																				{
																					answered37k = true;
																					WhatToSay[0] = "D";
																					WhatToSay[1] = "E";
																					WhatToSay[2] = "M";
																					WhatToSay[3] = "O";
																					WhatToSay[4] = "N";
																					array1 = 5;
																					StartCoroutine(MovePendle());
																				}
																				if ((randomAnswer17B == 3))
																				{
																					answered37k = true;
																					WhatToSay[0] = "M";
																					WhatToSay[1] = "O";
																					WhatToSay[2] = "N";
																					WhatToSay[3] = "S";
																					WhatToSay[4] = "T";
																					WhatToSay[5] = "E";
																					WhatToSay[6] = "R";
																					array1 = 7;
																					StartCoroutine(MovePendle());
																				}
																				if ((randomAnswer17B == 4))
																				{
																					answered37k = true;
																					WhatToSay[0] = "N";
																					WhatToSay[1] = "I";
																					WhatToSay[2] = "G";
																					WhatToSay[3] = "H";
																					WhatToSay[4] = "T";
																					WhatToSay[5] = "M";
																					WhatToSay[6] = "A";
																					WhatToSay[7] = "R";
																					WhatToSay[8] = "E";
																					// NIGHTMARE is nine single-letter slots, matching
																					// array1.
																					array1 = 9;
																					StartCoroutine(MovePendle());
																				}
																				if ((randomAnswer17B == 5))
																				{
																					StartCoroutine(NoAnswer());
																				}
																			}
																			else
																			{
																				StartCoroutine(NoAnswer());
																			}
																		}
																		if ((currentGhost == 4f))
																		{
																			// Ghost 4 rolls 1 to 3. DEATH or DEMON sets
																			// answered38k, and a 3 is silence.
																			int randomAnswer18B = UnityEngine.Random.Range(1, 4);
																			if ((!answered38k))
																			{
																				if ((randomAnswer18B == 1))
																				{
																					answered38k = true;
																					WhatToSay[0] = "D";
																					WhatToSay[1] = "E";
																					WhatToSay[2] = "A";
																					WhatToSay[3] = "T";
																					WhatToSay[4] = "H";
																					array1 = 5;
																					StartCoroutine(MovePendle());
																				}
																				if ((randomAnswer18B == 2))
																				{
																					answered38k = true;
																					WhatToSay[0] = "D";
																					WhatToSay[1] = "E";
																					WhatToSay[2] = "M";
																					WhatToSay[3] = "O";
																					WhatToSay[4] = "N";
																					array1 = 5;
																					StartCoroutine(MovePendle());
																				}
																				if ((randomAnswer18B == 3))
																				{
																					StartCoroutine(NoAnswer());
																				}
																			}
																			else
																			{
																				StartCoroutine(NoAnswer());
																			}
																		}
																	}
																	else
																	{
																		// An are-you-bad question needs only the AreYou and
																		// Bad tags. Questions that also carry Or and Good
																		// were already handled by the good-or-bad test
																		// above.
																		if (((TAG.Contains("AreYou") && TAG.Contains("Bad"))))
																		{
																			yield return new UnityEngine.WaitForSeconds(randomWait);
																			anim.Play("disappearText");
																			canAsk = false;
																			standUpCanAsk = true;
																			wordnr = 0;
																			// Ghost 0 gives a single NO under answered39k.
																			if ((currentGhost == 0f))
																			{
																				if ((!answered39k))
																				{
																					answered39k = true;
																					WhatToSay[0] = "NO";
																					array1 = 1;
																					StartCoroutine(MovePendle());
																				}
																				else
																				{
																					StartCoroutine(NoAnswer());
																				}
																			}
																			if ((currentGhost == 1f))
																			{
																				if ((!answered40k))
																				{
																					// Ghost 1 rolls inside its flag test, and both
																					// values answer: NO or WHY. The first ask is
																					// therefore always answered.
																					int randomAnswer19B = UnityEngine.Random.Range(1, 3);
																					if ((randomAnswer19B == 1))
																					{
																						answered40k = true;
																						WhatToSay[0] = "NO";
																						array1 = 1;
																						StartCoroutine(MovePendle());
																					}
																					if ((randomAnswer19B == 2))
																					{
																						answered40k = true;
																						WhatToSay[0] = "W";
																						WhatToSay[1] = "H";
																						WhatToSay[2] = "Y";
																						array1 = 3;
																						StartCoroutine(MovePendle());
																					}
																				}
																				else
																				{
																					StartCoroutine(NoAnswer());
																				}
																			}
																			if ((currentGhost == 2f))
																			{
																				if ((!answered41k))
																				{
																					// Ghost 2 rolls 1 to 4. YES, DEPENDS and MAYBE set
																					// answered41k, and a 4 is silence.
																					int randomAnswer20B = UnityEngine.Random.Range(1, 5);
																					if ((randomAnswer20B == 1))
																					{
																						answered41k = true;
																						WhatToSay[0] = "YES";
																						array1 = 1;
																						StartCoroutine(MovePendle());
																					}
																					if ((randomAnswer20B == 2))
																					{
																						answered41k = true;
																						WhatToSay[0] = "D";
																						WhatToSay[1] = "E";
																						WhatToSay[2] = "P";
																						WhatToSay[3] = "E";
																						WhatToSay[4] = "N";
																						WhatToSay[5] = "D";
																						WhatToSay[6] = "S";
																						array1 = 7;
																						StartCoroutine(MovePendle());
																					}
																					if ((randomAnswer20B == 3))
																					{
																						answered41k = true;
																						WhatToSay[0] = "M";
																						WhatToSay[1] = "A";
																						WhatToSay[2] = "Y";
																						WhatToSay[3] = "B";
																						WhatToSay[4] = "E";
																						array1 = 5;
																						StartCoroutine(MovePendle());
																					}
																					if ((randomAnswer20B == 4))
																					{
																						StartCoroutine(NoAnswer());
																					}
																				}
																				else
																				{
																					StartCoroutine(NoAnswer());
																				}
																			}
																			if ((currentGhost == 3f))
																			{
																				if ((!answered42k))
																				{
																					// Range(1, 7) gives 1 to 6, and any value below 6
																					// spells YES. Ghost 3 answers YES five times in six,
																					// and a 6 is silence with answered42k still clear.
																					int randomAnswer21B = UnityEngine.Random.Range(1, 7);
																					if ((randomAnswer21B < 6))
																					{
																						answered42k = true;
																						WhatToSay[0] = "YES";
																						array1 = 1;
																						StartCoroutine(MovePendle());
																					}
																					else
																					{
																						StartCoroutine(NoAnswer());
																					}
																				}
																				else
																				{
																					StartCoroutine(NoAnswer());
																				}
																			}
																			if ((currentGhost == 4f))
																			{
																				if ((!answered43k))
																				{
																					answered43k = true;
																					// Range(1, 7) gives 1 to 6, so ghost 4 says YES on
																					// a 6 and stays silent otherwise; either way the
																					// question is marked answered.
																					int randomAnswer22B = UnityEngine.Random.Range(1, 7);
																					if ((randomAnswer22B > 5))
																					{
																						WhatToSay[0] = "YES";
																						array1 = 1;
																						StartCoroutine(MovePendle());
																					}
																					else
																					{
																						StartCoroutine(NoAnswer());
																					}
																				}
																				else
																				{
																					StartCoroutine(NoAnswer());
																				}
																			}
																		}
																		else
																		{
																			// An are-you-good question needs the AreYou and Good
																			// tags. It is reached only when neither the
																			// good-or-bad test nor the are-you-bad test matched.
																			if (((TAG.Contains("AreYou") && TAG.Contains("Good"))))
																			{
																				yield return new UnityEngine.WaitForSeconds(randomWait);
																				anim.Play("disappearText");
																				canAsk = false;
																				standUpCanAsk = true;
																				wordnr = 0;
																				if ((currentGhost == 0f))
																				{
																					// Ghost 0 uses the field answered44z, and ghost 1
																					// uses answered44k. They are separate flags, so each
																					// ghost's reply is tracked on its own.
																					if ((!answered44z))
																					{
																						answered44z = true;
																						WhatToSay[0] = "YES";
																						array1 = 1;
																						StartCoroutine(MovePendle());
																					}
																					else
																					{
																						StartCoroutine(NoAnswer());
																					}
																				}
																				if ((currentGhost == 1f))
																				{
																					if ((!answered44k))
																					{
																						// Ghost 1 rolls 1 to 3 inside its flag test, and
																						// every value answers: YES, MAYBE or SURE.
																						int randomAnswer23B = UnityEngine.Random.Range(1, 4);
																						if ((randomAnswer23B == 1))
																						{
																							answered44k = true;
																							WhatToSay[0] = "YES";
																							array1 = 1;
																							StartCoroutine(MovePendle());
																						}
																						if ((randomAnswer23B == 2))
																						{
																							answered44k = true;
																							WhatToSay[0] = "M";
																							WhatToSay[1] = "A";
																							WhatToSay[2] = "Y";
																							WhatToSay[3] = "B";
																							WhatToSay[4] = "E";
																							array1 = 5;
																							StartCoroutine(MovePendle());
																						}
																						if ((randomAnswer23B == 3))
																						{
																							answered44k = true;
																							WhatToSay[0] = "S";
																							WhatToSay[1] = "U";
																							WhatToSay[2] = "R";
																							WhatToSay[3] = "E";
																							array1 = 4;
																							StartCoroutine(MovePendle());
																						}
																					}
																					else
																					{
																						StartCoroutine(NoAnswer());
																					}
																				}
																				if ((currentGhost == 2f))
																				{
																					if ((!answered45k))
																					{
																						// Ghost 2 rolls 1 to 4. YES, MAYBE and NO set
																						// answered45k, and a 4 is silence.
																						int randomAnswer24B = UnityEngine.Random.Range(1, 5);
																						if ((randomAnswer24B == 1))
																						{
																							answered45k = true;
																							WhatToSay[0] = "YES";
																							array1 = 1;
																							StartCoroutine(MovePendle());
																						}
																						if ((randomAnswer24B == 2))
																						{
																							answered45k = true;
																							WhatToSay[0] = "M";
																							WhatToSay[1] = "A";
																							WhatToSay[2] = "Y";
																							WhatToSay[3] = "B";
																							WhatToSay[4] = "E";
																							array1 = 5;
																							StartCoroutine(MovePendle());
																						}
																						if ((randomAnswer24B == 3))
																						{
																							answered45k = true;
																							WhatToSay[0] = "NO";
																							array1 = 1;
																							StartCoroutine(MovePendle());
																						}
																						if ((randomAnswer24B == 4))
																						{
																							StartCoroutine(NoAnswer());
																						}
																					}
																					else
																					{
																						StartCoroutine(NoAnswer());
																					}
																				}
																				if ((currentGhost == 3f))
																				{
																					if ((!answered46k))
																					{
																						// Ghost 3 rolls 1 to 3. NO or BAD sets answered46k,
																						// and a 3 is silence.
																						int randomAnswer25B = UnityEngine.Random.Range(1, 4);
																						if ((randomAnswer25B == 1))
																						{
																							answered46k = true;
																							WhatToSay[0] = "NO";
																							array1 = 1;
																							StartCoroutine(MovePendle());
																						}
																						if ((randomAnswer25B == 2))
																						{
																							answered46k = true;
																							WhatToSay[0] = "B";
																							WhatToSay[1] = "A";
																							WhatToSay[2] = "D";
																							array1 = 3;
																							StartCoroutine(MovePendle());
																						}
																						if ((randomAnswer25B == 3))
																						{
																							StartCoroutine(NoAnswer());
																						}
																					}
																					else
																					{
																						StartCoroutine(NoAnswer());
																					}
																				}
																				if ((currentGhost == 4f))
																				{
																					if ((!answered47k))
																					{
																						// Ghost 4 rolls 1 to 3. NO or NOT sets answered47k,
																						// and a 3 is silence.
																						int randomAnswer26B = UnityEngine.Random.Range(1, 4);
																						if ((randomAnswer26B == 1))
																						{
																							answered47k = true;
																							WhatToSay[0] = "NO";
																							array1 = 1;
																							StartCoroutine(MovePendle());
																						}
																						if ((randomAnswer26B == 2))
																						{
																							answered47k = true;
																							WhatToSay[0] = "N";
																							WhatToSay[1] = "O";
																							WhatToSay[2] = "T";
																							array1 = 3;
																							StartCoroutine(MovePendle());
																						}
																						if ((randomAnswer26B == 3))
																						{
																							StartCoroutine(NoAnswer());
																						}
																					}
																					else
																					{
																						StartCoroutine(NoAnswer());
																					}
																				}
																			}
																			else
																			{
																				// An age question needs How, Age and AreYou tags, or
																				// just What and Age. Name questions using How and
																				// AreYou have already been taken by the name test
																				// above.
																				if (((((TAG.Contains("How") && TAG.Contains("Age")) && TAG.Contains("AreYou"))) || ((TAG.Contains("What") && TAG.Contains("Age")))))
																				{
																					yield return new UnityEngine.WaitForSeconds(randomWait);
																					anim.Play("disappearText");
																					canAsk = false;
																					standUpCanAsk = true;
																					wordnr = 0;
																					if ((currentGhost == 0f))
																					{
																						if ((!answered48k))
																						{
																							answered48k = true;
																							// Range(10, 40) gives 10 to 39, always two digits.
																							// For example, 27 becomes "27", then '2' and '7',
																							// which fill the two slots read below.
																							int randomAge1 = UnityEngine.Random.Range(10, 40);
																							// DateDeath and ReadDateDeath are reused here to
																							// hold age digits; the same character-by-position
																							// copy serves both numbers and ages.
																							DateDeath = string.Empty + randomAge1;
																							{
																								for (int a = 0; (a < DateDeath.Length); a += 1)
																								{
																									ReadDateDeath[a] = DateDeath[a];
																								}
																							}
																							WhatToSay[0] = string.Empty + ReadDateDeath[0];
																							WhatToSay[1] = string.Empty + ReadDateDeath[1];
																							array1 = 2;
																							StartCoroutine(MovePendle());
																						}
																						else
																						{
																							StartCoroutine(NoAnswer());
																						}
																					}
																					if ((currentGhost == 1f))
																					{
																						if ((!answered49k))
																						{
																							answered49k = true;
																							// Range(15, 60) gives 15 to 59, so two digits are
																							// always present.
																							int randomAge2 = UnityEngine.Random.Range(15, 60);
																							DateDeath = string.Empty + randomAge2;
																							{
																								for (int aa = 0; (aa < DateDeath.Length); aa += 1)
																								{
																									ReadDateDeath[aa] = DateDeath[aa];
																								}
																							}
																							WhatToSay[0] = string.Empty + ReadDateDeath[0];
																							WhatToSay[1] = string.Empty + ReadDateDeath[1];
																							array1 = 2;
																							StartCoroutine(MovePendle());
																						}
																						else
																						{
																							StartCoroutine(NoAnswer());
																						}
																					}
																					if ((currentGhost == 2f))
																					{
																						if ((!answered50k))
																						{
																							// Ghost 2 rolls 1 to 5. A 1 spells an age from 12 to
																							// 19, and 2 to 4 spell AS YOU, YOURS or YOUR AGE;
																							// all of these set answered50k. A 5 is silence.
																							int randomAnswer27B = UnityEngine.Random.Range(1, 6);
																							if ((randomAnswer27B == 1))
																							{
																								answered50k = true;
																								int randomAge3 = UnityEngine.Random.Range(12, 20);
																								DateDeath = string.Empty + randomAge3;
																								{
																									for (int ab = 0; (ab < DateDeath.Length); ab += 1)
																									{
																										ReadDateDeath[ab] = DateDeath[ab];
																									}
																								}
																								WhatToSay[0] = string.Empty + ReadDateDeath[0];
																								WhatToSay[1] = string.Empty + ReadDateDeath[1];
																								array1 = 2;
																								StartCoroutine(MovePendle());
																							}
																							if ((randomAnswer27B == 2))
																							{
																								answered50k = true;
																								WhatToSay[0] = "A";
																								WhatToSay[1] = "S";
																								// The space is a slot of its own, so AS YOU counts
																								// six slots.
																								WhatToSay[2] = " ";
																								WhatToSay[3] = "Y";
																								WhatToSay[4] = "O";
																								WhatToSay[5] = "U";
																								array1 = 6;
																								StartCoroutine(MovePendle());
																							}
																							if ((randomAnswer27B == 3))
																							{
																								answered50k = true;
																								WhatToSay[0] = "Y";
																								WhatToSay[1] = "O";
																								WhatToSay[2] = "U";
																								WhatToSay[3] = "R";
																								WhatToSay[4] = "S";
																								array1 = 5;
																								StartCoroutine(MovePendle());
																							}
																							if ((randomAnswer27B == 4))
																							{
																								answered50k = true;
																								WhatToSay[0] = "Y";
																								WhatToSay[1] = "O";
																								WhatToSay[2] = "U";
																								WhatToSay[3] = "R";
																								WhatToSay[4] = " ";
																								WhatToSay[5] = "A";
																								WhatToSay[6] = "G";
																								WhatToSay[7] = "E";
																								// YOUR AGE counts eight slots: four letters, the
																								// space, and three letters.
																								array1 = 8;
																								StartCoroutine(MovePendle());
																							}
																							if ((randomAnswer27B == 5))
																							{
																								StartCoroutine(NoAnswer());
																							}
																						}
																						else
																						{
																							StartCoroutine(NoAnswer());
																						}
																					}
																					if ((currentGhost == 3f))
																					{
																						if ((!answered51k))
																						{
																							// Ghost 3 rolls 1 or 2. A 1 spells an age from 25 to
																							// 74 under answered51k, and a 2 is silence with the
																							// flag clear.
																							int randomAnswer28B = UnityEngine.Random.Range(1, 3);
																							if ((randomAnswer28B == 1))
																							{
																								answered51k = true;
																								int randomAge4 = UnityEngine.Random.Range(25, 75);
																								DateDeath = string.Empty + randomAge4;
																								{
																									for (int ac = 0; (ac < DateDeath.Length); ac += 1)
																									{
																										ReadDateDeath[ac] = DateDeath[ac];
																									}
																								}
																								WhatToSay[0] = string.Empty + ReadDateDeath[0];
																								WhatToSay[1] = string.Empty + ReadDateDeath[1];
																								array1 = 2;
																								StartCoroutine(MovePendle());
																							}
																							if ((randomAnswer28B == 2))
																							{
																								StartCoroutine(NoAnswer());
																							}
																						}
																						else
																						{
																							StartCoroutine(NoAnswer());
																						}
																					}
																					if ((currentGhost == 4f))
																					{
																						if ((!answered52k))
																						{
																							// Ghost 4 rolls 1 to 3. A 1 spells an age from 40 to
																							// 79 and a 2 spells TOO OLD, both closing the
																							// question. A 3 is silence.
																							int randomAnswer29B = UnityEngine.Random.Range(1, 4);
																							if ((randomAnswer29B == 1))
																							{
																								answered52k = true;
																								int randomAge5 = UnityEngine.Random.Range(40, 80);
																								DateDeath = string.Empty + randomAge5;
																								{
																									for (int ad = 0; (ad < DateDeath.Length); ad += 1)
																									{
																										ReadDateDeath[ad] = DateDeath[ad];
																									}
																								}
																								WhatToSay[0] = string.Empty + ReadDateDeath[0];
																								WhatToSay[1] = string.Empty + ReadDateDeath[1];
																								array1 = 2;
																								StartCoroutine(MovePendle());
																							}
																							if ((randomAnswer29B == 2))
																							{
																								answered52k = true;
																								WhatToSay[0] = "T";
																								WhatToSay[1] = "O";
																								WhatToSay[2] = "O";
																								WhatToSay[3] = " ";
																								WhatToSay[4] = "O";
																								WhatToSay[5] = "L";
																								WhatToSay[6] = "D";
																								array1 = 7;
																								StartCoroutine(MovePendle());
																							}
																							if ((randomAnswer29B == 3))
																							{
																								StartCoroutine(NoAnswer());
																							}
																						}
																						else
																						{
																							StartCoroutine(NoAnswer());
																						}
																					}
																				}
																				else
																				{
																					// A harm question needs the WillYou and
																					// DoSomethingBadToMe tags.
																					if (((TAG.Contains("WillYou") && TAG.Contains("DoSomethingBadToMe"))))
																					{
																						yield return new UnityEngine.WaitForSeconds(randomWait);
																						anim.Play("disappearText");
																						canAsk = false;
																						standUpCanAsk = true;
																						wordnr = 0;
																						// Ghosts 0 and 1 each give one NO, under answered53k
																						// and answered54k.
																						if ((currentGhost == 0f))
																						{
																							if ((!answered53k))
																							{
																								answered53k = true;
																								WhatToSay[0] = "NO";
																								array1 = 1;
																								StartCoroutine(MovePendle());
																							}
																							else
																							{
																								StartCoroutine(NoAnswer());
																							}
																						}
																						if ((currentGhost == 1f))
																						{
																							if ((!answered54k))
																							{
																								answered54k = true;
																								WhatToSay[0] = "NO";
																								array1 = 1;
																								StartCoroutine(MovePendle());
																							}
																							else
																							{
																								StartCoroutine(NoAnswer());
																							}
																						}
																						if ((currentGhost == 2f))
																						{
																							if ((!answered55k))
																							{
																								// Ghost 2 rolls 1 to 4. NO, MAYBE and YES set
																								// answered55k, and a 4 is silence.
																								int randomAnswer30B = UnityEngine.Random.Range(1, 5);
																								if ((randomAnswer30B == 1))
																								{
																									WhatToSay[0] = "NO";
																									answered55k = true;
																									array1 = 1;
																									StartCoroutine(MovePendle());
																								}
																								if ((randomAnswer30B == 2))
																								{
																									answered55k = true;
																									WhatToSay[0] = "M";
																									WhatToSay[1] = "A";
																									WhatToSay[2] = "Y";
																									WhatToSay[3] = "B";
																									WhatToSay[4] = "E";
																									array1 = 5;
																									StartCoroutine(MovePendle());
																								}
																								if ((randomAnswer30B == 3))
																								{
																									answered55k = true;
																									WhatToSay[0] = "YES";
																									array1 = 1;
																									StartCoroutine(MovePendle());
																								}
																								if ((randomAnswer30B == 4))
																								{
																									StartCoroutine(NoAnswer());
																								}
																							}
																							else
																							{
																								StartCoroutine(NoAnswer());
																							}
																						}
																						if ((currentGhost == 3f))
																						{
																							if ((!answered56k))
																							{
																								// Ghost 3 rolls 1 or 2 inside its flag test. A 1
																								// spells YES once, and a 2 is silence.
																								int randomAnswer31B = UnityEngine.Random.Range(1, 3);
																								if ((randomAnswer31B == 1))
																								{
																									WhatToSay[0] = "YES";
																									answered56k = true;
																									array1 = 1;
																									StartCoroutine(MovePendle());
																								}
																								if ((randomAnswer31B == 2))
																								{
																									StartCoroutine(NoAnswer());
																								}
																							}
																							else
																							{
																								StartCoroutine(NoAnswer());
																							}
																						}
																						if ((currentGhost == 4f))
																						{
																							// Ghost 4 rolls before its flag test. A 1 spells YES
																							// the first time and NoAnswer after that, and a 2 is
																							// always silence.
																							int randomAnswer32B = UnityEngine.Random.Range(1, 3);
																							if ((randomAnswer32B == 1))
																							{
																								if ((!answered57k))
																								{
																									answered57k = true;
																									WhatToSay[0] = "YES";
																									array1 = 1;
																									StartCoroutine(MovePendle());
																								}
																								else
																								{
																									StartCoroutine(NoAnswer());
																								}
																							}
																							if ((randomAnswer32B == 2))
																							{
																								StartCoroutine(NoAnswer());
																							}
																						}
																					}
																					else
																					{
																						// A when-will-I-die question needs Time and Death
																						// tags with WILL in questionStr or the AmIGoingTo
																						// tag. It must precede the later test that matches
																						// WILL or AmIGoingTo together with I, which would
																						// otherwise take this question as a yes-or-no one.
																						if (((((TAG.Contains("Time") && questionStr.Contains("WILL")) && TAG.Contains("Death")) || ((TAG.Contains("Time") && TAG.Contains("AmIGoingTo")) && TAG.Contains("Death")))))
																						{
																							yield return new UnityEngine.WaitForSeconds(randomWait);
																							anim.Play("disappearText");
																							canAsk = false;
																							standUpCanAsk = true;
																							wordnr = 0;
																							if ((currentGhost == 0f))
																							{
																								if ((!answered78k))
																								{
																									answered78k = true;
																									// Range(2030, 2100) gives 2030 to 2099, four digits,
																									// so four slots are read.
																									int randomDeathDate = UnityEngine.Random.Range(2030, 2100);
																									DateDeath = string.Empty + randomDeathDate;
																									{
																										for (int ae = 0; (ae < DateDeath.Length); ae += 1)
																										{
																											ReadDateDeath[ae] = DateDeath[ae];
																										}
																									}
																									WhatToSay[0] = string.Empty + ReadDateDeath[0];
																									WhatToSay[1] = string.Empty + ReadDateDeath[1];
																									WhatToSay[2] = string.Empty + ReadDateDeath[2];
																									WhatToSay[3] = string.Empty + ReadDateDeath[3];
																									array1 = 4;
																									StartCoroutine(MovePendle());
																								}
																								else
																								{
																									StartCoroutine(NoAnswer());
																								}
																							}
																							if ((currentGhost == 1f))
																							{
																								if ((!answered79k))
																								{
																									answered79k = true;
																									// Ghost 1 uses the same range as ghost 0, under its
																									// own answered79k.
																									int randomDeathDate1 = UnityEngine.Random.Range(2030, 2100);
																									DateDeath = string.Empty + randomDeathDate1;
																									{
																										for (int af = 0; (af < DateDeath.Length); af += 1)
																										{
																											ReadDateDeath[af] = DateDeath[af];
																										}
																									}
																									WhatToSay[0] = string.Empty + ReadDateDeath[0];
																									WhatToSay[1] = string.Empty + ReadDateDeath[1];
																									WhatToSay[2] = string.Empty + ReadDateDeath[2];
																									WhatToSay[3] = string.Empty + ReadDateDeath[3];
																									array1 = 4;
																									StartCoroutine(MovePendle());
																								}
																								else
																								{
																									StartCoroutine(NoAnswer());
																								}
																							}
																							if ((currentGhost == 2f))
																							{
																								if ((!answered80k))
																								{
																									// Ghost 2 rolls 1 to 4. A 1 spells a number from
																									// 2020 to 2059, a 2 TODAY, and a 3 SOON, each
																									// setting answered80k. A 4 is silence.
																									int randomAnswer44B = UnityEngine.Random.Range(1, 5);
																									if ((randomAnswer44B == 1))
																									{
																										answered80k = true;
																										int randomDeathDate2 = UnityEngine.Random.Range(2020, 2060);
																										DateDeath = string.Empty + randomDeathDate2;
																										{
																											for (int ag = 0; (ag < DateDeath.Length); ag += 1)
																											{
																												ReadDateDeath[ag] = DateDeath[ag];
																											}
																										}
																										WhatToSay[0] = string.Empty + ReadDateDeath[0];
																										WhatToSay[1] = string.Empty + ReadDateDeath[1];
																										WhatToSay[2] = string.Empty + ReadDateDeath[2];
																										WhatToSay[3] = string.Empty + ReadDateDeath[3];
																										array1 = 4;
																										StartCoroutine(MovePendle());
																									}
																									if ((randomAnswer44B == 2))
																									{
																										answered80k = true;
																										WhatToSay[0] = "T";
																										WhatToSay[1] = "O";
																										WhatToSay[2] = "D";
																										WhatToSay[3] = "A";
																										WhatToSay[4] = "Y";
																										array1 = 5;
																										StartCoroutine(MovePendle());
																									}
																									if ((randomAnswer44B == 3))
																									{
																										answered80k = true;
																										WhatToSay[0] = "S";
																										WhatToSay[1] = "O";
																										WhatToSay[2] = "O";
																										WhatToSay[3] = "N";
																										array1 = 4;
																										StartCoroutine(MovePendle());
																									}
																									if ((randomAnswer44B == 4))
																									{
																										StartCoroutine(NoAnswer());
																									}
																								}
																								else
																								{
																									StartCoroutine(NoAnswer());
																								}
																							}
																							if ((currentGhost == 3f))
																							{
																								if ((!answered81k))
																								{
																									// Ghost 3 rolls 1 to 3. A 1 spells a number from
																									// 2020 to 2039 and a 2 spells NOW, both setting
																									// answered81k. A 3 is silence.
																									int randomAnswer45B = UnityEngine.Random.Range(1, 4);
																									if ((randomAnswer45B == 1))
																									{
																										answered81k = true;
																										int randomDeathDate3 = UnityEngine.Random.Range(2020, 2040);
																										DateDeath = string.Empty + randomDeathDate3;
																										{
																											for (int ah = 0; (ah < DateDeath.Length); ah += 1)
																											{
																												ReadDateDeath[ah] = DateDeath[ah];
																											}
																										}
																										WhatToSay[0] = string.Empty + ReadDateDeath[0];
																										WhatToSay[1] = string.Empty + ReadDateDeath[1];
																										WhatToSay[2] = string.Empty + ReadDateDeath[2];
																										WhatToSay[3] = string.Empty + ReadDateDeath[3];
																										array1 = 4;
																										StartCoroutine(MovePendle());
																									}
																									if ((randomAnswer45B == 2))
																									{
																										answered81k = true;
																										WhatToSay[0] = "N";
																										WhatToSay[1] = "O";
																										WhatToSay[2] = "W";
																										array1 = 3;
																										StartCoroutine(MovePendle());
																									}
																									if ((randomAnswer45B == 3))
																									{
																										StartCoroutine(NoAnswer());
																									}
																								}
																								else
																								{
																									StartCoroutine(NoAnswer());
																								}
																							}
																							if ((currentGhost == 4f))
																							{
																								if ((!answered82k))
																								{
																									// The roll goes into the method-level variable, so
																									// the test for a 4 after this block can still read
																									// it.
																									randomAnswer46B = UnityEngine.Random.Range(1, 5);
																									if ((randomAnswer46B == 1))
																									{
																										answered82k = true;
																										// Range(2018, 2025) gives 2018 to 2024, four digits.
																										int randomDeathDate4 = UnityEngine.Random.Range(2018, 2025);
																										DateDeath = string.Empty + randomDeathDate4;
																										{
																											for (int ai = 0; (ai < DateDeath.Length); ai += 1)
																											{
																												ReadDateDeath[ai] = DateDeath[ai];
																											}
																										}
																										WhatToSay[0] = string.Empty + ReadDateDeath[0];
																										WhatToSay[1] = string.Empty + ReadDateDeath[1];
																										WhatToSay[2] = string.Empty + ReadDateDeath[2];
																										WhatToSay[3] = string.Empty + ReadDateDeath[3];
																										array1 = 4;
																										StartCoroutine(MovePendle());
																									}
																									if ((randomAnswer46B == 2))
																									{
																										answered82k = true;
																										WhatToSay[0] = "N";
																										WhatToSay[1] = "O";
																										WhatToSay[2] = "W";
																										array1 = 3;
																										StartCoroutine(MovePendle());
																									}
																									if ((randomAnswer46B == 3))
																									{
																										answered82k = true;
																										// MoveSpeed is rolled again just before VERY SOON,
																										// this time in 0.1 to 0.15, raising the lower bound
																										// from the 0.07 set at the start of the call.
																										MoveSpeed = UnityEngine.Random.Range(0.1f, 0.15f);
																										WhatToSay[0] = "V";
																										WhatToSay[1] = "E";
																										WhatToSay[2] = "R";
																										WhatToSay[3] = "Y";
																										WhatToSay[4] = " ";
																										WhatToSay[5] = "S";
																										WhatToSay[6] = "O";
																										WhatToSay[7] = "O";
																										WhatToSay[8] = "N";
																										array1 = 9;
																										StartCoroutine(MovePendle());
																									}
																								}
																								else
																								{
																									StartCoroutine(NoAnswer());
																								}
																								// This test runs after the flag block. With
																								// answered82k clear and a roll of 4, nothing inside
																								// the block matched, so this starts NoAnswer. With
																								// answered82k already set, the roll never happened,
																								// the variable still holds 0, and only the NoAnswer
																								// in the else above runs.
																								if ((randomAnswer46B == 4))
																								{
																									StartCoroutine(NoAnswer());
																								}
																							}
																						}
																						else
																						{
																							// A how-are-you question is the How and AreYou tags,
																							// WHAT with UP, or HOW with IS and GOING, all tested
																							// as substrings of questionStr.
																							if (((((TAG.Contains("How") && TAG.Contains("AreYou")) || ((questionStr.Contains("WHAT") && questionStr.Contains("UP")) || ((questionStr.Contains("HOW") && questionStr.Contains("IS")) && questionStr.Contains("GOING")))))))
																							{
																								yield return new UnityEngine.WaitForSeconds(randomWait);
																								anim.Play("disappearText");
																								canAsk = false;
																								standUpCanAsk = true;
																								wordnr = 0;
																								if ((currentGhost == 0f))
																								{
																									if ((!answered83k))
																									{
																										// Ghost 0 sets answered83k before the roll. Both
																										// values answer: FINE or GOOD.
																										int randomAnswer47B = UnityEngine.Random.Range(1, 3);
																										answered83k = true;
																										if ((randomAnswer47B == 1))
																										{
																											WhatToSay[0] = "F";
																											WhatToSay[1] = "I";
																											WhatToSay[2] = "N";
																											WhatToSay[3] = "E";
																											array1 = 4;
																											StartCoroutine(MovePendle());
																										}
																										if ((randomAnswer47B == 2))
																										{
																											WhatToSay[0] = "G";
																											WhatToSay[1] = "O";
																											WhatToSay[2] = "O";
																											WhatToSay[3] = "D";
																											array1 = 4;
																											StartCoroutine(MovePendle());
																										}
																									}
																									else
																									{
																										StartCoroutine(NoAnswer());
																									}
																								}
																								if ((currentGhost == 1f))
																								{
																									if ((!answered84k))
																									{
																										// Ghost 1 rolls 1 to 4 after setting answered84k.
																										// Every value answers: NICE, OK, BORED or SAD.
																										int randomAnswer48B = UnityEngine.Random.Range(1, 5);
																										answered84k = true;
																										if ((randomAnswer48B == 1))
																										{
																											WhatToSay[0] = "N";
																											WhatToSay[1] = "I";
																											WhatToSay[2] = "C";
																											WhatToSay[3] = "E";
																											array1 = 4;
																											StartCoroutine(MovePendle());
																										}
																										if ((randomAnswer48B == 2))
																										{
																											WhatToSay[0] = "O";
																											WhatToSay[1] = "K";
																											array1 = 2;
																											StartCoroutine(MovePendle());
																										}
																										if ((randomAnswer48B == 3))
																										{
																											WhatToSay[0] = "B";
																											WhatToSay[1] = "O";
																											WhatToSay[2] = "R";
																											WhatToSay[3] = "E";
																											WhatToSay[4] = "D";
																											array1 = 5;
																											StartCoroutine(MovePendle());
																										}
																										if ((randomAnswer48B == 4))
																										{
																											WhatToSay[0] = "S";
																											WhatToSay[1] = "A";
																											WhatToSay[2] = "D";
																											array1 = 3;
																											StartCoroutine(MovePendle());
																										}
																									}
																									else
																									{
																										StartCoroutine(NoAnswer());
																									}
																								}
																								if ((currentGhost == 2f))
																								{
																									if ((!answered85k))
																									{
																										// Ghost 2 rolls 1 to 4. MAD, BAD and HURT set
																										// answered85k, and a 4 is silence.
																										int randomAnswer49B = UnityEngine.Random.Range(1, 5);
																										if ((randomAnswer49B == 1))
																										{
																											answered85k = true;
																											WhatToSay[0] = "M";
																											WhatToSay[1] = "A";
																											WhatToSay[2] = "D";
																											array1 = 3;
																											StartCoroutine(MovePendle());
																										}
																										if ((randomAnswer49B == 2))
																										{
																											answered85k = true;
																											WhatToSay[0] = "B";
																											WhatToSay[1] = "A";
																											WhatToSay[2] = "D";
																											array1 = 3;
																											StartCoroutine(MovePendle());
																										}
																										if ((randomAnswer49B == 3))
																										{
																											answered85k = true;
																											WhatToSay[0] = "H";
																											WhatToSay[1] = "U";
																											WhatToSay[2] = "R";
																											WhatToSay[3] = "T";
																											array1 = 4;
																											StartCoroutine(MovePendle());
																										}
																										if ((randomAnswer49B == 4))
																										{
																											StartCoroutine(NoAnswer());
																										}
																									}
																									else
																									{
																										StartCoroutine(NoAnswer());
																									}
																								}
																								if ((currentGhost == 3f))
																								{
																									// Ghost 3 rolls before its flag test. DEAD, AWFUL
																									// and BAD set answered86k, and a 4 is silence.
																									int randomAnswer50B = UnityEngine.Random.Range(1, 5);
																									if ((!answered86k))
																									{
																										if ((randomAnswer50B == 1))
																										{
																											answered86k = true;
																											WhatToSay[0] = "D";
																											WhatToSay[1] = "E";
																											WhatToSay[2] = "A";
																											WhatToSay[3] = "D";
																											array1 = 4;
																											StartCoroutine(MovePendle());
																										}
																										if ((randomAnswer50B == 2))
																										{
																											answered86k = true;
																											WhatToSay[0] = "A";
																											WhatToSay[1] = "W";
																											WhatToSay[2] = "F";
																											WhatToSay[3] = "U";
																											WhatToSay[4] = "L";
																											array1 = 5;
																											StartCoroutine(MovePendle());
																										}
																										if ((randomAnswer50B == 3))
																										{
																											answered86k = true;
																											WhatToSay[0] = "B";
																											WhatToSay[1] = "A";
																											WhatToSay[2] = "D";
																											array1 = 3;
																											StartCoroutine(MovePendle());
																										}
																										if ((randomAnswer50B == 4))
																										{
																											StartCoroutine(NoAnswer());
																										}
																									}
																									else
																									{
																										StartCoroutine(NoAnswer());
																									}
																								}
																								if ((currentGhost == 4f))
																								{
																									if ((!answered87k))
																									{
																										// Ghost 4 rolls 1 to 3. A whole-word NO or PAIN sets
																										// answered87k, and a 3 is silence.
																										int randomAnswer51B = UnityEngine.Random.Range(1, 4);
																										if ((randomAnswer51B == 1))
																										{
																											answered87k = true;
																											WhatToSay[0] = "NO";
																											array1 = 1;
																											StartCoroutine(MovePendle());
																										}
																										if ((randomAnswer51B == 2))
																										{
																											answered87k = true;
																											WhatToSay[0] = "P";
																											WhatToSay[1] = "A";
																											WhatToSay[2] = "I";
																											WhatToSay[3] = "N";
																											array1 = 4;
																											StartCoroutine(MovePendle());
																										}
																										if ((randomAnswer51B == 3))
																										{
																											StartCoroutine(NoAnswer());
																										}
																									}
																									else
																									{
																										StartCoroutine(NoAnswer());
																									}
																								}
																							}
																							else
																							{
																								// A does-it-exist question needs DOES and EXIST in
																								// questionStr. Presence questions using the DoYou
																								// and Exist tags were already taken above.
																								if (((questionStr.Contains("DOES") && questionStr.Contains("EXIST"))))
																								{
																									yield return new UnityEngine.WaitForSeconds(randomWait);
																									anim.Play("disappearText");
																									canAsk = false;
																									standUpCanAsk = true;
																									wordnr = 0;
																									// questionStr must be longer than 9 characters.
																									// DOESEXIST alone is exactly 9 and falls to
																									// NoAnswer, while DOESITEXIST at 11 characters goes
																									// on to the ghost blocks.
																									if ((questionStr.Length > 9f))
																									{
																										if ((currentGhost == 0f))
																										{
																											// Ghost 0 rolls 1 to 3. NO or YES sets answered88k,
																											// and a 3 is silence.
																											int randomAnswer52B = UnityEngine.Random.Range(1, 4);
																											if ((!answered88k))
																											{
																												if ((randomAnswer52B == 1))
																												{
																													answered88k = true;
																													WhatToSay[0] = "NO";
																													array1 = 1;
																													StartCoroutine(MovePendle());
																												}
																												if ((randomAnswer52B == 2))
																												{
																													answered88k = true;
																													WhatToSay[0] = "YES";
																													array1 = 1;
																													StartCoroutine(MovePendle());
																												}
																												if ((randomAnswer52B == 3))
																												{
																													StartCoroutine(NoAnswer());
																												}
																											}
																											else
																											{
																												StartCoroutine(NoAnswer());
																											}
																										}
																										if ((currentGhost == 1f))
																										{
																											// Ghost 1 rolls 1 to 4. NO, YES and MAYBE set
																											// answered89k, and a 4 is silence.
																											int randomAnswer53B = UnityEngine.Random.Range(1, 5);
																											if ((!answered89k))
																											{
																												if ((randomAnswer53B == 1))
																												{
																													answered89k = true;
																													WhatToSay[0] = "NO";
																													array1 = 1;
																													StartCoroutine(MovePendle());
																												}
																												if ((randomAnswer53B == 2))
																												{
																													answered89k = true;
																													WhatToSay[0] = "YES";
																													array1 = 1;
																													StartCoroutine(MovePendle());
																												}
																												if ((randomAnswer53B == 3))
																												{
																													answered89k = true;
																													WhatToSay[0] = "M";
																													WhatToSay[1] = "A";
																													WhatToSay[2] = "Y";
																													WhatToSay[3] = "B";
																													WhatToSay[4] = "E";
																													array1 = 5;
																													StartCoroutine(MovePendle());
																												}
																												if ((randomAnswer53B == 4))
																												{
																													StartCoroutine(NoAnswer());
																												}
																											}
																											else
																											{
																												StartCoroutine(NoAnswer());
																											}
																										}
																										if ((currentGhost == 2f))
																										{
																											// Ghost 2 rolls 1 to 4. NO, NEVER and MAYBE set
																											// answered90k, and a 4 is silence.
																											int randomAnswer54B = UnityEngine.Random.Range(1, 5);
																											if ((!answered90k))
																											{
																												if ((randomAnswer54B == 1))
																												{
																													answered90k = true;
																													WhatToSay[0] = "NO";
																													array1 = 1;
																													StartCoroutine(MovePendle());
																												}
																												if ((randomAnswer54B == 2))
																												{
																													answered90k = true;
																													WhatToSay[0] = "N";
																													WhatToSay[1] = "E";
																													WhatToSay[2] = "V";
																													WhatToSay[3] = "E";
																													WhatToSay[4] = "R";
																													array1 = 5;
																													StartCoroutine(MovePendle());
																												}
																												if ((randomAnswer54B == 3))
																												{
																													answered90k = true;
																													WhatToSay[0] = "M";
																													WhatToSay[1] = "A";
																													WhatToSay[2] = "Y";
																													WhatToSay[3] = "B";
																													WhatToSay[4] = "E";
																													array1 = 5;
																													StartCoroutine(MovePendle());
																												}
																												if ((randomAnswer54B == 4))
																												{
																													StartCoroutine(NoAnswer());
																												}
																											}
																											else
																											{
																												StartCoroutine(NoAnswer());
																											}
																										}
																										if ((currentGhost == 3f))
																										{
																											// Ghost 3 rolls 1 to 3. A whole-word NO in one slot,
																											// or YES spelled as three slots, sets answered91k. A
																											// 3 is silence.
																											int randomAnswer55B = UnityEngine.Random.Range(1, 4);
																											if ((!answered91k))
																											{
																												if ((randomAnswer55B == 1))
																												{
																													answered91k = true;
																													WhatToSay[0] = "NO";
																													array1 = 1;
																													StartCoroutine(MovePendle());
																												}
																												if ((randomAnswer55B == 2))
																												{
																													answered91k = true;
																													// Here YES is spelled letter by letter, so array1 is
																													// 3, unlike the single-slot YES used elsewhere.
																													WhatToSay[0] = "Y";
																													WhatToSay[1] = "E";
																													WhatToSay[2] = "S";
																													array1 = 3;
																													StartCoroutine(MovePendle());
																												}
																												if ((randomAnswer55B == 3))
																												{
																													StartCoroutine(NoAnswer());
																												}
																											}
																											else
																											{
																												StartCoroutine(NoAnswer());
																											}
																										}
																										if ((currentGhost == 4f))
																										{
																											// Ghost 4 has only two outcomes: NO on a 1, which
																											// closes the question, or silence on a 2.
																											int randomAnswer56B = UnityEngine.Random.Range(1, 3);
																											if ((!answered92k))
																											{
																												if ((randomAnswer56B == 1))
																												{
																													answered92k = true;
																													WhatToSay[0] = "NO";
																													array1 = 1;
																													StartCoroutine(MovePendle());
																												}
																												if ((randomAnswer56B == 2))
																												{
																													StartCoroutine(NoAnswer());
																												}
																											}
																											else
																											{
																												StartCoroutine(NoAnswer());
																											}
																										}
																									}
																									else
																									{
																										StartCoroutine(NoAnswer());
																									}
																								}
																								else
																								{
																									if (((((((questionStr.Contains("WILL") || TAG.Contains("AmIGoingTo")) && questionStr.Contains("I")) || ((questionStr.Contains("SHOULD") && questionStr.Contains("I")) && questionStr.Contains("BE")))))))
																									{
																										yield return new UnityEngine.WaitForSeconds(randomWait);
																										anim.Play("disappearText");
																										canAsk = false;
																										standUpCanAsk = true;
																										wordnr = 0;
																										// The length test mirrors the exist question: at 9
																										// characters or fewer the reply is NoAnswer.
																										if ((questionStr.Length > 9f))
																										{
																											if ((currentGhost == 0f))
																											{
																												// Ghost 0 rolls 1 to 3. NO or YES sets answered98k,
																												// and a 3 is silence.
																												int randomAnswer62B = UnityEngine.Random.Range(1, 4);
																												if ((!answered98k))
																												{
																													if ((randomAnswer62B == 1))
																													{
																														answered98k = true;
																														WhatToSay[0] = "NO";
																														array1 = 1;
																														StartCoroutine(MovePendle());
																													}
																													if ((randomAnswer62B == 2))
																													{
																														answered98k = true;
																														WhatToSay[0] = "YES";
																														array1 = 1;
																														StartCoroutine(MovePendle());
																													}
																													if ((randomAnswer62B == 3))
																													{
																														StartCoroutine(NoAnswer());
																													}
																												}
																												else
																												{
																													StartCoroutine(NoAnswer());
																												}
																											}
																											if ((currentGhost == 1f))
																											{
																												// Ghost 1 rolls 1 to 4. NO, YES and MAYBE set
																												// answered99k, and a 4 is silence.
																												int randomAnswer63B = UnityEngine.Random.Range(1, 5);
																												if ((!answered99k))
																												{
																													if ((randomAnswer63B == 1))
																													{
																														answered99k = true;
																														WhatToSay[0] = "NO";
																														array1 = 1;
																														StartCoroutine(MovePendle());
																													}
																													if ((randomAnswer63B == 2))
																													{
																														answered99k = true;
																														WhatToSay[0] = "YES";
																														array1 = 1;
																														StartCoroutine(MovePendle());
																													}
																													if ((randomAnswer63B == 3))
																													{
																														answered99k = true;
																														WhatToSay[0] = "M";
																														WhatToSay[1] = "A";
																														WhatToSay[2] = "Y";
																														WhatToSay[3] = "B";
																														WhatToSay[4] = "E";
																														array1 = 5;
																														StartCoroutine(MovePendle());
																													}
																													if ((randomAnswer63B == 4))
																													{
																														StartCoroutine(NoAnswer());
																													}
																												}
																												else
																												{
																													StartCoroutine(NoAnswer());
																												}
																											}
																											if ((currentGhost == 2f))
																											{
																												// Ghost 2 rolls 1 to 4. NO, NEVER and MAYBE set
																												// answered100k, and a 4 is silence.
																												int randomAnswer64B = UnityEngine.Random.Range(1, 5);
																												if ((!answered100k))
																												{
																													if ((randomAnswer64B == 1))
																													{
																														answered100k = true;
																														WhatToSay[0] = "NO";
																														array1 = 1;
																														StartCoroutine(MovePendle());
																													}
																													if ((randomAnswer64B == 2))
																													{
																														answered100k = true;
																														WhatToSay[0] = "N";
																														WhatToSay[1] = "E";
																														WhatToSay[2] = "V";
																														WhatToSay[3] = "E";
																														WhatToSay[4] = "R";
																														array1 = 5;
																														StartCoroutine(MovePendle());
																													}
																													if ((randomAnswer64B == 3))
																													{
																														answered100k = true;
																														WhatToSay[0] = "M";
																														WhatToSay[1] = "A";
																														WhatToSay[2] = "Y";
																														WhatToSay[3] = "B";
																														WhatToSay[4] = "E";
																														array1 = 5;
																														StartCoroutine(MovePendle());
																													}
																													if ((randomAnswer64B == 4))
																													{
																														StartCoroutine(NoAnswer());
																													}
																												}
																												else
																												{
																													StartCoroutine(NoAnswer());
																												}
																											}
																											if ((currentGhost == 3f))
																											{
																												// Ghost 3 rolls 1 to 3. NO or YES sets answered101k,
																												// and a 3 is silence.
																												int randomAnswer65B = UnityEngine.Random.Range(1, 4);
																												if ((!answered101k))
																												{
																													if ((randomAnswer65B == 1))
																													{
																														answered101k = true;
																														WhatToSay[0] = "NO";
																														array1 = 1;
																														StartCoroutine(MovePendle());
																													}
																													if ((randomAnswer65B == 2))
																													{
																														answered101k = true;
																														WhatToSay[0] = "YES";
																														array1 = 1;
																														StartCoroutine(MovePendle());
																													}
																													if ((randomAnswer65B == 3))
																													{
																														StartCoroutine(NoAnswer());
																													}
																												}
																												else
																												{
																													StartCoroutine(NoAnswer());
																												}
																											}
																											if ((currentGhost == 4f))
																											{
																												// Ghost 4 answers only NO on a 1, or stays silent on
																												// a 2.
																												int randomAnswer66B = UnityEngine.Random.Range(1, 3);
																												if ((!answered102k))
																												{
																													if ((randomAnswer66B == 1))
																													{
																														answered102k = true;
																														WhatToSay[0] = "NO";
																														array1 = 1;
																														StartCoroutine(MovePendle());
																													}
																													if ((randomAnswer66B == 2))
																													{
																														StartCoroutine(NoAnswer());
																													}
																												}
																												else
																												{
																													StartCoroutine(NoAnswer());
																												}
																											}
																										}
																										else
																										{
																											StartCoroutine(NoAnswer());
																										}
																									}
																									else
																									{
																										// A do-you-like question needs the DoYou tag and
																										// LIKE in questionStr.
																										if (((TAG.Contains("DoYou") && questionStr.Contains("LIKE"))))
																										{
																											yield return new UnityEngine.WaitForSeconds(randomWait);
																											anim.Play("disappearText");
																											canAsk = false;
																											standUpCanAsk = true;
																											wordnr = 0;
																											// At least 11 characters are needed, since the test
																											// is strictly greater than 10. Anything shorter gets
																											// NoAnswer after the wait.
																											if ((questionStr.Length > 10f))
																											{
																												if ((currentGhost == 0f))
																												{
																													// Ghost 0 rolls 1 to 3. NO or YES sets answered103k,
																													// and a 3 is silence.
																													int randomAnswer67B = UnityEngine.Random.Range(1, 4);
																													if ((!answered103k))
																													{
																														if ((randomAnswer67B == 1))
																														{
																															answered103k = true;
																															WhatToSay[0] = "NO";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer67B == 2))
																														{
																															answered103k = true;
																															WhatToSay[0] = "YES";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer67B == 3))
																														{
																															StartCoroutine(NoAnswer());
																														}
																													}
																													else
																													{
																														StartCoroutine(NoAnswer());
																													}
																												}
																												if ((currentGhost == 1f))
																												{
																													// Ghost 1 rolls 1 to 4. NO, YES and MAYBE set
																													// answered104k, and a 4 is silence.
																													int randomAnswer68B = UnityEngine.Random.Range(1, 5);
																													if ((!answered104k))
																													{
																														if ((randomAnswer68B == 1))
																														{
																															answered104k = true;
																															WhatToSay[0] = "NO";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer68B == 2))
																														{
																															answered104k = true;
																															WhatToSay[0] = "YES";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer68B == 3))
																														{
																															answered104k = true;
																															WhatToSay[0] = "M";
																															WhatToSay[1] = "A";
																															WhatToSay[2] = "Y";
																															WhatToSay[3] = "B";
																															WhatToSay[4] = "E";
																															array1 = 5;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer68B == 4))
																														{
																															StartCoroutine(NoAnswer());
																														}
																													}
																													else
																													{
																														StartCoroutine(NoAnswer());
																													}
																												}
																												if ((currentGhost == 2f))
																												{
																													// Ghost 2 rolls 1 to 4. NO, NEVER and MAYBE set
																													// answered105k, and a 4 is silence.
																													int randomAnswer69B = UnityEngine.Random.Range(1, 5);
																													if ((!answered105k))
																													{
																														if ((randomAnswer69B == 1))
																														{
																															answered105k = true;
																															WhatToSay[0] = "NO";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer69B == 2))
																														{
																															answered105k = true;
																															WhatToSay[0] = "N";
																															WhatToSay[1] = "E";
																															WhatToSay[2] = "V";
																															WhatToSay[3] = "E";
																															WhatToSay[4] = "R";
																															array1 = 5;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer69B == 3))
																														{
																															answered105k = true;
																															WhatToSay[0] = "M";
																															WhatToSay[1] = "A";
																															WhatToSay[2] = "Y";
																															WhatToSay[3] = "B";
																															WhatToSay[4] = "E";
																															array1 = 5;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer69B == 4))
																														{
																															StartCoroutine(NoAnswer());
																														}
																													}
																													else
																													{
																														StartCoroutine(NoAnswer());
																													}
																												}
																												if ((currentGhost == 3f))
																												{
																													// Ghost 3 rolls 1 to 3. NO or YES sets answered106k,
																													// and a 3 is silence.
																													int randomAnswer70B = UnityEngine.Random.Range(1, 4);
																													if ((!answered106k))
																													{
																														if ((randomAnswer70B == 1))
																														{
																															answered106k = true;
																															WhatToSay[0] = "NO";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer70B == 2))
																														{
																															answered106k = true;
																															WhatToSay[0] = "YES";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer70B == 3))
																														{
																															StartCoroutine(NoAnswer());
																														}
																													}
																													else
																													{
																														StartCoroutine(NoAnswer());
																													}
																												}
																												if ((currentGhost == 4f))
																												{
																													// Ghost 4 answers only NO on a 1, or stays silent on
																													// a 2.
																													int randomAnswer71B = UnityEngine.Random.Range(1, 3);
																													if ((!answered107k))
																													{
																														if ((randomAnswer71B == 1))
																														{
																															answered107k = true;
																															WhatToSay[0] = "NO";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer71B == 2))
																														{
																															StartCoroutine(NoAnswer());
																														}
																													}
																													else
																													{
																														StartCoroutine(NoAnswer());
																													}
																												}
																											}
																											else
																											{
																												StartCoroutine(NoAnswer());
																											}
																										}
																										else
																										{
																											// This test has no else. When it fails, control
																											// falls through to the DO test and then to the
																											// length catch-all below, which is why each of those
																											// ends with yield break when it answers.
																											if (((questionStr.Contains("DID") || questionStr.Contains("HAVE")) || questionStr.Contains("HAV")))
																											{
																												// U is tested on its own as a substring, so any U in
																												// questionStr, including the one inside YOU,
																												// satisfies this test. When it fails, questionStr
																												// has no U at all, so the DO test below fails too
																												// and control reaches the length test.
																												if (((questionStr.Contains("YOU") || questionStr.Contains("U"))))
																												{
																													yield return new UnityEngine.WaitForSeconds(randomWait);
																													anim.Play("disappearText");
																													canAsk = false;
																													standUpCanAsk = true;
																													wordnr = 0;
																													// At more than 7 characters the ghost blocks run. At
																													// 7 or fewer the reply is NoAnswer.
																													if ((questionStr.Length > 7f))
																													{
																														if ((currentGhost == 0f))
																														{
																															// Ghost 0 rolls 1 to 3. NO or YES sets answered108k,
																															// and a 3 is silence.
																															int randomAnswer72B = UnityEngine.Random.Range(1, 4);
																															if ((!answered108k))
																															{
																																if ((randomAnswer72B == 1))
																																{
																																	answered108k = true;
																																	WhatToSay[0] = "NO";
																																	array1 = 1;
																																	StartCoroutine(MovePendle());
																																}
																																if ((randomAnswer72B == 2))
																																{
																																	answered108k = true;
																																	WhatToSay[0] = "YES";
																																	array1 = 1;
																																	StartCoroutine(MovePendle());
																																}
																																if ((randomAnswer72B == 3))
																																{
																																	StartCoroutine(NoAnswer());
																																}
																															}
																															else
																															{
																																StartCoroutine(NoAnswer());
																															}
																														}
																														if ((currentGhost == 1f))
																														{
																															// Ghost 1 rolls 1 to 3. NO or YES sets answered109k,
																															// and a 3 is silence.
																															int randomAnswer73B = UnityEngine.Random.Range(1, 4);
																															if ((!answered109k))
																															{
																																if ((randomAnswer73B == 1))
																																{
																																	answered109k = true;
																																	WhatToSay[0] = "NO";
																																	array1 = 1;
																																	StartCoroutine(MovePendle());
																																}
																																if ((randomAnswer73B == 2))
																																{
																																	answered109k = true;
																																	WhatToSay[0] = "YES";
																																	array1 = 1;
																																	StartCoroutine(MovePendle());
																																}
																																if ((randomAnswer73B == 3))
																																{
																																	StartCoroutine(NoAnswer());
																																}
																															}
																															else
																															{
																																StartCoroutine(NoAnswer());
																															}
																														}
																														if ((currentGhost == 2f))
																														{
																															// Ghost 2 rolls 1 to 3. NO or NEVER sets
																															// answered110k, and a 3 is silence.
																															int randomAnswer74B = UnityEngine.Random.Range(1, 4);
																															if ((!answered110k))
																															{
																																if ((randomAnswer74B == 1))
																																{
																																	answered110k = true;
																																	WhatToSay[0] = "NO";
																																	array1 = 1;
																																	StartCoroutine(MovePendle());
																																}
																																if ((randomAnswer74B == 2))
																																{
																																	answered110k = true;
																																	WhatToSay[0] = "N";
																																	WhatToSay[1] = "E";
																																	WhatToSay[2] = "V";
																																	WhatToSay[3] = "E";
																																	WhatToSay[4] = "R";
																																	array1 = 5;
																																	StartCoroutine(MovePendle());
																																}
																																if ((randomAnswer74B == 3))
																																{
																																	StartCoroutine(NoAnswer());
																																}
																															}
																															else
																															{
																																StartCoroutine(NoAnswer());
																															}
																														}
																														if ((currentGhost == 3f))
																														{
																															// The roll goes into randomAnswer75B, the
																															// method-level variable, which starts at 0 on each
																															// call.
																															randomAnswer75B = UnityEngine.Random.Range(1, 4);
																															if ((!answered111k))
																															{
																																if ((randomAnswer75B == 1))
																																{
																																	answered111k = true;
																																	WhatToSay[0] = "NO";
																																	array1 = 1;
																																	StartCoroutine(MovePendle());
																																}
																																if ((randomAnswer75B == 2))
																																{
																																	answered111k = true;
																																	WhatToSay[0] = "YES";
																																	array1 = 1;
																																	StartCoroutine(MovePendle());
																																}
																																if ((randomAnswer75B == 3))
																																{
																																	StartCoroutine(NoAnswer());
																																}
																															}
																															else
																															{
																																StartCoroutine(NoAnswer());
																															}
																														}
																														if ((currentGhost == 4f))
																														{
																															// Ghost 4 answers only NO on a 1, or stays silent on
																															// a 2.
																															int randomAnswer76B = UnityEngine.Random.Range(1, 3);
																															if ((!answered112k))
																															{
																																if ((randomAnswer76B == 1))
																																{
																																	answered112k = true;
																																	WhatToSay[0] = "NO";
																																	array1 = 1;
																																	StartCoroutine(MovePendle());
																																}
																																if ((randomAnswer76B == 2))
																																{
																																	StartCoroutine(NoAnswer());
																																}
																															}
																															else
																															{
																																StartCoroutine(NoAnswer());
																															}
																														}
																													}
																													else
																													{
																														StartCoroutine(NoAnswer());
																													}
																													// This ends the coroutine after a did or have
																													// question is handled, so it cannot fall into the DO
																													// test and the catch-all, each of which would wait
																													// again and give a second reply.
																													yield break;
																												}
																											}
																											// A do-you question needs DO and either YOU or U as
																											// substrings of questionStr. Any questionStr
																											// containing DOES or DOING also contains DO.
																											if (((questionStr.Contains("DO") && ((questionStr.Contains("YOU") || questionStr.Contains("U"))))))
																											{
																												yield return new UnityEngine.WaitForSeconds(randomWait);
																												anim.Play("disappearText");
																												canAsk = false;
																												standUpCanAsk = true;
																												wordnr = 0;
																												// At 6 characters or fewer nothing is spelled and
																												// the ghost stays silent.
																												if ((questionStr.Length > 6f))
																												{
																													if ((currentGhost == 0f))
																													{
																														// Ghost 0 rolls 1 to 3. NO or YES sets answered113k,
																														// and a 3 is silence.
																														int randomAnswer77B = UnityEngine.Random.Range(1, 4);
																														if ((!answered113k))
																														{
																															if ((randomAnswer77B == 1))
																															{
																																answered113k = true;
																																WhatToSay[0] = "NO";
																																array1 = 1;
																																StartCoroutine(MovePendle());
																															}
																															if ((randomAnswer77B == 2))
																															{
																																answered113k = true;
																																WhatToSay[0] = "YES";
																																array1 = 1;
																																StartCoroutine(MovePendle());
																															}
																															if ((randomAnswer77B == 3))
																															{
																																StartCoroutine(NoAnswer());
																															}
																														}
																														else
																														{
																															StartCoroutine(NoAnswer());
																														}
																													}
																													if ((currentGhost == 1f))
																													{
																														// Ghost 1 rolls 1 to 3. NO or YES sets answered114k,
																														// and a 3 is silence.
																														int randomAnswer78B = UnityEngine.Random.Range(1, 4);
																														if ((!answered114k))
																														{
																															if ((randomAnswer78B == 1))
																															{
																																answered114k = true;
																																WhatToSay[0] = "NO";
																																array1 = 1;
																																StartCoroutine(MovePendle());
																															}
																															if ((randomAnswer78B == 2))
																															{
																																answered114k = true;
																																WhatToSay[0] = "YES";
																																array1 = 1;
																																StartCoroutine(MovePendle());
																															}
																															if ((randomAnswer78B == 3))
																															{
																																StartCoroutine(NoAnswer());
																															}
																														}
																														else
																														{
																															StartCoroutine(NoAnswer());
																														}
																													}
																													if ((currentGhost == 2f))
																													{
																														// Ghost 2 rolls 1 to 3. NO or NEVER sets
																														// answered115k, and a 3 is silence.
																														int randomAnswer79B = UnityEngine.Random.Range(1, 4);
																														if ((!answered115k))
																														{
																															if ((randomAnswer79B == 1))
																															{
																																answered115k = true;
																																WhatToSay[0] = "NO";
																																array1 = 1;
																																StartCoroutine(MovePendle());
																															}
																															if ((randomAnswer79B == 2))
																															{
																																answered115k = true;
																																WhatToSay[0] = "N";
																																WhatToSay[1] = "E";
																																WhatToSay[2] = "V";
																																WhatToSay[3] = "E";
																																WhatToSay[4] = "R";
																																array1 = 5;
																																StartCoroutine(MovePendle());
																															}
																															if ((randomAnswer79B == 3))
																															{
																																StartCoroutine(NoAnswer());
																															}
																														}
																														else
																														{
																															StartCoroutine(NoAnswer());
																														}
																													}
																													if ((currentGhost == 3f))
																													{
																														// Ghost 3 rolls 1 to 3. NO or YES sets answered116k,
																														// and a 3 is silence.
																														int randomAnswer80B = UnityEngine.Random.Range(1, 4);
																														if ((!answered116k))
																														{
																															if ((randomAnswer80B == 1))
																															{
																																answered116k = true;
																																WhatToSay[0] = "NO";
																																array1 = 1;
																																StartCoroutine(MovePendle());
																															}
																															if ((randomAnswer80B == 2))
																															{
																																answered116k = true;
																																WhatToSay[0] = "YES";
																																array1 = 1;
																																StartCoroutine(MovePendle());
																															}
																															if ((randomAnswer80B == 3))
																															{
																																StartCoroutine(NoAnswer());
																															}
																														}
																														else
																														{
																															StartCoroutine(NoAnswer());
																														}
																													}
																													if ((currentGhost == 4f))
																													{
																														// Unlike the other yes-or-no branches, ghost 4 here
																														// can also answer YES. It rolls 1 to 3, NO or YES
																														// sets answered117k, and a 3 is silence.
																														int randomAnswer81B = UnityEngine.Random.Range(1, 4);
																														if ((!answered117k))
																														{
																															if ((randomAnswer81B == 1))
																															{
																																answered117k = true;
																																WhatToSay[0] = "NO";
																																array1 = 1;
																																StartCoroutine(MovePendle());
																															}
																															if ((randomAnswer81B == 2))
																															{
																																answered117k = true;
																																WhatToSay[0] = "YES";
																																array1 = 1;
																																StartCoroutine(MovePendle());
																															}
																															if ((randomAnswer81B == 3))
																															{
																																StartCoroutine(NoAnswer());
																															}
																														}
																														else
																														{
																															StartCoroutine(NoAnswer());
																														}
																													}
																												}
																												else
																												{
																													StartCoroutine(NoAnswer());
																												}
																												// This keeps a handled do-you question from reaching
																												// the length catch-all below.
																												yield break;
																											}
																											// This is the catch-all for a questionStr that
																											// matched no earlier test. More than 4 characters
																											// gets a yes-or-no reply with its own set of
																											// answered flags, so this fallback also answers only
																											// once per ghost.
																											if ((questionStr.Length > 4f))
																											{
																												yield return new UnityEngine.WaitForSeconds(randomWait);
																												anim.Play("disappearText");
																												canAsk = false;
																												standUpCanAsk = true;
																												wordnr = 0;
																												if ((currentGhost == 0f))
																												{
																													// Ghost 0 rolls 1 to 3. NO or YES sets answered118k,
																													// and a 3 is silence.
																													int randomAnswer82B = UnityEngine.Random.Range(1, 4);
																													if ((!answered118k))
																													{
																														if ((randomAnswer82B == 1))
																														{
																															answered118k = true;
																															WhatToSay[0] = "NO";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer82B == 2))
																														{
																															answered118k = true;
																															WhatToSay[0] = "YES";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer82B == 3))
																														{
																															StartCoroutine(NoAnswer());
																														}
																													}
																													else
																													{
																														StartCoroutine(NoAnswer());
																													}
																												}
																												if ((currentGhost == 1f))
																												{
																													// Ghost 1 rolls 1 to 3. NO or YES sets answered119k,
																													// and a 3 is silence.
																													int randomAnswer83B = UnityEngine.Random.Range(1, 4);
																													if ((!answered119k))
																													{
																														if ((randomAnswer83B == 1))
																														{
																															answered119k = true;
																															WhatToSay[0] = "NO";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer83B == 2))
																														{
																															answered119k = true;
																															WhatToSay[0] = "YES";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer83B == 3))
																														{
																															StartCoroutine(NoAnswer());
																														}
																													}
																													else
																													{
																														StartCoroutine(NoAnswer());
																													}
																												}
																												if ((currentGhost == 2f))
																												{
																													// Ghost 2 rolls 1 to 3. NO or NEVER sets
																													// answered120k, and a 3 is silence.
																													int randomAnswer84B = UnityEngine.Random.Range(1, 4);
																													if ((!answered120k))
																													{
																														if ((randomAnswer84B == 1))
																														{
																															answered120k = true;
																															WhatToSay[0] = "NO";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer84B == 2))
																														{
																															answered120k = true;
																															WhatToSay[0] = "N";
																															WhatToSay[1] = "E";
																															WhatToSay[2] = "V";
																															WhatToSay[3] = "E";
																															WhatToSay[4] = "R";
																															array1 = 5;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer84B == 3))
																														{
																															StartCoroutine(NoAnswer());
																														}
																													}
																													else
																													{
																														StartCoroutine(NoAnswer());
																													}
																												}
																												if ((currentGhost == 3f))
																												{
																													// Ghost 3 rolls 1 to 3. NO or YES sets answered121k,
																													// and a 3 is silence.
																													int randomAnswer85B = UnityEngine.Random.Range(1, 4);
																													if ((!answered121k))
																													{
																														if ((randomAnswer85B == 1))
																														{
																															answered121k = true;
																															WhatToSay[0] = "NO";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer85B == 2))
																														{
																															answered121k = true;
																															WhatToSay[0] = "YES";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer85B == 3))
																														{
																															StartCoroutine(NoAnswer());
																														}
																													}
																													else
																													{
																														StartCoroutine(NoAnswer());
																													}
																												}
																												if ((currentGhost == 4f))
																												{
																													// Ghost 4 rolls 1 to 3. NO or YES sets answered122k,
																													// and a 3 is silence.
																													int randomAnswer86B = UnityEngine.Random.Range(1, 4);
																													if ((!answered122k))
																													{
																														if ((randomAnswer86B == 1))
																														{
																															answered122k = true;
																															WhatToSay[0] = "NO";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer86B == 2))
																														{
																															answered122k = true;
																															WhatToSay[0] = "YES";
																															array1 = 1;
																															StartCoroutine(MovePendle());
																														}
																														if ((randomAnswer86B == 3))
																														{
																															StartCoroutine(NoAnswer());
																														}
																													}
																													else
																													{
																														StartCoroutine(NoAnswer());
																													}
																												}
																											}
																											else
																											{
																												// A questionStr of 4 characters or fewer that
																												// matched nothing still goes through the full
																												// prelude, including clearing canAsk and setting
																												// standUpCanAsk, before NoAnswer starts. A
																												// 4-character string ends here, while a 5-character
																												// one would have reached the yes-or-no roll above.
																												yield return new UnityEngine.WaitForSeconds(randomWait);
																												anim.Play("disappearText");
																												canAsk = false;
																												standUpCanAsk = true;
																												wordnr = 0;
																												StartCoroutine(NoAnswer());
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
