/*
 * Lets a seated player type or pick a question for a spirit board and shows the board spelling out
 * an answer one symbol at a time. Update turns key releases into text in ouijaqa, with letternr
 * counting the characters. Return or AskQ starts AskQuestion, which strips the text, tags it by
 * keyword and then either starts AnswerQuestion or spells Z O Z O itself. MovePendle puts moveth
 * on the next symbol of WhatToSay, and Update slides Pendle there, awards points, writes the
 * symbol into Ouijatxt and starts the next step until wordnr reaches array1. Update also plays
 * score-based music and fires a jump scare after a random number of seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

public partial class Ouija : MonoBehaviour
{
    public virtual void GetName()
    {
    }

    /// <summary>
    /// Each call builds a fresh enumerator, so every step starts in its default state and waits
    /// 0.75 s before it reads WhatToSay[wordnr]; Update calls this again after each arrival.
    /// </summary>
    public virtual IEnumerator MovePendle()
    {
        return new Ouija.MovePendleGenerator(this).GetEnumerator();
    }

    public virtual void JumpScare()
    {
        // Only a player outside gets the scare: a copy of Scare at SpawnPoint, with its sound.
        if (!isInside)
        {
            clone = Instantiate(Scare, SpawnPoint.position, SpawnPoint.rotation);
            scareSound.Play();
        }
    }

    public virtual IEnumerator AskQuestion()
    {
        // askedNumber counts every question asked. From the 15th on, each ask calls GetAchievOuija
        // by name on the controll object's GetSteamAchiev1 component through the runtime
        // reflection helper.
        askedNumber++;
        if (askedNumber >= 15)
        {
            UnityRuntimeServices.Invoke(controll.GetComponent("GetSteamAchiev1"), "GetAchievOuija", new object[] {}, typeof(MonoBehaviour));
        }
        // Stops any planchette travel and keeps the raw text and its length, which Tab in Update
        // restores.
        pendleMove = false;
        PreviousQuestion = ouijaqa.text;
        PreviousNum = letternr;
        TAG = string.Empty;
        // The keyword tests run on a squeezed copy with spaces, apostrophes, question marks and
        // periods removed, so "WHO ARE YOU?" becomes "WHOAREYOU". Commas stay. string.Contains is
        // case-sensitive, so only upper-case text can match.
        questionStr = ouijaqa.text;
        questionStr = questionStr.Replace(" ", string.Empty);
        questionStr = questionStr.Replace("'", string.Empty);
        questionStr = questionStr.Replace("?", string.Empty);
        questionStr = questionStr.Replace(".", string.Empty);
        standUpCanAsk = false;
        // Each group below adds its tag word and a space, in this fixed order, and any number of
        // groups can match. Tracing "WHOAREYOU": WHO gives Identity, YOU gives It, AREYOU gives
        // AreYou, and WHO again gives Who, so TAG ends as "Identity It AreYou Who ".
        if (questionStr.Contains("WHO") || questionStr.Contains("WHU"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Identity ");
        }
        if (questionStr.Contains("YOU") || questionStr.Contains("THIS") || questionStr.Contains("ISHERE") || questionStr.Contains("ISTHERE") || questionStr.Contains("YOURNAME") || questionStr.Contains("YOUNAMED") || questionStr.Contains("URNAME"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "It ");
        }
        if (questionStr.Contains("HI") || questionStr.Contains("HELLO") || questionStr.Contains("WELCOME") || questionStr.Contains("HAI"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Greeting ");
        }
        if (questionStr.Contains("HOW") || questionStr.Contains("WHATWAY"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "How ");
        }
        if (questionStr.Contains("AREYOU") || questionStr.Contains("AREU") || questionStr.Contains("WEREYOU") || questionStr.Contains("WEREU"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "AreYou ");
        }
        // This is a plain substring test, so it also fires inside longer words. "ISANYONEHERE"
        // gets "Is Anyone Location ", with HERE supplying Location.
        if (questionStr.Contains("IS"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Is ");
        }
        if (questionStr.Contains("HURTME") || questionStr.Contains("ATTACKME") || questionStr.Contains("KILLME"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "DoSomethingBadToMe ");
        }
        if (questionStr.Contains("WILLYOU") || questionStr.Contains("WILLU"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "WillYou ");
        }
        if (questionStr.Contains("ANYONE") || questionStr.Contains("SOMEONE") || questionStr.Contains("ANYTHING") || questionStr.Contains("SOMETHING"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Anyone ");
        }
        if (questionStr.Contains("THERE") || questionStr.Contains("HERE") || questionStr.Contains("WITHME") || questionStr.Contains("WHERE"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Location ");
        }
        if (questionStr.Contains("DOYOU") || questionStr.Contains("DOU") || questionStr.Contains("DIDYOU") || questionStr.Contains("DIDU"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "DoYou ");
        }
        if (questionStr.Contains("EXIST"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Exist ");
        }
        // WEREYOU and WEREU already added AreYou above, so these questions carry both AreYou and
        // WereYou.
        if (questionStr.Contains("WEREYOU") || questionStr.Contains("WEREU"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "WereYou ");
        }
        if (questionStr.Contains("AMI"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "MeQuestion ");
        }
        if (questionStr.Contains("ALONE") || questionStr.Contains("LONELY"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Alone ");
        }
        if (questionStr.Contains("FUCK") || questionStr.Contains("DICK") || questionStr.Contains("ASSHOLE") || questionStr.Contains("CUNT") || questionStr.Contains("SHIT") || questionStr.Contains("BITCH") || questionStr.Contains("TWAT") || questionStr.Contains("NIGGA") || questionStr.Contains("NIGGER") || questionStr.Contains("PUSSY"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Swear ");
        }
        // Any one of the three substrings is enough, so a squeezed question with TO anywhere in it
        // gets AmIGoingTo.
        if (questionStr.Contains("AMI") || questionStr.Contains("GOING") || questionStr.Contains("TO"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "AmIGoingTo ");
        }
        if (questionStr.Contains("WHEN") || questionStr.Contains("TIME") || questionStr.Contains("YEAR"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Time ");
        }
        if (questionStr.Contains("DIE") || questionStr.Contains("DIED") || questionStr.Contains("DEATH") || questionStr.Contains("KILL") || questionStr.Contains("KILLED"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Death ");
        }
        if (questionStr.Contains("BYE") || questionStr.Contains("SEEYOU") || questionStr.Contains("SEEU"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Farewell ");
        }
        // YOUR contains OR, so "YOURNAME" gets both Or and Your, and It from the earlier group.
        if (questionStr.Contains("OR"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Or ");
        }
        if (questionStr.Contains("YOUR") || questionStr.Contains("UR"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Your ");
        }
        if (questionStr.Contains("HOWOLD") || questionStr.Contains("AGE"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Age ");
            // Replace removes every "It" in TAG but keeps the space after it, so "It Age " becomes
            // " Age ". Only the earlier It group adds that word.
            TAG = TAG.Replace("It", string.Empty);
        }
        if (questionStr.Contains("BAD") || questionStr.Contains("MALICIOUS") || questionStr.Contains("NOTNICE") || questionStr.Contains("NOTOKAY") || questionStr.Contains("DEMON") || questionStr.Contains("EVIL"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Bad ");
        }
        if (questionStr.Contains("GOOD") || questionStr.Contains("NICE") || questionStr.Contains("OKAY"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Good ");
        }
        if (questionStr.Contains("WHAT") || questionStr.Contains("WUT") || questionStr.Contains("WAT"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "What ");
        }
        // WHO has already added Identity, so any question with WHO carries both Identity and Who.
        if (questionStr.Contains("WHO"))
        {
            TAG = RuntimeServices.op_Addition(TAG, "Who ");
        }
        // Typing is shut off from here. canAsk stays false until something sets it true again, and
        // MovePendle's last step does that.
        anim.Play("TextAsk");
        letternr = 0;
        questionP.SetActive(false);
        canAsk = false;
        // The integer Range excludes its upper bound, giving 1 to 99. Only 86 to 99 pass, which is
        // 14 rolls out of 99. This method sets sayZozo but never clears it, so once set it stays
        // true here.
        int randomZozo = UnityEngine.Random.Range(1, 100);
        if (randomZozo > 85)
        {
            sayZozo = true;
        }
        if (!sayZozo)
        {
            StartCoroutine(AnswerQuestion());
        }
        else if (TAG.Contains("Farewell") || questionStr == "IGOTTAGO" || questionStr == "IHAVETOGO")
        {
            StartCoroutine(AnswerQuestion());
        }
        else if (currentGhost == 4)
        {
            if (timesSaid < timesSayIt)
            {
                // Makes the answer text fully opaque at once. MovePendle's closing step fades it
                // to 0 over 1 s, so it has to be restored before new symbols appear.
                Ouijatxt.CrossFadeAlpha(1f, 0f, true);
                timesSaid++;
                Boom.Play();
                // The wait is a whole number of seconds from 1 to 7. MoveSpeed, a float from 0.1
                // to 0.15, is the units per second that Update passes to MoveTowards for this
                // answer.
                randomWait = UnityEngine.Random.Range(1, 8);
                MoveSpeed = UnityEngine.Random.Range(0.1f, 0.15f);
                yield return new WaitForSeconds(randomWait);
                anim.Play("disappearText");
                canAsk = false;
                // standUpCanAsk is restored here, but canAsk stays false until MovePendle
                // finishes.
                standUpCanAsk = true;
                wordnr = 0;
                // Only the first four slots are written. With array1 = 4, MovePendle spells Z, O,
                // Z, O as wordnr runs from 0 to 3 and stops when wordnr reaches 4, whatever
                // WhatToSay[4] holds.
                WhatToSay[0] = "Z";
                WhatToSay[1] = "O";
                WhatToSay[2] = "Z";
                WhatToSay[3] = "O";
                array1 = 4;
                StartCoroutine(MovePendle());
            }
            else
            {
                StartCoroutine(AnswerQuestion());
            }
        }
        else
        {
            StartCoroutine(AnswerQuestion());
        }
    }

    /// <summary>
    /// LeftControl in Update calls this. The picker Canver toggles only while the player is seated
    /// and both standUpCanAsk and canAsk are true, so it cannot open during an answer.
    /// </summary>
    public virtual void OpenQ()
    {
        if (standUpCanAsk == true && canAsk == true && sit.isSitting == true)
        {
            if (!Canver.active)
            {
                Canver.SetActive(true);
            }
            else
            {
                Canver.SetActive(false);
            }
        }
    }

    public virtual void AskQ()
    {
        if (Canver.active)
        {
            ouijaqa.text = switchQues.ques;
            // letternr takes the prepared question's length, so Backspace, and Tab after the
            // answer, find it in step with the text. An empty prepared question is ignored and
            // the picker stays open.
            letternr = ouijaqa.text.Length;
            if (RuntimeServices.EqualityOperator(ouijaqa.text, string.Empty))
            {
                return;
            }
            Canver.SetActive(false);
            StartCoroutine(AskQuestion());
        }
    }

    public virtual void Update()
    {
        // When the game is paused, the whole frame is skipped, including typing, planchette travel
        // and the jump-scare timer.
        if (Time.timeScale <= 0)
        {
            return;
        }
        // AskQ runs before the typing block. When it starts AskQuestion, that coroutine runs up to
        // its first yield at once and clears canAsk and letternr, so the Return check further down
        // does not ask a second time in the same frame.
        if (Input.GetKeyDown(KeyCode.Return))
        {
            AskQ();
        }
        if (Input.GetKeyDown(KeyCode.LeftControl))
        {
            OpenQ();
        }
        // Each playOnce flag makes its sound start only once. A score of 2501 starts
        // darkDangerTone, and only a score above 5000 starts hardcore.
        if (SCORE > 2500 && !playOnce)
        {
            darkDangerTone.Play();
            playOnce = true;
        }
        // From the frame after hardcore starts, both tracks lose deltaTime / 3 of volume per
        // frame, so a track at volume 1 reaches 0 in about 3 seconds.
        if (SCORE > 5000)
        {
            if (!playOnce1)
            {
                hardcore.Play();
                playOnce1 = true;
            }
            else
            {
                if (investigatingFear.volume > 0)
                {
                    investigatingFear.volume = investigatingFear.volume - Time.deltaTime / 3;
                }
                if (darkDangerTone.volume > 0)
                {
                    darkDangerTone.volume = darkDangerTone.volume - Time.deltaTime / 3;
                }
            }
        }
        pointsTxt.text = RuntimeServices.op_Addition(string.Empty, SCORE);
        // While AnswerStill is false, each frame stops the planchette, empties both texts and sets
        // array1 and wordnr to 0. A MovePendle step that runs then finds wordnr not below array1
        // and goes straight to its closing fade.
        if (!AnswerStill)
        {
            pendleMove = false;
            Ouijatxt.text = string.Empty;
            ouijaqa.text = string.Empty;
            array1 = 0;
            wordnr = 0;
            if (RuntimeServices.EqualityOperator(Scrape.isPlaying, true))
            {
                Scrape.Stop();
            }
        }
        if (RuntimeServices.EqualityOperator(sit.isSitting, true))
        {
            if (RuntimeServices.EqualityOperator(canAsk, true))
            {
                if (RuntimeServices.EqualityOperator(control1, 0))
                {
                    standUpp.SetActive(true);
                }
                ouijaqa.enabled = true;
                // Tab brings back the last asked question only if there is one, and restores
                // letternr to its length so Backspace and the 75-character limit stay in step.
                if (Input.GetKeyUp(KeyCode.Tab) && PreviousQuestion != string.Empty)
                {
                    ouijaqa.text = PreviousQuestion;
                    letternr = PreviousNum;
                }
                // The last character is removed on release. The letternr > 0 guard counts on
                // letternr matching the text length, because Substring would throw on empty text.
                if (Input.GetKeyUp(KeyCode.Backspace) && letternr > 0)
                {
                    string origin = ouijaqa.text;
                    origin = origin.Substring(0, origin.Length - 1);
                    ouijaqa.text = origin;
                    letternr--;
                }
                // control1 decides which prompt shows. With 0, questionP is visible only while
                // something is typed; with any other value, XboxButtons is shown instead.
                if (RuntimeServices.EqualityOperator(control1, 0))
                {
                    if (RuntimeServices.EqualityOperator(sit.isSitting, true))
                    {
                        if (letternr > 0)
                        {
                            questionP.SetActive(true);
                        }
                        else
                        {
                            questionP.SetActive(false);
                        }
                    }
                    else if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(questionP, "activeSelf"), true))
                    {
                        questionP.SetActive(false);
                    }
                }
                else if (RuntimeServices.EqualityOperator(sit.isSitting, true))
                {
                    XboxButtons.SetActive(true);
                }
                // Typing stops once letternr reaches 75. Backspace and Tab sit outside this check
                // and still work at the limit.
                if (letternr < 75)
                {
                    // Letters are added on key release, so one press adds one letter however long
                    // the key is held. Each added character raises letternr by one.
                    if (Input.GetKeyUp(KeyCode.A))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "A");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "A");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.B))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "B");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "B");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.C))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "C");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "C");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.D))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "D");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "D");
                        }
                        letternr++;
                    }
                    // E types only while worknot is false. The check near the end of Update clears
                    // worknot after this block has read it.
                    if (!RuntimeServices.EqualityOperator(worknot, true) && Input.GetKeyUp(KeyCode.E))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "E");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "E");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.F))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "F");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "F");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.G))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "G");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "G");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.H))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "H");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "H");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.I))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "I");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "I");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.J))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "J");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "J");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.K))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "K");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "K");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.L))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "L");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "L");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.M))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "M");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "M");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.N))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "N");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "N");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.O))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "O");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "O");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.P))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "P");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "P");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.R))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "R");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "R");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.S))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "S");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "S");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.T))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "T");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "T");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.U))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "U");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "U");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.W))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "W");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "W");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.Y))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "Y");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "Y");
                        }
                        letternr++;
                    }
                    // Periods, commas and question marks are never doubled. lastChar is the text's
                    // final character, or empty for empty text, so the first one can start a
                    // question.
                    if (Input.GetKeyUp(KeyCode.Period))
                    {
                        string text = ouijaqa.text;
                        string lastChar = text.Length > 0 ? text.Substring(text.Length - 1) : string.Empty;
                        if (RuntimeServices.op_Inequality(lastChar, "."))
                        {
                            if (RuntimeServices.EqualityOperator(letternr, 0))
                            {
                                ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, ".");
                            }
                            else
                            {
                                ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, ".");
                            }
                            letternr++;
                        }
                    }
                    if (Input.GetKeyUp(KeyCode.Comma))
                    {
                        string text = ouijaqa.text;
                        string lastChar = text.Length > 0 ? text.Substring(text.Length - 1) : string.Empty;
                        if (RuntimeServices.op_Inequality(lastChar, ","))
                        {
                            if (RuntimeServices.EqualityOperator(letternr, 0))
                            {
                                ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, ",");
                            }
                            else
                            {
                                ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, ",");
                            }
                            letternr++;
                        }
                    }
                    // The question mark needs Left Shift held while the slash key is released, and
                    // it also is never doubled.
                    if (Input.GetKey(KeyCode.LeftShift) && Input.GetKeyUp(KeyCode.Slash))
                    {
                        string text = ouijaqa.text;
                        string lastChar = text.Length > 0 ? text.Substring(text.Length - 1) : string.Empty;
                        if (RuntimeServices.op_Inequality(lastChar, "?"))
                        {
                            if (RuntimeServices.EqualityOperator(letternr, 0))
                            {
                                ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "?");
                            }
                            else
                            {
                                ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "?");
                            }
                            letternr++;
                        }
                    }
                    if (Input.GetKeyUp(KeyCode.Z))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "Z");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "Z");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.V))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "V");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "V");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.X))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "X");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "X");
                        }
                        letternr++;
                    }
                    if (Input.GetKeyUp(KeyCode.Q))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "Q");
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "Q");
                        }
                        letternr++;
                    }
                    // A space or apostrophe is never doubled and never starts a question, because
                    // letternr must already be above 0.
                    if (Input.GetKeyUp(KeyCode.Space))
                    {
                        string text = ouijaqa.text;
                        string lastChar = text.Length > 0 ? text.Substring(text.Length - 1) : string.Empty;
                        if (RuntimeServices.op_Inequality(lastChar, " "))
                        {
                            if (!RuntimeServices.EqualityOperator(letternr, 0))
                            {
                                ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, " ");
                                letternr++;
                            }
                        }
                    }
                    if (Input.GetKeyUp(KeyCode.Quote))
                    {
                        string text = ouijaqa.text;
                        string lastChar = text.Length > 0 ? text.Substring(text.Length - 1) : string.Empty;
                        if (RuntimeServices.op_Inequality(lastChar, "'"))
                        {
                            if (!RuntimeServices.EqualityOperator(letternr, 0))
                            {
                                ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "'");
                                letternr++;
                            }
                        }
                    }
                    // Return asks only when the picker is closed and at least one character is
                    // typed. An empty question is never sent from here.
                    if (Input.GetKeyDown(KeyCode.Return) && !RuntimeServices.EqualityOperator(Canver.active, true) && letternr > 0)
                    {
                        StartCoroutine(AskQuestion());
                    }
                    // With nothing typed yet this key adds nothing, and letternr stays in step
                    // with the text so that Backspace keeps working.
                    if (Input.GetKey(KeyCode.LeftShift) && Input.GetKeyUp(KeyCode.Question))
                    {
                        if (RuntimeServices.EqualityOperator(letternr, 0))
                        {
                        }
                        else
                        {
                            ouijaqa.text = RuntimeServices.op_Addition(ouijaqa.text, "?");
                            letternr++;
                        }
                    }
                }
            }
            else
            {
                // The player is seated but an answer is running, so the prompts are hidden and
                // typing is off.
                questionP.SetActive(false);
                if (RuntimeServices.EqualityOperator(control1, 0))
                {
                    standUpp.SetActive(false);
                }
            }
        }
        else
        {
            // When the player stands, the input is disabled and wiped, but PreviousQuestion
            // survives for Tab later.
            standUpp.SetActive(false);
            ouijaqa.enabled = false;
            ouijaqa.text = string.Empty;
        }
        // This runs after the typing block, so the E release that clears worknot does not also
        // type an E.
        if (RuntimeServices.EqualityOperator(worknot, true) && Input.GetKeyUp(KeyCode.E))
        {
            worknot = false;
        }
        // MoveTowards lands exactly on the target when the remaining distance is within one step,
        // so the equality test does turn false and the arrival branch runs.
        if (RuntimeServices.EqualityOperator(pendleMove, true))
        {
            if (Pendle.transform.position != moveth.transform.position)
            {
                Pendle.transform.position = Vector3.MoveTowards(Pendle.transform.position, moveth.transform.position, Time.deltaTime * MoveSpeed);
            }
            else
            {
                Scrape.Stop();
                soundLowBoom.Play();
                // PlayerPrefs.GetInt returns 0 for a missing key, so with no upgrade saved each
                // item is worth 20. Tripod levels 0, 1 and 2 give 20, 30 and 40 points, and GoPro
                // levels 0 and 1 give 20 and 30.
                int cameraTripodUpgrade = PlayerPrefs.GetInt("CameraTripodUpgrade");
                int goProUpgrade = PlayerPrefs.GetInt("GoProUpgrade");
                int camTripodP = 0;
                int goProP = 0;
                if (cameraTripodUpgrade == 0)
                {
                    camTripodP = 20;
                }
                if (cameraTripodUpgrade == 1)
                {
                    camTripodP = 30;
                }
                if (cameraTripodUpgrade == 2)
                {
                    camTripodP = 40;
                }
                if (goProUpgrade == 0)
                {
                    goProP = 20;
                }
                if (goProUpgrade == 1)
                {
                    goProP = 30;
                }
                // Points per symbol depend on what is held. With both items the values add: tripod
                // level 2 and GoPro level 1 give 40 + 30 = 70. One item gives its own value, and
                // neither gives no points and no popup.
                if (RuntimeServices.EqualityOperator(hasTripod, true) && RuntimeServices.EqualityOperator(Inv.gopro1, true))
                {
                    camTripodP += goProP;
                    pointsAdd.GetComponent<Text>().text = RuntimeServices.op_Addition("+", camTripodP);
                    WhatTxt.text = "Answer";
                    pointsAdd.GetComponent<Animation>().Stop();
                    pointsAdd.GetComponent<Animation>().CrossFade("addpoints", 0.1f);
                    SCORE += camTripodP;
                }
                else if (RuntimeServices.EqualityOperator(hasTripod, true))
                {
                    pointsAdd.GetComponent<Text>().text = RuntimeServices.op_Addition("+", camTripodP);
                    WhatTxt.text = "Answer";
                    pointsAdd.GetComponent<Animation>().Stop();
                    pointsAdd.GetComponent<Animation>().CrossFade("addpoints", 0.1f);
                    SCORE += camTripodP;
                }
                else if (RuntimeServices.EqualityOperator(Inv.gopro1, true))
                {
                    pointsAdd.GetComponent<Text>().text = RuntimeServices.op_Addition("+", goProP);
                    WhatTxt.text = "Answer";
                    pointsAdd.GetComponent<Animation>().Stop();
                    pointsAdd.GetComponent<Animation>().CrossFade("addpoints", 0.1f);
                    SCORE += goProP;
                }
                // PointAppear takes camTripodP in every case. That is the sum when both items are
                // held, such as 70 above, and the tripod value alone otherwise, even with no
                // tripod.
                PointAppear += camTripodP;
                // addspace is set by MovePendle when it passes a " " entry, so the space is
                // written just before the next real symbol.
                if (RuntimeServices.EqualityOperator(addspace, true))
                {
                    Ouijatxt.text = RuntimeServices.op_Addition(Ouijatxt.text, " ");
                    addspace = false;
                }
                // MoveNext has already raised wordnr, so the symbol just reached is at wordnr - 1.
                // For the first Z of ZOZO, wordnr is 1 and index 0 is written.
                Ouijatxt.text = RuntimeServices.op_Addition(Ouijatxt.text, WhatToSay[wordnr - 1]);
                // pendleMove is cleared before the next step starts, so this arrival branch runs
                // once per symbol. The new step then waits 0.75 s before it reads the next entry.
                pendleMove = false;
                StartCoroutine(MovePendle());
            }
        }
        // timerr counts unpaused seconds. Once it passes RandomTime, the interval is redrawn as a
        // whole number from 20 to 219 and JumpScare runs. With RandomTime at 100, the scare comes
        // just after 100 s, and only if the player is outside.
        timerr += Time.deltaTime;
        if (timerr <= RandomTime)
        {
            return;
        }
        RandomTime = UnityEngine.Random.Range(20, 220);
        timerr = 0;
        JumpScare();
    }

    public virtual void Main()
    {
    }

    [Serializable]
    internal sealed partial class MovePendleGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// The Ouija instance whose fields the enumerator reads and writes, passed on to each new
        /// enumerator.
        /// </summary>
        internal Ouija owner;

        public MovePendleGenerator(Ouija owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Returns a new enumerator with fresh state for each enumeration, so a generator can be
        /// enumerated more than once and each run starts at the 0.75 s wait.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Ouija.MovePendleGenerator.MovePendleEnumerator(owner);
        }

        [Serializable]
        internal sealed partial class MovePendleEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Set to 0.75 s on the first call and reused for each wait before a skipped entry.
            /// </summary>
            internal float waitTime;

            internal int firstValue;

            internal int secondValue;

            internal int thirdValue;

            internal int fourthValue;

            internal int fifthValue;

            internal Ouija owner;

            /// <summary>
            /// The symbols on the board and, row for row, the local x and y of moveth on each.
            /// </summary>
            internal static readonly string[] symbols = new string[]
            {
                "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M",
                "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z",
                "1", "2", "3", "4", "5", "6", "7", "8", "9", "0", "YES", "NO", "GOODBYE"
            };

            /// <summary>
            /// Holds 39 rows, one per entry of symbols and in the same order, so the index from
            /// IndexOf picks the row. For example, "A" is row 0, at x 0.1299 and y -0.0333. The ten
            /// digits share y -0.1104.
            /// </summary>
            internal static readonly float[,] spots = new float[,]
            {
                { 0.1299f, -0.0333f }, { 0.1035f, -0.0181f }, { 0.0783f, -0.0068f }, { 0.0514f, 0.0033f },
                { 0.026f, 0.0071f }, { 0.0023f, 0.0129f }, { -0.0246f, 0.0134f }, { -0.0538f, 0.0122f },
                { -0.0766f, 0.0113f }, { -0.0976f, 0.0061f }, { -0.1245f, -0.0004f }, { -0.1518f, -0.0109f },
                { -0.1811f, -0.0246f },
                { 0.127f, -0.0875f }, { 0.1046f, -0.0713f }, { 0.0799f, -0.0572f }, { 0.0556f, -0.0457f },
                { 0.029f, -0.0373f }, { 0.003f, -0.0312f }, { -0.0225f, -0.0279f }, { -0.0477f, -0.0292f },
                { -0.0766f, -0.0323f }, { -0.1061f, -0.0402f }, { -0.1336f, -0.0537f }, { -0.1581f, -0.0656f },
                { -0.1812f, -0.0847f },
                { 0.0838f, -0.1104f }, { 0.0635f, -0.1104f }, { 0.0412f, -0.1104f }, { 0.0146f, -0.1104f },
                { -0.0091f, -0.1104f }, { -0.0385f, -0.1104f }, { -0.0624f, -0.1104f }, { -0.0863f, -0.1104f },
                { -0.1107f, -0.1104f }, { -0.1369f, -0.1104f },
                { 0.0426f, 0.0639f }, { -0.0921f, 0.0637f }, { -0.0382f, -0.1501f }
            };

            public MovePendleEnumerator(Ouija owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// One step of the planchette. It waits waitTime and only then reads WhatToSay[wordnr],
            /// since some answers fill WhatToSay right after starting MovePendle. It puts moveth on
            /// that symbol's spot, plays Scrape, raises wordnr and sets pendleMove; Update moves
            /// Pendle there, writes WhatToSay[wordnr - 1] and starts the next step. A " " has no
            /// spot: it sets addspace, so Update writes the space before the next symbol, and the
            /// step goes on to the next entry, as it does past anything else that has no spot.
            /// After the last entry (wordnr reaches array1) or at an empty padding entry the answer
            /// stays 2.5 s, fades out in 1 s, and the board is cleared and ready for the next
            /// question.
            /// </summary>
            public override bool MoveNext()
            {
                // _state says where to resume. A new enumerator starts in default, and states 2, 3
                // and 4 follow the waits yielded below. State 1 means finished.
                switch (_state)
                {
                    default:
                        waitTime = 0.75f;
                        // Yield stores the state to resume in and the value Unity waits on, and
                        // returns true.
                        return Yield(2, new WaitForSeconds(waitTime));
                    case 2:
                        // After the first wait, or after passing an entry with no spot, control
                        // falls through to read the current entry.
                        break;
                    case 3:
                        // The answer has stayed for 2.5 s. It now fades over 1 s while Unity waits
                        // the same second.
                        owner.Ouijatxt.CrossFadeAlpha(0f, 1f, true);
                        return Yield(4, new WaitForSeconds(1f));
                    case 4:
                        // Clears the question and answer, restores the idle text animation and
                        // gives canAsk back, so typing and the picker work again.
                        owner.ouijaqa.text = string.Empty;
                        owner.letternr = 0;
                        owner.Ouijatxt.text = string.Empty;
                        owner.addspace = false;
                        owner.anim.Play("TextNormal");
                        owner.canAsk = true;
                        YieldDefault(1);
                        return false;
                    case 1:
                        return false;
                }
                string symbol = string.Empty;
                // Both bounds are checked, so a wordnr at or past array1, or past the array's end,
                // reads as empty and ends the answer instead of throwing.
                if (owner.wordnr < owner.array1 && owner.wordnr < owner.WhatToSay.Length)
                {
                    symbol = owner.WhatToSay[owner.wordnr];
                }
                // An empty or null entry ends the answer even before array1. The scrape sound
                // stops and the answer stays 2.5 s before fading.
                if (string.IsNullOrEmpty(symbol))
                {
                    owner.Scrape.Stop();
                    return Yield(3, new WaitForSeconds(2.5f));
                }
                // IndexOf needs an exact, case-sensitive match, so "yes" in lower case has no spot
                // and is passed over like any other unknown entry.
                int spot = System.Array.IndexOf(symbols, symbol);
                if (spot < 0)
                {
                    if (symbol == " ")
                    {
                        owner.addspace = true;
                    }
                    owner.wordnr++;
                    // Passing over an entry still costs one waitTime, 0.75 s, before the next
                    // entry is read.
                    return Yield(2, new WaitForSeconds(waitTime));
                }
                owner.movesX = spots[spot, 0];
                owner.movesY = spots[spot, 1];
                // Only x and y come from the table; moveth keeps its current local z.
                owner.moveth.localPosition = new Vector3(owner.movesX, owner.movesY, owner.moveth.localPosition.z);
                owner.Scrape.Play();
                owner.wordnr++;
                owner.pendleMove = true;
                // The step finishes here. Update watches pendleMove, moves Pendle to moveth and
                // then starts a new MovePendle for the next symbol.
                YieldDefault(1);
                return false;
            }
        }
    }
}
