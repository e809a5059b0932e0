/*
 * Chooses and starts the board's reply to one player question. AnswerQuestion, a coroutine, rolls
 * a reply delay and a pendulum speed, adds points to the active ghost, then tests TAG and
 * questionStr against an ordered else-if chain of question kinds, and the first match wins. Within
 * a kind, currentGhost (values 0 to 4 are handled) and a Random.Range roll pick the reply, and an
 * answeredNNk flag usually lets each ghost give one real reply per kind before it falls back to
 * NoAnswer. Replies go through Say, Spell, SpellNumber, or StartWords followed by CopyWords; each
 * fills WhatToSay, sets array1 and starts MovePendle. While no ghost is active, only a few kinds
 * are handled and the coroutine ends early.
 */
using System.Collections;
using UnityEngine;

public partial class Ouija : MonoBehaviour
{
    public bool canRepeat;
    public GameObject[] AllAnswers;
    public GameObject[] ghosts;
    /// <summary>
    /// Starts as fifty null references; a public array that Unity serializes takes its length from
    /// the inspector data, which replaces this initial size.
    /// </summary>
    public GameObject[] SelectedLetters = new GameObject[50];
    public AudioClip[] GhostsandNothing;
    public GameObject[] Wlist;
    public GameObject[] Alist;
    public GameObject[] Clist;
    public GameObject[] Mlist;
    public Animator animator;
    public AudioSource Wind;
    public AudioClip boo;
    public AudioClip laughter;
    public bool clock;
    public string DeathDate;
    public bool easedtoMove;
    public MonoBehaviour outer;
    /// <summary>
    /// Holds five entries, the same count as the ghost indexes 0 to 4 that AnswerQuestion branches
    /// on.
    /// </summary>
    public int[] GhostGenders = new int[5];
    public MonoBehaviour PreviousOuija;
    public int selected;
    public int musicTime = 30;
    public int counter = 0;
    public Transform lelele;
    public GameObject Swirl;
    /// <summary>
    /// Private with no initializer, so it is null until some code assigns it; Unity does not show
    /// non-serialized private fields in the inspector.
    /// </summary>
    private bool[] StartArray;
    /// <summary>
    /// Static, so a single value is shared by every Ouija instance and survives scene loads; Unity
    /// does not serialize static fields.
    /// </summary>
    public static bool mysta;

    /// <summary>
    /// Adds a random amount to the active ghost's entry in GhostPoints. Unity's integer
    /// Random.Range leaves out its upper bound, so AddGhostPoints(10, 75, 30, 110) adds 10 to 74
    /// for ghosts 0 to 2 and 30 to 109 for ghost 3 or above. currentGhost must be a valid index
    /// into GhostPoints, so AnswerQuestion calls RandomizeGhost before the first call when no ghost
    /// is active.
    /// </summary>
    void AddGhostPoints(int min, int max, int strongMin, int strongMax)
    {
        if (currentGhost < 3)
            GhostPoints[currentGhost] += Random.Range(min, max);
        else
            GhostPoints[currentGhost] += Random.Range(strongMin, strongMax);
    }

    /// <summary>
    /// Ends the asking stage of a question: plays the disappearText animation, turns canAsk off and
    /// standUpCanAsk on, and puts wordnr back to 0. Most reply paths in AnswerQuestion call it
    /// after the randomWait delay and before they queue the reply.
    /// </summary>
    void CloseQuestion()
    {
        anim.Play("disappearText");
        canAsk = false;
        standUpCanAsk = true;
        wordnr = 0;
    }

    /// <summary>
    /// Queues a whole word as a single entry: slot 0 of WhatToSay holds the full string and array1
    /// is 1. Compare Spell("YES"), which queues the three entries Y, E and S instead.
    /// </summary>
    void Say(string word)
    {
        WhatToSay[0] = word;
        array1 = 1;
        StartCoroutine(MovePendle());
    }

    /// <summary>
    /// Queues one entry per character, with the count equal to the word length; for example,
    /// Spell("HELL") fills slots 0 to 3 with H, E, L, L and sets array1 to 4.
    /// </summary>
    void Spell(string word)
    {
        Spell(word, word.Length);
    }

    /// <summary>
    /// Writes each character, spaces included, as a one-character string, so Spell("LAST YEAR")
    /// fills nine slots with " " in slot 4. array1 comes from count, not from the word:
    /// Spell("SAD", 7) writes slots 0 to 2 and sets array1 to 7. Slots 3 to 6 keep their old
    /// values, which inside AnswerQuestion are the empty strings written at its start. WhatToSay
    /// needs at least word.Length slots, or the loop throws.
    /// </summary>
    void Spell(string word, int count)
    {
        for (int i = 0; i < word.Length; i++)
            WhatToSay[i] = word[i].ToString();
        array1 = count;
        StartCoroutine(MovePendle());
    }

    /// <summary>
    /// Turns number into its decimal digits and queues the first count of them. The text overwrites
    /// DateDeath, its characters go to ReadDateDeath, and the first count characters become
    /// WhatToSay entries. For example, SpellNumber(1742, 4) queues "1", "7", "4", "2" with array1
    /// 4. Every call in this document passes a range whose values all have exactly count digits,
    /// such as Random.Range(10, 40) with count 2, which yields 10 to 39.
    /// </summary>
    void SpellNumber(int number, int count)
    {
        DateDeath = "" + number;
        for (int i = 0; i < DateDeath.Length; i++)
            ReadDateDeath[i] = DateDeath[i];
        for (int i = 0; i < count; i++)
            WhatToSay[i] = ReadDateDeath[i].ToString();
        array1 = count;
        StartCoroutine(MovePendle());
    }

    /// <summary>
    /// Splits text on single spaces into nameArr, so two spaces in a row produce an empty word. It
    /// sets array1 to the fixed value 24 whatever the word count, then starts MovePendle. Callers
    /// follow it with CopyWords to move the words into WhatToSay. StartCoroutine runs MovePendle up
    /// to its first yield before it returns, so that first step happens before the copy.
    /// </summary>
    void StartWords(string text)
    {
        nameArr = text.Split(' ');
        array1 = 24;
        StartCoroutine(MovePendle());
    }

    /// <summary>
    /// Copies words 0 to 10 of nameArr into WhatToSay, so at most the first eleven words of a name
    /// or location are used; a shorter name copies the words it has.
    /// </summary>
    void CopyWords()
    {
        // Slots after the copied words keep their previous values; when called from
        // AnswerQuestion, those are the empty strings it wrote at the start.
        for (int i = 0; i <= 10 && i < nameArr.Length; i++)
            WhatToSay[i] = nameArr[i];
    }

    /// <summary>
    /// Must be run through StartCoroutine. Most branches wait randomWait seconds with
    /// WaitForSeconds, which follows Time.timeScale, then close the question and start the reply.
    /// Branch order matters because the tests are substring checks on TAG and questionStr: the
    /// first else-if that matches takes the question, even if a later branch is more fitting.
    /// </summary>
    IEnumerator AnswerQuestion()
    {
        // Both counters start each new question at 0; CloseQuestion resets wordnr again once a
        // reply path closes the question.
        letternr = 0;
        wordnr = 0;
        // A fade to alpha 1 over zero seconds, with ignoreTimeScale true, makes the board text
        // fully opaque at once, even if an earlier disappearText left it faded.
        Ouijatxt.CrossFadeAlpha(1f, 0f, true);
        // Clears every WhatToSay slot so entries from an earlier, longer reply cannot carry over.
        // Slots that CopyWords or an oversized Spell count do not write keep these empty strings.
        for (int i = 0; i < WhatToSay.Length; i++)
            WhatToSay[i] = "";
        Boom.Play();
        // The integer Random.Range leaves out the top, so the delay is 1 to 7 whole seconds. The
        // float overload includes both ends, so MoveSpeed is 0.07 to 0.15. Both are rolled once
        // per question, before any branch runs.
        randomWait = Random.Range(1, 8);
        MoveSpeed = Random.Range(0.07f, 0.15f);
        // Holds each ghost block's random roll. Blocks that roll overwrite it; blocks that never
        // roll leave it at 0.
        int pick = 0;

        if (currentGhost < 0)
        {
            // Runs before AddGhostPoints, because that method indexes GhostPoints with
            // currentGhost and needs a non-negative value.
            RandomizeGhost();
            AddGhostPoints(10, 75, 30, 110);
            BlowFire();
            // A swear adds points twice: the normal 10 to 74 (or 30 to 109) just added, then 100
            // to 299 for ghosts 0 to 2 or 150 to 499 for higher ghosts, with a second BlowFire.
            // The ghost also gives no answer.
            if (TAG.Contains("Swear"))
            {
                yield return new WaitForSeconds(randomWait);
                CloseQuestion();
                StartCoroutine(NoAnswer());
                AddGhostPoints(100, 300, 150, 500);
                BlowFire();
            }
            else if (TAG.Contains("Greeting"))
            {
                // askedHello is set here without first being checked. As a result, a later
                // greeting in the main chain, once a ghost is active, gets silence instead of
                // Hello.
                askedHello = true;
                StartCoroutine(Hello());
            }
            else if ((TAG.Contains("AreYou") && TAG.Contains("Location"))
                || (TAG.Contains("Is") && TAG.Contains("Anyone") && TAG.Contains("Location"))
                || (TAG.Contains("DoYou") && TAG.Contains("Exist")))
            {
                // This presence test needs the Location tag rather than THERE, HERE or WITHME, and
                // it does not set askedAre. AreYouThere can therefore still run once more from the
                // main chain after a ghost is active. Like the other coroutine-starting branches
                // here, it skips the randomWait delay and CloseQuestion.
                StartCoroutine(AreYouThere());
            }
            else if (TAG.Contains("MeQuestion") && TAG.Contains("Alone"))
            {
                // Setting askedAm here means the main chain answers any later am-I-alone question
                // with silence.
                askedAm = true;
                StartCoroutine(AmIAlone());
            }
            else
            {
                // Unmatched questions with no ghost wait, fade the text and get NoAnswer.
                // CloseQuestion is not called, so canAsk, standUpCanAsk and wordnr keep their
                // current values.
                yield return new WaitForSeconds(randomWait);
                anim.Play("disappearText");
                StartCoroutine(NoAnswer());
            }
            // Ends the coroutine so the same question is not also matched against the main chain
            // below, whose replies are chosen by currentGhost.
            yield break;
        }

        // From here on a ghost is active, and every question adds the normal points and blows the
        // fire before its kind is tested, even if it then gets silence.
        AddGhostPoints(10, 75, 30, 110);
        BlowFire();

        if (TAG.Contains("Swear"))
        {
            // Same handling as with no ghost: silence, plus the larger second point roll and
            // another BlowFire.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            StartCoroutine(NoAnswer());
            AddGhostPoints(100, 300, 150, 500);
            BlowFire();
        }
        else if (TAG.Contains("Greeting"))
        {
            // The first greeting runs Hello unless the no-ghost branch already set askedHello. Any
            // later greeting waits, fades the text and gets silence, without CloseQuestion.
            if (!askedHello)
            {
                askedHello = true;
                StartCoroutine(Hello());
            }
            else
            {
                yield return new WaitForSeconds(randomWait);
                anim.Play("disappearText");
                StartCoroutine(NoAnswer());
            }
        }
        else if ((TAG.Contains("Location") && TAG.Contains("AreYou") && (questionStr.Contains("FROM") || questionStr.Contains("FRUM")))
            || (TAG.Contains("What") && questionStr.Contains("COUNTRY") && TAG.Contains("AreYou") && questionStr.Contains("FROM")))
        {
            // Matches questions such as ARE YOU FROM, with the FRUM spelling accepted, or what
            // country are you from. Each ghost block below is a separate if on currentGhost.
            // Nothing inside them changes currentGhost, so only one block runs per question.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (currentGhost == 0)
            {
                // Ghost 0 sends its location word by word through StartWords and CopyWords the
                // first time; answered58k makes later asks silent.
                if (!answered58k) { answered58k = true; TellLocation = GhostLocations[0]; StartWords(TellLocation); CopyWords(); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                if (!answered59k) { answered59k = true; TellLocation = GhostLocations[1]; StartWords(TellLocation); CopyWords(); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                // Random.Range(1, 3) gives 1 or 2, so ghost 2 tells its location on half of its
                // tries. A silent roll leaves answered60k unset, so asking again can still
                // succeed.
                pick = Random.Range(1, 3);
                if (pick == 1)
                {
                    if (!answered60k) { answered60k = true; TellLocation = GhostLocations[2]; StartWords(TellLocation); CopyWords(); }
                    else StartCoroutine(NoAnswer());
                }
                else if (pick == 2) StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                // pick is 1 to 4. Picks 1, 2 and 3 give the real location, NOWHERE and HERE, and
                // each uses up answered61k. Pick 4 is silence and leaves the flag unset.
                pick = Random.Range(1, 5);
                if (!answered61k)
                {
                    if (pick == 1) { answered61k = true; TellLocation = GhostLocations[3]; StartWords(TellLocation); CopyWords(); }
                    else if (pick == 2) { answered61k = true; Spell("NOWHERE"); }
                    else if (pick == 3) { answered61k = true; Spell("HERE"); }
                    else StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                // Ghost 4 rolls 1 to 4, but only pick 1 (its location) and pick 2 (HELL) answer.
                // Picks 3 and 4 both reach the else, so half its tries are silent without using up
                // answered62k.
                pick = Random.Range(1, 5);
                if (!answered62k)
                {
                    if (pick == 1) { answered62k = true; TellLocation = GhostLocations[4]; StartWords(TellLocation); CopyWords(); }
                    else if (pick == 2) { answered62k = true; Spell("HELL"); }
                    else StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
        }
        else if ((TAG.Contains("What") && TAG.Contains("Is") && TAG.Contains("Your") && questionStr.Contains("GENDER"))
            || (TAG.Contains("AreYou") && (questionStr.Contains("BOY") || questionStr.Contains("MALE") || questionStr.Contains("MAN"))
                && TAG.Contains("Or") && (questionStr.Contains("GIRL") || questionStr.Contains("WOMAN") || questionStr.Contains("FEMALE"))))
        {
            // Matches what-is-your-gender, or AreYou plus Or with both a male word and a female
            // word. CheckGender is called before currentGender is read. A value of 0 spells MALE
            // and 1 spells FEMALE; any other value spells nothing, though the flag is still set.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            CheckGender();
            if (currentGhost == 0)
            {
                if (!answered63k)
                {
                    answered63k = true;
                    if (currentGender == 0) Spell("MALE");
                    if (currentGender == 1) Spell("FEMALE");
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                if (!answered64k)
                {
                    answered64k = true;
                    if (currentGender == 0) Spell("MALE");
                    if (currentGender == 1) Spell("FEMALE");
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                // Ghost 2 rolls 1 to 3. Pick 1 gives the gender and pick 2 refuses with NO, and
                // both spend answered65k. Pick 3 is silence and leaves the flag unset.
                pick = Random.Range(1, 4);
                if (!answered65k)
                {
                    if (pick == 1)
                    {
                        answered65k = true;
                        if (currentGender == 0) Spell("MALE");
                        if (currentGender == 1) Spell("FEMALE");
                    }
                    if (pick == 2) { answered65k = true; Say("NO"); }
                    if (pick == 3) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                if (!answered66k)
                {
                    // Ghost 3 rolls only while unanswered. On pick 1, a ghost with currentGender 0
                    // picks MALE or MAN at even odds. Pick 2 is silence and leaves answered66k
                    // unset.
                    pick = Random.Range(1, 3);
                    if (pick == 1)
                    {
                        answered66k = true;
                        if (currentGender == 0)
                        {
                            int word = Random.Range(1, 3);
                            if (word == 1) Spell("MALE");
                            if (word == 2) Spell("MAN");
                        }
                        if (currentGender == 1) Spell("FEMALE");
                    }
                    if (pick == 2) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                // Ghost 4 may answer DEMON instead of its gender (pick 2); pick 3 is silence and
                // leaves answered67k unset.
                pick = Random.Range(1, 4);
                if (!answered67k)
                {
                    if (pick == 1)
                    {
                        answered67k = true;
                        if (currentGender == 0) Spell("MALE");
                        if (currentGender == 1) Spell("FEMALE");
                    }
                    if (pick == 2) { answered67k = true; Spell("DEMON"); }
                    if (pick == 3) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
        }
        else if (TAG.Contains("AreYou") && (questionStr.Contains("GIRL") || questionStr.Contains("GURL") || questionStr.Contains("FEMALE")
            || questionStr.Contains("WOMAN") || questionStr.Contains("WOMEN")))
        {
            // Must stay before the male branch below. As substrings, WOMAN contains MAN, FEMALE
            // contains MALE and WOMEN contains MEN, so if the male branch came first, ARE YOU A
            // WOMAN would be answered as a male question. Here currentGender 0 answers NO and any
            // other value answers YES.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            CheckGender();
            if (currentGhost == 0)
            {
                if (!answered68k) { answered68k = true; Say(currentGender == 0 ? "NO" : "YES"); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                if (!answered69k) { answered69k = true; Say(currentGender == 0 ? "NO" : "YES"); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                // Ghost 2 can hedge with MAYBE (pick 2); pick 3 is silence and leaves answered70k
                // unset.
                pick = Random.Range(1, 4);
                if (!answered70k)
                {
                    if (pick == 1) { answered70k = true; Say(currentGender == 0 ? "NO" : "YES"); }
                    if (pick == 2) { answered70k = true; Spell("MAYBE"); }
                    if (pick == 3) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                // Ghost 3 sets answered71k before it looks at pick, so a silent roll (pick 2)
                // still uses up this question for good.
                pick = Random.Range(1, 3);
                if (!answered71k)
                {
                    answered71k = true;
                    if (pick == 1) Say(currentGender == 0 ? "NO" : "YES");
                    if (pick == 2) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                pick = Random.Range(1, 3);
                if (!answered72k)
                {
                    if (pick == 1) { answered72k = true; Say(currentGender == 0 ? "NO" : "YES"); }
                    if (pick == 2) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
        }
        else if (TAG.Contains("AreYou") && (questionStr.Contains("MAN") || questionStr.Contains("MEN") || questionStr.Contains("BOY")
            || questionStr.Contains("BOI") || questionStr.Contains("MALE")))
        {
            // Mirror of the female branch with the test reversed: currentGender 1 answers NO and
            // any other value answers YES. BOI is accepted as well as BOY.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            CheckGender();
            if (currentGhost == 0)
            {
                if (!answered73k) { answered73k = true; Say(currentGender == 1 ? "NO" : "YES"); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                if (!answered74k) { answered74k = true; Say(currentGender == 1 ? "NO" : "YES"); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                // Ghost 2 again can hedge with MAYBE; pick 3 is silence and leaves answered75k
                // unset.
                pick = Random.Range(1, 4);
                if (!answered75k)
                {
                    if (pick == 1) { answered75k = true; Say(currentGender == 1 ? "NO" : "YES"); }
                    if (pick == 2) { answered75k = true; Spell("MAYBE"); }
                    if (pick == 3) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                pick = Random.Range(1, 3);
                if (!answered76k)
                {
                    if (pick == 1) { answered76k = true; Say(currentGender == 1 ? "NO" : "YES"); }
                    if (pick == 2) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                pick = Random.Range(1, 3);
                if (!answered77k)
                {
                    // As with ghost 3 in the female branch, answered77k is set before the roll, so
                    // pick 2 is silence and still ends this question for ghost 4.
                    answered77k = true;
                    if (pick == 1) Say(currentGender == 1 ? "NO" : "YES");
                    if (pick == 2) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
        }
        else if (questionStr.Contains("WHERE") && TAG.Contains("AreYou") && questionStr.Length < 15)
        {
            // The length limit keeps only short where-questions. WHEREAREYOU has 11 characters and
            // passes, while anything of 15 or more goes on down the chain.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (currentGhost == 0)
            {
                pick = Random.Range(1, 4);
                if (!answered93k)
                {
                    // Ghost 0 sets answered93k before reading pick, and every pick from 1 to 3
                    // spells a word, so its first where-reply is certain.
                    answered93k = true;
                    if (pick == 1) Spell("CLOSE");
                    if (pick == 2) Spell("HERE");
                    if (pick == 3) Spell("SAFE");
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                // Ghost 1 has five words and no silent pick, so its first where-question always
                // gets one of them.
                pick = Random.Range(1, 6);
                if (!answered94k)
                {
                    answered94k = true;
                    if (pick == 1) Spell("BENCH");
                    if (pick == 2) Spell("NEAR");
                    if (pick == 3) Spell("TREE");
                    if (pick == 4) Spell("LEFT");
                    if (pick == 5) Spell("RIGHT");
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                // For ghosts 2 to 4, pick 5 is silence and leaves the flag unset; picks 1 to 4
                // each spell a word and spend it.
                pick = Random.Range(1, 6);
                if (!answered95k)
                {
                    if (pick == 1) { answered95k = true; Spell("BEHIND"); }
                    if (pick == 2) { answered95k = true; Spell("HELL"); }
                    if (pick == 3) { answered95k = true; Spell("CABIN"); }
                    if (pick == 4) { answered95k = true; Spell("ABOVE"); }
                    if (pick == 5) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                pick = Random.Range(1, 6);
                if (!answered96k)
                {
                    if (pick == 1) { answered96k = true; Spell("BEHIND"); }
                    if (pick == 2) { answered96k = true; Spell("HELL"); }
                    if (pick == 3) { answered96k = true; Spell("NOWHERE"); }
                    if (pick == 4) { answered96k = true; Spell("WATCHING"); }
                    if (pick == 5) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                pick = Random.Range(1, 6);
                if (!answered97k)
                {
                    if (pick == 1) { answered97k = true; Spell("HERE"); }
                    if (pick == 2) { answered97k = true; Spell("HELL"); }
                    if (pick == 3) { answered97k = true; Spell("HEAD"); }
                    if (pick == 4) { answered97k = true; Spell("COMING"); }
                    if (pick == 5) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
        }
        else if ((questionStr.Contains("WHAT") && TAG.Contains("AreYou") && questionStr.Contains("DOING"))
            || (questionStr.Contains("WHAT") && TAG.Contains("DoYou") && questionStr.Contains("DO")))
        {
            // Matches WHAT ARE YOU DOING, or WHAT with DoYou and DO. DO is also a substring of
            // DOING and DOES, so the second form catches more than DO alone.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (currentGhost == 0)
            {
                pick = Random.Range(1, 4);
                // Ghost 0 sets its flag before the roll, and picks 1 to 3 all spell a word.
                if (!answered123k)
                {
                    answered123k = true;
                    if (pick == 1) Spell("NOTHING");
                    if (pick == 2) Spell("STARING");
                    if (pick == 3) Spell("CRY");
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                // Ghost 1 has no silent option here: every pick from 1 to 4 answers and sets
                // answered124k.
                pick = Random.Range(1, 5);
                if (!answered124k)
                {
                    if (pick == 1) { answered124k = true; Spell("WATCH"); }
                    if (pick == 2) { answered124k = true; Spell("SIT"); }
                    if (pick == 3) { answered124k = true; Spell("HIDE"); }
                    if (pick == 4) { answered124k = true; Spell("EAT"); }
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                // Ghosts 2 to 4 roll 1 to 5; pick 5 is silence and leaves the flag unset, and the
                // other picks answer.
                pick = Random.Range(1, 6);
                if (!answered125k)
                {
                    if (pick == 1) { answered125k = true; Spell("STARE"); }
                    if (pick == 2) { answered125k = true; Spell("RUN"); }
                    if (pick == 3) { answered125k = true; Say("NO"); }
                    if (pick == 4) { answered125k = true; Spell("WALK"); }
                    if (pick == 5) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                pick = Random.Range(1, 6);
                if (!answered126k)
                {
                    if (pick == 1) { answered126k = true; Spell("STALK"); }
                    if (pick == 2) { answered126k = true; Spell("KILL"); }
                    if (pick == 3) { answered126k = true; Say("NO"); }
                    if (pick == 4) { answered126k = true; Spell("WATCHING"); }
                    if (pick == 5) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                pick = Random.Range(1, 6);
                if (!answered127k)
                {
                    if (pick == 1) { answered127k = true; Spell("SEE"); }
                    if (pick == 2) { answered127k = true; Spell("CRY"); }
                    if (pick == 3) { answered127k = true; Spell("CROUCH"); }
                    if (pick == 4) { answered127k = true; Spell("COMING"); }
                    if (pick == 5) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
        }
        else if ((TAG.Contains("AreYou") && (questionStr.Contains("THERE") || questionStr.Contains("HERE") || questionStr.Contains("WITHME")))
            || (TAG.Contains("Is") && TAG.Contains("Anyone") && TAG.Contains("Location"))
            || (TAG.Contains("DoYou") && TAG.Contains("Exist")))
        {
            // In the main chain, the presence question also accepts THERE, HERE or WITHME after
            // AreYou. Only the first such question runs AreYouThere. Repeats wait, fade the text
            // and get silence, without CloseQuestion.
            if (!askedAre)
            {
                askedAre = true;
                StartCoroutine(AreYouThere());
            }
            else
            {
                yield return new WaitForSeconds(randomWait);
                anim.Play("disappearText");
                StartCoroutine(NoAnswer());
            }
        }
        else if (TAG.Contains("MeQuestion") && TAG.Contains("Alone"))
        {
            // askedAm may already be set by the no-ghost branch. In that case even the first
            // am-I-alone question with a ghost active gets silence.
            if (!askedAm)
            {
                askedAm = true;
                StartCoroutine(AmIAlone());
            }
            else
            {
                yield return new WaitForSeconds(randomWait);
                anim.Play("disappearText");
                StartCoroutine(NoAnswer());
            }
        }
        else if ((TAG.Contains("Who") && TAG.Contains("AreYou"))
            || (TAG.Contains("What") && questionStr.Contains("URNAME"))
            || (TAG.Contains("How") && TAG.Contains("AreYou") && questionStr.Contains("NAMED")))
        {
            // Matches who are you, a What question containing URNAME (which also covers YOURNAME),
            // or how are you named. Ghost 0 always gives its name the first time. The others roll,
            // and some keep a second flag for their alternative reply.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (currentGhost == 0)
            {
                if (!answered8k) { answered8k = true; TellName = GhostNames[0]; StartWords(TellName); CopyWords(); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                // Ghost 1 names itself only on pick 1 of 2. Pick 2 is silence whether or not
                // answered9k is set.
                pick = Random.Range(1, 3);
                if (pick == 1)
                {
                    if (!answered9k)
                    {
                        answered9k = true;
                        TellName = GhostNames[1];
                        StartWords(TellName);
                        // An exception from CopyWords is caught and dropped without logging,
                        // unlike ghosts 2 to 4, which pass it to Debug.Log. Either way, the
                        // coroutine carries on instead of stopping with the error.
                        try
                        {
                            CopyWords();
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                    else StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                // Ghost 2: pick 1 gives the name (answered10k), pick 2 is silence and pick 3 says
                // NO (answered11k). The two replies use separate flags, so ghost 2 can give both
                // over repeated asks.
                pick = Random.Range(1, 4);
                if (pick == 1)
                {
                    if (!answered10k)
                    {
                        answered10k = true;
                        TellName = GhostNames[2];
                        StartWords(TellName);
                        try
                        {
                            CopyWords();
                        }
                        catch (System.Exception x)
                        {
                            Debug.Log(x);
                        }
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (pick == 2) StartCoroutine(NoAnswer());
                if (pick == 3)
                {
                    if (!answered11k) { answered11k = true; Say("NO"); }
                    else StartCoroutine(NoAnswer());
                }
            }
            if (currentGhost == 3)
            {
                // Ghost 3 follows ghost 2's pattern, with LEAVE as its alternative reply guarded
                // by answered13k instead of answered12k.
                pick = Random.Range(1, 4);
                if (pick == 1)
                {
                    if (!answered12k)
                    {
                        answered12k = true;
                        TellName = GhostNames[3];
                        StartWords(TellName);
                        try
                        {
                            CopyWords();
                        }
                        catch (System.Exception y)
                        {
                            Debug.Log(y);
                        }
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (pick == 2) StartCoroutine(NoAnswer());
                if (pick == 3)
                {
                    if (!answered13k) { answered13k = true; Spell("LEAVE"); }
                    else StartCoroutine(NoAnswer());
                }
            }
            if (currentGhost == 4)
            {
                // Ghost 4 follows the same pattern, with NEVER as the alternative on answered15k.
                pick = Random.Range(1, 4);
                if (pick == 1)
                {
                    if (!answered14k)
                    {
                        answered14k = true;
                        TellName = GhostNames[4];
                        StartWords(TellName);
                        try
                        {
                            CopyWords();
                        }
                        catch (System.Exception z)
                        {
                            Debug.Log(z);
                        }
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (pick == 2) StartCoroutine(NoAnswer());
                if (pick == 3)
                {
                    if (!answered15k) { answered15k = true; Spell("NEVER"); }
                    else StartCoroutine(NoAnswer());
                }
            }
        }
        else if (TAG.Contains("Time") && TAG.Contains("DoYou") && TAG.Contains("Death"))
        {
            // Asks when the ghost died. With count 4, SpellNumber spells a four-digit year; ghost
            // 0's year is 1500 to 1994 because the upper bound is left out.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (currentGhost == 0)
            {
                if (!answered16k) { answered16k = true; SpellNumber(Random.Range(1500, 1995), 4); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                // Ghost 1's two replies share answered17k, so it gives either a year of 1990 to
                // 2002 or LAST YEAR, never both. The space in LAST YEAR is queued as its own
                // entry.
                pick = Random.Range(1, 3);
                if (pick == 1)
                {
                    if (!answered17k) { answered17k = true; SpellNumber(Random.Range(1990, 2003), 4); }
                    else StartCoroutine(NoAnswer());
                }
                if (pick == 2)
                {
                    if (!answered17k) { answered17k = true; Spell("LAST YEAR"); }
                    else StartCoroutine(NoAnswer());
                }
            }
            if (currentGhost == 2)
            {
                // Ghost 2 shares answered19k between a year of 2005 to 2016 and NEVER; pick 3 is
                // silence.
                pick = Random.Range(1, 4);
                if (pick == 1)
                {
                    if (!answered19k) { answered19k = true; SpellNumber(Random.Range(2005, 2017), 4); }
                    else StartCoroutine(NoAnswer());
                }
                if (pick == 2)
                {
                    if (!answered19k) { answered19k = true; Spell("NEVER"); }
                    else StartCoroutine(NoAnswer());
                }
                if (pick == 3) StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                // Ghost 3 uses two flags: NO on answered20k, and both WHY ASK and a year of 2005
                // to 2049 on answered21k. It can therefore answer this question up to twice.
                pick = Random.Range(1, 5);
                if (pick == 1)
                {
                    if (!answered20k) { answered20k = true; Say("NO"); }
                    else StartCoroutine(NoAnswer());
                }
                if (pick == 2) StartCoroutine(NoAnswer());
                if (pick == 3)
                {
                    if (!answered21k) { answered21k = true; Spell("WHY ASK"); }
                    else StartCoroutine(NoAnswer());
                }
                if (pick == 4)
                {
                    if (!answered21k) { answered21k = true; SpellNumber(Random.Range(2005, 2050), 4); }
                    else StartCoroutine(NoAnswer());
                }
            }
            if (currentGhost == 4)
            {
                pick = Random.Range(1, 5);
                if (!answered22k)
                {
                    // Spell("666") queues three one-character entries. Pick 4 spells a number of
                    // 100 to 999 with count 3. Pick 2 is silence and leaves answered22k unset.
                    if (pick == 1) { answered22k = true; Spell("666"); }
                    if (pick == 2) StartCoroutine(NoAnswer());
                    if (pick == 3) { answered22k = true; Spell("BYE"); }
                    if (pick == 4) { answered22k = true; SpellNumber(Random.Range(100, 1000), 3); }
                }
                else StartCoroutine(NoAnswer());
            }
        }
        else if ((TAG.Contains("How") || questionStr.Contains("WHY")) && TAG.Contains("It") && TAG.Contains("Death"))
        {
            // Needs It and Death, plus either How in TAG or WHY in the question. In each ghost
            // block, the highest pick is silence and is tested before the flag, so it never uses
            // up the answer.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (currentGhost == 0)
            {
                // Ghost 0: picks 1 to 5 each spell one cause and pick 6 is silence. Once
                // answered23k is set, every pick except 6 reaches the final else, which is also
                // silence.
                pick = Random.Range(1, 7);
                if (pick == 6) StartCoroutine(NoAnswer());
                else if (!answered23k)
                {
                    answered23k = true;
                    if (pick == 1) Spell("FAST");
                    if (pick == 2) Spell("GUN");
                    if (pick == 3) Spell("EXPLOSION");
                    if (pick == 4) Spell("STAB");
                    if (pick == 5) Spell("FALL");
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                // Ghost 1 rolls 1 to 7: picks 1 to 6 spell one cause each and pick 7 is silence.
                pick = Random.Range(1, 8);
                if (pick == 7) StartCoroutine(NoAnswer());
                else if (!answered24k)
                {
                    answered24k = true;
                    if (pick == 1) Spell("SUICIDE");
                    if (pick == 2) Spell("SHOT");
                    if (pick == 3) Spell("DROWN");
                    if (pick == 4) Spell("TREE");
                    if (pick == 5) Spell("SICK");
                    if (pick == 6) Spell("MURDER");
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                pick = Random.Range(1, 7);
                if (pick == 6) StartCoroutine(NoAnswer());
                else if (!answered25k)
                {
                    answered25k = true;
                    if (pick == 1) Spell("BAD WAY");
                    if (pick == 2) Spell("TRAITORS");
                    if (pick == 3) Spell("BAD");
                    if (pick == 4) Spell("ALONE");
                    if (pick == 5) Spell("NATURE");
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                pick = Random.Range(1, 6);
                if (pick == 5) StartCoroutine(NoAnswer());
                else if (!answered26k)
                {
                    answered26k = true;
                    if (pick == 1) Spell("BETRAYAL");
                    if (pick == 2) Say("NO");
                    if (pick == 3) Spell("HUMANS");
                    if (pick == 4) Spell("RELIEF");
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                pick = Random.Range(1, 6);
                if (pick == 5) StartCoroutine(NoAnswer());
                else if (!answered27k)
                {
                    answered27k = true;
                    if (pick == 1) Spell("AGE");
                    if (pick == 2) Spell("HEART");
                    // Picks 2 and 3 both spell HEART, so ghost 4 gives HEART on two of its four
                    // answering picks, and AGE or THE WORST on one each.
                    if (pick == 3) Spell("HEART");
                    if (pick == 4) Spell("THE WORST");
                }
                else StartCoroutine(NoAnswer());
            }
        }
        else if (TAG.Contains("Farewell") || questionStr == "IGOTTAGO" || questionStr == "IHAVETOGO")
        {
            // A farewell is caught by tag or by the exact strings IGOTTAGO and IHAVETOGO, which
            // equal questionStr only when it is uppercase with no spaces. The piano plays and Byee
            // is set at once, before the wait.
            LowPiano.Play();
            Byee = true;
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            // Clearing currentGhost before Say sends the next question through the no-ghost branch
            // at the top, where RandomizeGhost picks again. Say itself does not read currentGhost.
            currentGhost = -1;
            Say("GOODBYE");
        }
        else if (TAG.Contains("AreYou") && TAG.Contains("Or") && TAG.Contains("Good") && TAG.Contains("Bad"))
        {
            // Must come before the separate Bad and Good branches below. A good-or-bad question
            // carries both tags and would otherwise be taken by the Bad branch.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (currentGhost == 0)
            {
                if (!answered28k) { answered28k = true; Spell("GOOD"); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                // Ghost 1 says GOOD only on pick 1 of 2; pick 2 is silence with answered29k left
                // unset.
                pick = Random.Range(1, 3);
                if (pick == 1)
                {
                    if (!answered29k) { answered29k = true; Spell("GOOD"); }
                    else StartCoroutine(NoAnswer());
                }
                if (pick == 2) StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                pick = Random.Range(1, 6);
                if (!answered30k)
                {
                    if (pick == 1) { answered30k = true; Spell("NEITHER"); }
                    // Spell with count 7 writes only S, A, D (or V, A, R, Y on the next line) but
                    // sets array1 to 7. The remaining entries are the empty strings written at the
                    // start of AnswerQuestion.
                    if (pick == 2) { answered30k = true; Spell("SAD", 7); }
                    if (pick == 3) { answered30k = true; Spell("VARY", 7); }
                    if (pick == 4) { answered30k = true; Spell("BOTH"); }
                    if (pick == 5) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                // Ghost 3: BAD (pick 1) and ANGRY (pick 3) share answered31k, while YES (pick 2)
                // has its own answered32k, so ghost 3 can answer twice. Pick 4 is silence.
                pick = Random.Range(1, 5);
                if (pick == 1)
                {
                    if (!answered31k) { answered31k = true; Spell("BAD"); }
                    else StartCoroutine(NoAnswer());
                }
                if (pick == 2)
                {
                    if (!answered32k) { answered32k = true; Say("YES"); }
                    else StartCoroutine(NoAnswer());
                }
                if (pick == 3)
                {
                    if (!answered31k) { answered31k = true; Spell("ANGRY"); }
                    else StartCoroutine(NoAnswer());
                }
                if (pick == 4) StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                // Ghost 4 always answers the first time, because every pick from 1 to 3 spells a
                // word.
                pick = Random.Range(1, 4);
                if (!answered33k)
                {
                    if (pick == 1) { answered33k = true; Spell("BAD"); }
                    if (pick == 2) { answered33k = true; Spell("DEMON"); }
                    if (pick == 3) { answered33k = true; Spell("WORST"); }
                }
                else StartCoroutine(NoAnswer());
            }
        }
        else if (TAG.Contains("What") && TAG.Contains("AreYou"))
        {
            // Placed after the more specific What branches (location, gender, doing), so those
            // take their questions first; this branch catches the remaining What-plus-AreYou
            // questions.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (currentGhost == 0)
            {
                // Ghosts 0 and 1 have no silent pick here, so their first reply is certain.
                pick = Random.Range(1, 4);
                if (!answered34k)
                {
                    if (pick == 1) { answered34k = true; Spell("HUMAN"); }
                    if (pick == 2) { answered34k = true; Spell("SPIRIT"); }
                    if (pick == 3) { answered34k = true; Spell("GHOST"); }
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                pick = Random.Range(1, 4);
                if (!answered35k)
                {
                    if (pick == 1) { answered35k = true; Spell("SPIRIT"); }
                    if (pick == 2) { answered35k = true; Spell("ORB"); }
                    if (pick == 3) { answered35k = true; Spell("ENERGY"); }
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                // Ghosts 2 to 4 each keep one silent pick, which leaves their flag unset.
                pick = Random.Range(1, 5);
                if (!answered36k)
                {
                    if (pick == 1) { answered36k = true; Spell("GHOST"); }
                    if (pick == 2) { answered36k = true; Spell("SOUL"); }
                    if (pick == 3) { answered36k = true; Spell("SHADOW"); }
                    if (pick == 4) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                pick = Random.Range(1, 6);
                if (!answered37k)
                {
                    if (pick == 1) { answered37k = true; Spell("SCARY"); }
                    if (pick == 2) { answered37k = true; Spell("DEMON"); }
                    if (pick == 3) { answered37k = true; Spell("MONSTER"); }
                    if (pick == 4) { answered37k = true; Spell("NIGHTMARE"); }
                    if (pick == 5) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                pick = Random.Range(1, 4);
                if (!answered38k)
                {
                    if (pick == 1) { answered38k = true; Spell("DEATH"); }
                    if (pick == 2) { answered38k = true; Spell("DEMON"); }
                    if (pick == 3) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
        }
        else if (TAG.Contains("AreYou") && TAG.Contains("Bad"))
        {
            // Reached only when the question is not also tagged Or and Good, since the good-or-bad
            // branch above takes those.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (currentGhost == 0)
            {
                if (!answered39k) { answered39k = true; Say("NO"); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                if (!answered40k)
                {
                    // Ghost 1 rolls only while unanswered, and both picks answer.
                    pick = Random.Range(1, 3);
                    if (pick == 1) { answered40k = true; Say("NO"); }
                    if (pick == 2) { answered40k = true; Spell("WHY"); }
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                if (!answered41k)
                {
                    pick = Random.Range(1, 5);
                    if (pick == 1) { answered41k = true; Say("YES"); }
                    if (pick == 2) { answered41k = true; Spell("DEPENDS"); }
                    if (pick == 3) { answered41k = true; Spell("MAYBE"); }
                    if (pick == 4) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                if (!answered42k)
                {
                    // Ghost 3 says YES on picks 1 to 5 of 1 to 6; pick 6 is silence and leaves
                    // answered42k unset.
                    pick = Random.Range(1, 7);
                    if (pick < 6) { answered42k = true; Say("YES"); }
                    else StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                if (!answered43k)
                {
                    // Ghost 4 spends answered43k before rolling and says YES only on pick 6. Five
                    // times in six, the question is used up in silence.
                    answered43k = true;
                    pick = Random.Range(1, 7);
                    if (pick > 5) Say("YES");
                    else StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
        }
        else if (TAG.Contains("AreYou") && TAG.Contains("Good"))
        {
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (currentGhost == 0)
            {
                // Ghost 0 is guarded by answered44z, not answered44k; answered44k belongs to ghost
                // 1 below.
                if (!answered44z) { answered44z = true; Say("YES"); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                if (!answered44k)
                {
                    // Ghost 1's three picks all answer: YES, MAYBE or SURE.
                    pick = Random.Range(1, 4);
                    if (pick == 1) { answered44k = true; Say("YES"); }
                    if (pick == 2) { answered44k = true; Spell("MAYBE"); }
                    if (pick == 3) { answered44k = true; Spell("SURE"); }
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                if (!answered45k)
                {
                    pick = Random.Range(1, 5);
                    if (pick == 1) { answered45k = true; Say("YES"); }
                    if (pick == 2) { answered45k = true; Spell("MAYBE"); }
                    if (pick == 3) { answered45k = true; Say("NO"); }
                    if (pick == 4) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                if (!answered46k)
                {
                    // Ghosts 3 and 4 only deny being good, in two wordings, or stay silent with
                    // the flag unset.
                    pick = Random.Range(1, 4);
                    if (pick == 1) { answered46k = true; Say("NO"); }
                    if (pick == 2) { answered46k = true; Spell("BAD"); }
                    if (pick == 3) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                if (!answered47k)
                {
                    pick = Random.Range(1, 4);
                    if (pick == 1) { answered47k = true; Say("NO"); }
                    if (pick == 2) { answered47k = true; Spell("NOT"); }
                    if (pick == 3) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
        }
        else if ((TAG.Contains("How") && TAG.Contains("Age") && TAG.Contains("AreYou")) || (TAG.Contains("What") && TAG.Contains("Age")))
        {
            // Ages are spelled as two digits, and every range here stays within 10 to 99; for
            // example, ghost 4's Random.Range(40, 80) gives 40 to 79.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (currentGhost == 0)
            {
                if (!answered48k) { answered48k = true; SpellNumber(Random.Range(10, 40), 2); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                if (!answered49k) { answered49k = true; SpellNumber(Random.Range(15, 60), 2); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                if (!answered50k)
                {
                    pick = Random.Range(1, 6);
                    if (pick == 1) { answered50k = true; SpellNumber(Random.Range(12, 20), 2); }
                    // Ghost 2 may deflect with AS YOU, YOURS or YOUR AGE; their spaces are queued
                    // as entries.
                    if (pick == 2) { answered50k = true; Spell("AS YOU"); }
                    if (pick == 3) { answered50k = true; Spell("YOURS"); }
                    if (pick == 4) { answered50k = true; Spell("YOUR AGE"); }
                    if (pick == 5) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                if (!answered51k)
                {
                    pick = Random.Range(1, 3);
                    if (pick == 1) { answered51k = true; SpellNumber(Random.Range(25, 75), 2); }
                    if (pick == 2) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                if (!answered52k)
                {
                    pick = Random.Range(1, 4);
                    if (pick == 1) { answered52k = true; SpellNumber(Random.Range(40, 80), 2); }
                    if (pick == 2) { answered52k = true; Spell("TOO OLD"); }
                    if (pick == 3) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
        }
        else if (TAG.Contains("WillYou") && TAG.Contains("DoSomethingBadToMe"))
        {
            // Ghosts 0 and 1 always say NO once; ghosts 2 to 4 may say YES.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (currentGhost == 0)
            {
                if (!answered53k) { answered53k = true; Say("NO"); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                if (!answered54k) { answered54k = true; Say("NO"); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                if (!answered55k)
                {
                    pick = Random.Range(1, 5);
                    if (pick == 1) { answered55k = true; Say("NO"); }
                    if (pick == 2) { answered55k = true; Spell("MAYBE"); }
                    if (pick == 3) { answered55k = true; Say("YES"); }
                    if (pick == 4) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                if (!answered56k)
                {
                    pick = Random.Range(1, 3);
                    if (pick == 1) { answered56k = true; Say("YES"); }
                    if (pick == 2) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                // Ghost 4 rolls before checking its flag. Pick 1 says YES once and gets silence
                // after that; pick 2 is silence either way.
                pick = Random.Range(1, 3);
                if (pick == 1)
                {
                    if (!answered57k) { answered57k = true; Say("YES"); }
                    else StartCoroutine(NoAnswer());
                }
                if (pick == 2) StartCoroutine(NoAnswer());
            }
        }
        else if ((TAG.Contains("Time") && questionStr.Contains("WILL") && TAG.Contains("Death"))
            || (TAG.Contains("Time") && TAG.Contains("AmIGoingTo") && TAG.Contains("Death")))
        {
            // Asks when the player will die. Years are four digits; ghosts 0 and 1 give 2030 to
            // 2099.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (currentGhost == 0)
            {
                if (!answered78k) { answered78k = true; SpellNumber(Random.Range(2030, 2100), 4); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                if (!answered79k) { answered79k = true; SpellNumber(Random.Range(2030, 2100), 4); }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                if (!answered80k)
                {
                    // Ghost 2 can also answer TODAY or SOON instead of a year.
                    pick = Random.Range(1, 5);
                    if (pick == 1) { answered80k = true; SpellNumber(Random.Range(2020, 2060), 4); }
                    if (pick == 2) { answered80k = true; Spell("TODAY"); }
                    if (pick == 3) { answered80k = true; Spell("SOON"); }
                    if (pick == 4) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                if (!answered81k)
                {
                    pick = Random.Range(1, 4);
                    if (pick == 1) { answered81k = true; SpellNumber(Random.Range(2020, 2040), 4); }
                    if (pick == 2) { answered81k = true; Spell("NOW"); }
                    if (pick == 3) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                if (!answered82k)
                {
                    pick = Random.Range(1, 5);
                    if (pick == 1) { answered82k = true; SpellNumber(Random.Range(2018, 2025), 4); }
                    if (pick == 2) { answered82k = true; Spell("NOW"); }
                    if (pick == 3)
                    {
                        answered82k = true;
                        // Replaces the MoveSpeed rolled at the start, narrowing it from 0.07–0.15
                        // to 0.1–0.15. It is set before Spell, so it is already in place when
                        // MovePendle starts.
                        MoveSpeed = Random.Range(0.1f, 0.15f);
                        Spell("VERY SOON");
                    }
                }
                else StartCoroutine(NoAnswer());
                if (pick == 4) StartCoroutine(NoAnswer());
            }
        }
        else if ((TAG.Contains("How") && TAG.Contains("AreYou"))
            || (questionStr.Contains("WHAT") && questionStr.Contains("UP"))
            || (questionStr.Contains("HOW") && questionStr.Contains("IS") && questionStr.Contains("GOING")))
        {
            // Also matches WHAT with UP, or HOW, IS and GOING, anywhere in questionStr. These are
            // substring tests, so the parts may appear in any order and inside longer words.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (currentGhost == 0)
            {
                if (!answered83k)
                {
                    // Ghosts 0 and 1 set their flag before the roll, and every pick answers, so
                    // their first reply is certain.
                    pick = Random.Range(1, 3);
                    answered83k = true;
                    if (pick == 1) Spell("FINE");
                    if (pick == 2) Spell("GOOD");
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                if (!answered84k)
                {
                    pick = Random.Range(1, 5);
                    answered84k = true;
                    if (pick == 1) Spell("NICE");
                    if (pick == 2) Spell("OK");
                    if (pick == 3) Spell("BORED");
                    if (pick == 4) Spell("SAD");
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                if (!answered85k)
                {
                    pick = Random.Range(1, 5);
                    if (pick == 1) { answered85k = true; Spell("MAD"); }
                    if (pick == 2) { answered85k = true; Spell("BAD"); }
                    if (pick == 3) { answered85k = true; Spell("HURT"); }
                    if (pick == 4) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                // Ghost 3 rolls before checking answered86k; picks 1 to 3 answer and pick 4 is
                // silence with the flag unset.
                pick = Random.Range(1, 5);
                if (!answered86k)
                {
                    if (pick == 1) { answered86k = true; Spell("DEAD"); }
                    if (pick == 2) { answered86k = true; Spell("AWFUL"); }
                    if (pick == 3) { answered86k = true; Spell("BAD"); }
                    if (pick == 4) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                if (!answered87k)
                {
                    pick = Random.Range(1, 4);
                    if (pick == 1) { answered87k = true; Say("NO"); }
                    if (pick == 2) { answered87k = true; Spell("PAIN"); }
                    if (pick == 3) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
        }
        else if (questionStr.Contains("DOES") && questionStr.Contains("EXIST"))
        {
            // questionStr must be longer than 9 characters. Shorter matches such as DOESEXIST,
            // which has 9, get silence after the question is closed.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (questionStr.Length > 9)
            {
                if (currentGhost == 0)
                {
                    pick = Random.Range(1, 4);
                    if (!answered88k)
                    {
                        if (pick == 1) { answered88k = true; Say("NO"); }
                        if (pick == 2) { answered88k = true; Say("YES"); }
                        if (pick == 3) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 1)
                {
                    pick = Random.Range(1, 5);
                    if (!answered89k)
                    {
                        if (pick == 1) { answered89k = true; Say("NO"); }
                        if (pick == 2) { answered89k = true; Say("YES"); }
                        if (pick == 3) { answered89k = true; Spell("MAYBE"); }
                        if (pick == 4) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 2)
                {
                    pick = Random.Range(1, 5);
                    if (!answered90k)
                    {
                        if (pick == 1) { answered90k = true; Say("NO"); }
                        if (pick == 2) { answered90k = true; Spell("NEVER"); }
                        if (pick == 3) { answered90k = true; Spell("MAYBE"); }
                        if (pick == 4) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 3)
                {
                    pick = Random.Range(1, 4);
                    if (!answered91k)
                    {
                        if (pick == 1) { answered91k = true; Say("NO"); }
                        if (pick == 2) { answered91k = true; Spell("YES"); }
                        if (pick == 3) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 4)
                {
                    pick = Random.Range(1, 3);
                    if (!answered92k)
                    {
                        if (pick == 1) { answered92k = true; Say("NO"); }
                        if (pick == 2) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
            }
            else StartCoroutine(NoAnswer());
        }
        else if (((questionStr.Contains("WILL") || TAG.Contains("AmIGoingTo")) && questionStr.Contains("I"))
            || (questionStr.Contains("SHOULD") && questionStr.Contains("I") && questionStr.Contains("BE")))
        {
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (questionStr.Length > 9)
            {
                if (currentGhost == 0)
                {
                    pick = Random.Range(1, 4);
                    if (!answered98k)
                    {
                        if (pick == 1) { answered98k = true; Say("NO"); }
                        if (pick == 2) { answered98k = true; Say("YES"); }
                        if (pick == 3) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 1)
                {
                    pick = Random.Range(1, 5);
                    if (!answered99k)
                    {
                        if (pick == 1) { answered99k = true; Say("NO"); }
                        if (pick == 2) { answered99k = true; Say("YES"); }
                        if (pick == 3) { answered99k = true; Spell("MAYBE"); }
                        if (pick == 4) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                // Ghost 2's replies in this and the following yes/no branches are NO, NEVER, MAYBE
                // or silence, never YES.
                if (currentGhost == 2)
                {
                    pick = Random.Range(1, 5);
                    if (!answered100k)
                    {
                        if (pick == 1) { answered100k = true; Say("NO"); }
                        if (pick == 2) { answered100k = true; Spell("NEVER"); }
                        if (pick == 3) { answered100k = true; Spell("MAYBE"); }
                        if (pick == 4) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 3)
                {
                    pick = Random.Range(1, 4);
                    if (!answered101k)
                    {
                        if (pick == 1) { answered101k = true; Say("NO"); }
                        if (pick == 2) { answered101k = true; Say("YES"); }
                        if (pick == 3) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 4)
                {
                    // Ghost 4 here, as in the does-exist, like and did/have branches, can only say
                    // NO or stay silent.
                    pick = Random.Range(1, 3);
                    if (!answered102k)
                    {
                        if (pick == 1) { answered102k = true; Say("NO"); }
                        if (pick == 2) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
            }
            else StartCoroutine(NoAnswer());
        }
        else if (TAG.Contains("DoYou") && questionStr.Contains("LIKE"))
        {
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            // The length must exceed 10; DOYOULIKEME, for example, has 11 characters and passes.
            if (questionStr.Length > 10)
            {
                if (currentGhost == 0)
                {
                    pick = Random.Range(1, 4);
                    if (!answered103k)
                    {
                        if (pick == 1) { answered103k = true; Say("NO"); }
                        if (pick == 2) { answered103k = true; Say("YES"); }
                        if (pick == 3) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 1)
                {
                    pick = Random.Range(1, 5);
                    if (!answered104k)
                    {
                        if (pick == 1) { answered104k = true; Say("NO"); }
                        if (pick == 2) { answered104k = true; Say("YES"); }
                        if (pick == 3) { answered104k = true; Spell("MAYBE"); }
                        if (pick == 4) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 2)
                {
                    pick = Random.Range(1, 5);
                    if (!answered105k)
                    {
                        if (pick == 1) { answered105k = true; Say("NO"); }
                        if (pick == 2) { answered105k = true; Spell("NEVER"); }
                        if (pick == 3) { answered105k = true; Spell("MAYBE"); }
                        if (pick == 4) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 3)
                {
                    pick = Random.Range(1, 4);
                    if (!answered106k)
                    {
                        if (pick == 1) { answered106k = true; Say("NO"); }
                        if (pick == 2) { answered106k = true; Say("YES"); }
                        if (pick == 3) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 4)
                {
                    pick = Random.Range(1, 3);
                    if (!answered107k)
                    {
                        if (pick == 1) { answered107k = true; Say("NO"); }
                        if (pick == 2) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
            }
            else StartCoroutine(NoAnswer());
        }
        else if ((questionStr.Contains("DID") || questionStr.Contains("HAVE") || questionStr.Contains("HAV"))
            && (questionStr.Contains("YOU") || questionStr.Contains("U")))
        {
            // YOU contains U, so the second test only needs a U anywhere. In practice, a DID, HAVE
            // or HAV question with a U qualifies, and it must be longer than 7 characters.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (questionStr.Length > 7)
            {
                if (currentGhost == 0)
                {
                    pick = Random.Range(1, 4);
                    if (!answered108k)
                    {
                        if (pick == 1) { answered108k = true; Say("NO"); }
                        if (pick == 2) { answered108k = true; Say("YES"); }
                        if (pick == 3) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 1)
                {
                    pick = Random.Range(1, 4);
                    if (!answered109k)
                    {
                        if (pick == 1) { answered109k = true; Say("NO"); }
                        if (pick == 2) { answered109k = true; Say("YES"); }
                        if (pick == 3) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 2)
                {
                    pick = Random.Range(1, 4);
                    if (!answered110k)
                    {
                        if (pick == 1) { answered110k = true; Say("NO"); }
                        if (pick == 2) { answered110k = true; Spell("NEVER"); }
                        if (pick == 3) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 3)
                {
                    pick = Random.Range(1, 4);
                    if (!answered111k)
                    {
                        if (pick == 1) { answered111k = true; Say("NO"); }
                        if (pick == 2) { answered111k = true; Say("YES"); }
                        if (pick == 3) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 4)
                {
                    pick = Random.Range(1, 3);
                    if (!answered112k)
                    {
                        if (pick == 1) { answered112k = true; Say("NO"); }
                        if (pick == 2) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
            }
            else StartCoroutine(NoAnswer());
        }
        else if (questionStr.Contains("DO") && (questionStr.Contains("YOU") || questionStr.Contains("U")))
        {
            // DO is also a substring of words such as DOES or DONE, so this catches the leftover
            // questions with DO and a U anywhere that no branch above took.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            // Questions of 6 characters or fewer get silence.
            if (questionStr.Length > 6)
            {
                if (currentGhost == 0)
                {
                    pick = Random.Range(1, 4);
                    if (!answered113k)
                    {
                        if (pick == 1) { answered113k = true; Say("NO"); }
                        if (pick == 2) { answered113k = true; Say("YES"); }
                        if (pick == 3) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 1)
                {
                    pick = Random.Range(1, 4);
                    if (!answered114k)
                    {
                        if (pick == 1) { answered114k = true; Say("NO"); }
                        if (pick == 2) { answered114k = true; Say("YES"); }
                        if (pick == 3) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 2)
                {
                    pick = Random.Range(1, 4);
                    if (!answered115k)
                    {
                        if (pick == 1) { answered115k = true; Say("NO"); }
                        if (pick == 2) { answered115k = true; Spell("NEVER"); }
                        if (pick == 3) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 3)
                {
                    pick = Random.Range(1, 4);
                    if (!answered116k)
                    {
                        if (pick == 1) { answered116k = true; Say("NO"); }
                        if (pick == 2) { answered116k = true; Say("YES"); }
                        if (pick == 3) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
                if (currentGhost == 4)
                {
                    // Unlike the yes/no branches above it, ghost 4 here can say YES as well as NO.
                    pick = Random.Range(1, 4);
                    if (!answered117k)
                    {
                        if (pick == 1) { answered117k = true; Say("NO"); }
                        if (pick == 2) { answered117k = true; Say("YES"); }
                        if (pick == 3) StartCoroutine(NoAnswer());
                    }
                    else StartCoroutine(NoAnswer());
                }
            }
            else StartCoroutine(NoAnswer());
        }
        else if (questionStr.Length > 4)
        {
            // Any unmatched question longer than 4 characters gets a yes/no style reply, with its
            // own flags answered118k to answered122k.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            if (currentGhost == 0)
            {
                pick = Random.Range(1, 4);
                if (!answered118k)
                {
                    if (pick == 1) { answered118k = true; Say("NO"); }
                    if (pick == 2) { answered118k = true; Say("YES"); }
                    if (pick == 3) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 1)
            {
                pick = Random.Range(1, 4);
                if (!answered119k)
                {
                    if (pick == 1) { answered119k = true; Say("NO"); }
                    if (pick == 2) { answered119k = true; Say("YES"); }
                    if (pick == 3) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 2)
            {
                pick = Random.Range(1, 4);
                if (!answered120k)
                {
                    if (pick == 1) { answered120k = true; Say("NO"); }
                    if (pick == 2) { answered120k = true; Spell("NEVER"); }
                    if (pick == 3) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 3)
            {
                pick = Random.Range(1, 4);
                if (!answered121k)
                {
                    if (pick == 1) { answered121k = true; Say("NO"); }
                    if (pick == 2) { answered121k = true; Say("YES"); }
                    if (pick == 3) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
            if (currentGhost == 4)
            {
                pick = Random.Range(1, 4);
                if (!answered122k)
                {
                    if (pick == 1) { answered122k = true; Say("NO"); }
                    if (pick == 2) { answered122k = true; Say("YES"); }
                    if (pick == 3) StartCoroutine(NoAnswer());
                }
                else StartCoroutine(NoAnswer());
            }
        }
        else
        {
            // Questions of 4 characters or fewer that match no kind end here: wait, close the
            // question, then silence.
            yield return new WaitForSeconds(randomWait);
            CloseQuestion();
            StartCoroutine(NoAnswer());
        }
    }
}
