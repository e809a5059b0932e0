/*
 * Three delayed coroutines on the Ouija component decide how the current ghost reacts to a
 * question, or to the player leaving the board. Each generator stores only the Ouija reference and
 * returns a new enumerator from every GetEnumerator call. That enumerator's first MoveNext picks a
 * random delay and yields a WaitForSeconds, and the next MoveNext does the work and finishes. The
 * two question handlers hide the prompt, block further asking, roll an answer for currentGhost,
 * write it into WhatToSay with its entry count in array1 and start MovePendle, or start NoAnswer
 * instead. Per-ghost answered flags on Ouija let each spoken reply happen once, and the third
 * handler awards points and clears the ghost.
 */
using System;
using Boo.Lang;
using UnityEngine;

// Component for Ouija.
public partial class Ouija : MonoBehaviour
{
    /// <summary>
    /// Generator behind the greeting question; it keeps only the board it will act on and creates
    /// the state machine that does the work.
    /// </summary>
    [Serializable]
    internal sealed class HelloGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Ouija ouija;

        public HelloGenerator(Ouija ouija)
        {
            this.ouija = ouija;
        }

        /// <summary>
        /// Each call builds a new enumerator with its own delay, state and rolls, so several runs
        /// can be in flight at once and all of them write to the same Ouija.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new HelloGenerator.HelloEnumerator(ouija);
        }

        [Serializable]
        internal sealed class HelloEnumerator : GenericGeneratorEnumerator<WaitForSeconds>,
                                                                System.Collections.IEnumerator
        {
            /// <summary>
            /// Wait length chosen on the first step; it is kept as a field because the enumerator
            /// is resumed across frames rather than running in one call.
            /// </summary>
            internal float delay;

            /// <summary>
            /// Holds the last roll for ghost 0. Each run writes only the field that matches
            /// currentGhost, and the other fields keep whatever they held before.
            /// </summary>
            internal int answerGhost0;

            internal int answerGhost1;

            internal int answerGhost2;

            internal int answerGhost3;

            internal int answerGhost4;

            internal Ouija ouija;

            public HelloEnumerator(Ouija ouija)
            {
                this.ouija = ouija;
            }

            /// <summary>
            /// Two-step state machine: the initial state schedules a wait, state 2 runs the answer
            /// logic once, and state 1 means the run is finished.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    // Initial step. Random.Range with int arguments excludes the maximum, so the
                    // wait is a whole number of seconds from 1 to 7, converted to float.
                    default:
                        delay = UnityEngine.Random.Range(1, 8);
                        return Yield(2, new WaitForSeconds(delay));
                    // Resumed after the wait; break drops out of the switch into the answer logic
                    // below.
                    case 2:
                        break;
                    // Already answered, so any further step reports that the coroutine is over.
                    case 1:
                        return false;
                }

                ouija.anim.Play("disappearText");
                // canAsk is cleared before any answer starts, so a second question cannot begin
                // while this reply is being given.
                ouija.canAsk = false;
                ouija.standUpCanAsk = true;
                // Reset to 0 before a new answer is written into WhatToSay.
                ouija.wordnr = 0;
                // If currentGhost is not 0 to 4, for example -1 after the ghost has left, no
                // branch runs and neither MovePendle nor NoAnswer is started, although canAsk has
                // already been cleared.
                if (ouija.currentGhost == 0)
                {
                    // Rolls 1 to 4. Roll 4 always gives NoAnswer, so a first question still has a
                    // one in four chance of getting no reply.
                    answerGhost0 = UnityEngine.Random.Range(1, 5);
                    if (answerGhost0 == 1)
                    {
                        // Each reply is spent once. A later roll of the same number finds the flag
                        // set and falls back to NoAnswer.
                        if (ouija.answered1)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered1 = true;
                            // Single letters take one entry each, while words such as YES and NO
                            // fill one entry on their own.
                            ouija.WhatToSay[0] = "H";
                            ouija.WhatToSay[1] = "I";
                            // array1 is set to the number of entries just written: HI fills
                            // entries 0 and 1 and sets 2. Entries past that count keep earlier
                            // text and are not cleared.
                            ouija.array1 = 2;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }
                    else if (answerGhost0 == 2)
                    {
                        if (ouija.answered2)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered2 = true;
                            ouija.WhatToSay[0] = "H";
                            ouija.WhatToSay[1] = "E";
                            ouija.WhatToSay[2] = "L";
                            ouija.WhatToSay[3] = "L";
                            ouija.WhatToSay[4] = "O";
                            ouija.array1 = 5;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }
                    else if (answerGhost0 == 3)
                    {
                        if (ouija.answered3)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered3 = true;
                            ouija.WhatToSay[0] = "YES";
                            ouija.array1 = 1;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }
                    else if (answerGhost0 == 4)
                    {
                        ouija.StartCoroutine(ouija.NoAnswer());
                    }
                }
                else if (ouija.currentGhost == 1)
                {
                    // Rolls 1 or 2, so ghost 1 gives no reply half the time even on its first
                    // greeting.
                    answerGhost1 = UnityEngine.Random.Range(1, 3);
                    if (answerGhost1 == 1)
                    {
                        if (ouija.answered1b)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            // Uses its own flag, separate from ghost 0's HELLO flag, so each ghost
                            // can say HELLO once.
                            ouija.answered1b = true;
                            ouija.WhatToSay[0] = "H";
                            ouija.WhatToSay[1] = "E";
                            ouija.WhatToSay[2] = "L";
                            ouija.WhatToSay[3] = "L";
                            ouija.WhatToSay[4] = "O";
                            ouija.array1 = 5;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }
                    else if (answerGhost1 == 2)
                    {
                        ouija.StartCoroutine(ouija.NoAnswer());
                    }
                }
                else if (ouija.currentGhost == 2)
                {
                    // Rolls 1 to 6. The checks below are separate ifs, but the roll does not
                    // change between them, so exactly one branch runs.
                    answerGhost2 = UnityEngine.Random.Range(1, 7);
                    if (answerGhost2 == 1)
                    {
                        if (ouija.answered1c)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered1c = true;
                            ouija.WhatToSay[0] = "NO";
                            ouija.array1 = 1;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }

                    if (answerGhost2 == 2)
                    {
                        if (ouija.answered2c)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered2c = true;
                            ouija.WhatToSay[0] = "H";
                            ouija.WhatToSay[1] = "E";
                            ouija.WhatToSay[2] = "L";
                            ouija.WhatToSay[3] = "P";
                            ouija.array1 = 4;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }

                    if (answerGhost2 == 3)
                    {
                        if (ouija.answered3c)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered3c = true;
                            ouija.WhatToSay[0] = "W";
                            ouija.WhatToSay[1] = "H";
                            ouija.WhatToSay[2] = "Y";
                            ouija.array1 = 3;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }

                    if (answerGhost2 == 4)
                    {
                        if (ouija.answered4c)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered4c = true;
                            // Float Random.Range includes both ends, so the speed lands between
                            // 0.13 and 0.25. Branches that do not set MoveSpeed leave it at its
                            // last value.
                            ouija.MoveSpeed = UnityEngine.Random.Range(0.13f, 0.25f);
                            ouija.WhatToSay[0] = "L";
                            ouija.WhatToSay[1] = "E";
                            ouija.WhatToSay[2] = "A";
                            ouija.WhatToSay[3] = "V";
                            ouija.WhatToSay[4] = "E";
                            ouija.array1 = 5;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }

                    if (answerGhost2 == 5)
                    {
                        if (ouija.answered5c)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered5c = true;
                            ouija.WhatToSay[0] = "W";
                            ouija.WhatToSay[1] = "H";
                            ouija.WhatToSay[2] = "A";
                            ouija.WhatToSay[3] = "T";
                            ouija.array1 = 4;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }

                    if (answerGhost2 == 6)
                    {
                        ouija.StartCoroutine(ouija.NoAnswer());
                    }
                }
                else if (ouija.currentGhost == 3)
                {
                    // Rolls 1 to 8. Rolls 2 and 8 always give NoAnswer, a one in four chance
                    // before any flag is checked.
                    answerGhost3 = UnityEngine.Random.Range(1, 9);
                    if (answerGhost3 == 1)
                    {
                        if (ouija.answered1d)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered1d = true;
                            // Rolls 1 and 5 both spell NO, each with its own flag, so this ghost
                            // can answer NO twice before those rolls fall back to NoAnswer.
                            ouija.WhatToSay[0] = "NO";
                            ouija.array1 = 1;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }

                    if (answerGhost3 == 2)
                    {
                        ouija.StartCoroutine(ouija.NoAnswer());
                    }

                    if (answerGhost3 == 3)
                    {
                        if (ouija.answered2d)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered2d = true;
                            ouija.WhatToSay[0] = "B";
                            ouija.WhatToSay[1] = "Y";
                            ouija.WhatToSay[2] = "E";
                            ouija.array1 = 3;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }

                    if (answerGhost3 == 4)
                    {
                        if (ouija.answered3d)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered3d = true;
                            ouija.WhatToSay[0] = "D";
                            ouija.WhatToSay[1] = "I";
                            ouija.WhatToSay[2] = "E";
                            ouija.array1 = 3;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }

                    if (answerGhost3 == 5)
                    {
                        if (ouija.answered4d)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered4d = true;
                            ouija.WhatToSay[0] = "NO";
                            ouija.array1 = 1;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }

                    if (answerGhost3 == 6)
                    {
                        if (ouija.answered5d)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered5d = true;
                            ouija.WhatToSay[0] = "G";
                            ouija.WhatToSay[1] = "E";
                            ouija.WhatToSay[2] = "T";
                            // A space is a real entry and counts toward array1: G, E, T, space, O,
                            // U, T makes 7.
                            ouija.WhatToSay[3] = " ";
                            ouija.WhatToSay[4] = "O";
                            ouija.WhatToSay[5] = "U";
                            ouija.WhatToSay[6] = "T";
                            ouija.array1 = 7;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }

                    if (answerGhost3 == 7)
                    {
                        if (ouija.answered6d)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered6d = true;
                            // Speed is re-rolled only for this reply; the other replies from this
                            // ghost use the current MoveSpeed.
                            ouija.MoveSpeed = UnityEngine.Random.Range(0.13f, 0.25f);
                            ouija.WhatToSay[0] = "I";
                            ouija.WhatToSay[1] = " ";
                            ouija.WhatToSay[2] = "S";
                            ouija.WhatToSay[3] = "E";
                            ouija.WhatToSay[4] = "E";
                            ouija.WhatToSay[5] = " ";
                            ouija.WhatToSay[6] = "Y";
                            ouija.WhatToSay[7] = "O";
                            ouija.WhatToSay[8] = "U";
                            ouija.array1 = 9;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }

                    if (answerGhost3 == 8)
                    {
                        ouija.StartCoroutine(ouija.NoAnswer());
                    }
                }
                else if (ouija.currentGhost == 4)
                {
                    // Rolls 1 to 6. Only roll 3 gives NoAnswer outright.
                    answerGhost4 = UnityEngine.Random.Range(1, 7);
                    if (answerGhost4 == 1)
                    {
                        if (ouija.answered1e)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered1e = true;
                            ouija.MoveSpeed = UnityEngine.Random.Range(0.13f, 0.25f);
                            ouija.WhatToSay[0] = "D";
                            ouija.WhatToSay[1] = "E";
                            ouija.WhatToSay[2] = "A";
                            ouija.WhatToSay[3] = "T";
                            ouija.WhatToSay[4] = "H";
                            ouija.array1 = 5;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }

                    if (answerGhost4 == 2)
                    {
                        if (ouija.answered2e)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered2e = true;
                            // Rolls 2 and 4 both spell NO, each using its own flag.
                            ouija.WhatToSay[0] = "NO";
                            ouija.array1 = 1;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }

                    if (answerGhost4 == 3)
                    {
                        ouija.StartCoroutine(ouija.NoAnswer());
                    }

                    if (answerGhost4 == 4)
                    {
                        if (ouija.answered3e)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered3e = true;
                            ouija.WhatToSay[0] = "NO";
                            ouija.array1 = 1;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }

                    if (answerGhost4 == 5)
                    {
                        if (ouija.answered4e)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered4e = true;
                            ouija.WhatToSay[0] = "S";
                            ouija.WhatToSay[1] = "T";
                            ouija.WhatToSay[2] = "O";
                            ouija.WhatToSay[3] = "P";
                            ouija.array1 = 4;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }

                    if (answerGhost4 == 6)
                    {
                        if (ouija.answered5e)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered5e = true;
                            ouija.WhatToSay[0] = "W";
                            ouija.WhatToSay[1] = "H";
                            ouija.WhatToSay[2] = "O";
                            ouija.array1 = 3;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }
                }

                // State 1 makes any later MoveNext return false; returning false here also ends
                // the current run.
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Generator behind the question about being alone; it follows the same wait-then-answer
    /// pattern as the greeting, with shorter waits and mostly one-word replies.
    /// </summary>
    [Serializable]
    internal sealed class AmIAloneGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Ouija ouija;

        public AmIAloneGenerator(Ouija ouija)
        {
            this.ouija = ouija;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new AmIAloneGenerator.AmIAloneEnumerator(ouija);
        }

        [Serializable]
        internal sealed class AmIAloneEnumerator : GenericGeneratorEnumerator<WaitForSeconds>,
                                                                System.Collections.IEnumerator
        {
            internal float delay;

            internal int answerGhost0;

            internal int answerGhost1;

            internal int answerGhost2;

            /// <summary>
            /// There is no roll field for ghost 3 because that ghost does not roll; it answers NO
            /// on the first ask.
            /// </summary>
            internal int answerGhost4;

            internal Ouija ouija;

            public AmIAloneEnumerator(Ouija ouija)
            {
                this.ouija = ouija;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        // Whole seconds from 1 to 3, since the int overload excludes the maximum.
                        delay = UnityEngine.Random.Range(1, 4);
                        return Yield(2, new WaitForSeconds(delay));
                    case 2:
                        break;
                    case 1:
                        return false;
                }

                ouija.anim.Play("disappearText");
                // canAsk and standUpCanAsk are set the same way as in the greeting handler; only
                // the order of these assignments differs.
                ouija.canAsk = false;
                ouija.wordnr = 0;
                ouija.standUpCanAsk = true;
                // These checks are separate ifs rather than else-ifs, but currentGhost is not
                // changed inside them, so at most one runs. A value outside 0 to 4 runs none.
                if (ouija.currentGhost == 0)
                {
                    // The flag is set before the roll, so the first ask uses up this ghost's only
                    // chance even when the roll gives NoAnswer. Every later ask gets NoAnswer.
                    if (!ouija.answered1k)
                    {
                        ouija.answered1k = true;
                        // Rolls 1 or 2: roll 1 spells NO, roll 2 starts NoAnswer.
                        answerGhost0 = UnityEngine.Random.Range(1, 3);
                        if (answerGhost0 == 1)
                        {
                            ouija.WhatToSay[0] = "NO";
                            ouija.array1 = 1;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                        else
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                    }
                    else
                    {
                        ouija.StartCoroutine(ouija.NoAnswer());
                    }
                }

                if (ouija.currentGhost == 1)
                {
                    if (!ouija.answered2k)
                    {
                        // Same pattern as ghost 0, with its own flag: one roll on the first ask,
                        // then NoAnswer every time.
                        ouija.answered2k = true;
                        answerGhost1 = UnityEngine.Random.Range(1, 3);
                        if (answerGhost1 == 1)
                        {
                            ouija.WhatToSay[0] = "NO";
                            ouija.array1 = 1;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                        else
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                    }
                    else
                    {
                        ouija.StartCoroutine(ouija.NoAnswer());
                    }
                }

                if (ouija.currentGhost == 2)
                {
                    // Rolls 1 to 3. NO and YES each have their own flag and can come once each,
                    // and roll 3 always gives NoAnswer.
                    answerGhost2 = UnityEngine.Random.Range(1, 4);
                    if (answerGhost2 == 1)
                    {
                        if (ouija.answered3k)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered3k = true;
                            ouija.WhatToSay[0] = "NO";
                            ouija.array1 = 1;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }
                    else if (answerGhost2 == 2)
                    {
                        if (ouija.answered4k)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered4k = true;
                            ouija.WhatToSay[0] = "YES";
                            ouija.array1 = 1;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }
                    else if (answerGhost2 == 3)
                    {
                        ouija.StartCoroutine(ouija.NoAnswer());
                    }
                }

                if (ouija.currentGhost == 3)
                {
                    // No roll here: the first ask always gets NO, and later asks get NoAnswer.
                    if (!ouija.answered5k)
                    {
                        ouija.answered5k = true;
                        ouija.WhatToSay[0] = "NO";
                        ouija.array1 = 1;
                        ouija.StartCoroutine(ouija.MovePendle());
                    }
                    else
                    {
                        ouija.StartCoroutine(ouija.NoAnswer());
                    }
                }

                if (ouija.currentGhost == 4)
                {
                    // Rolls 1 to 3, like ghost 2 but with separate flags, so the two ghosts use up
                    // their replies independently.
                    answerGhost4 = UnityEngine.Random.Range(1, 4);
                    if (answerGhost4 == 1)
                    {
                        if (ouija.answered6k)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered6k = true;
                            ouija.WhatToSay[0] = "NO";
                            ouija.array1 = 1;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }
                    else if (answerGhost4 == 2)
                    {
                        if (ouija.answered7k)
                        {
                            ouija.StartCoroutine(ouija.NoAnswer());
                        }
                        else
                        {
                            ouija.answered7k = true;
                            ouija.WhatToSay[0] = "YES";
                            ouija.array1 = 1;
                            ouija.StartCoroutine(ouija.MovePendle());
                        }
                    }
                    else if (answerGhost4 == 3)
                    {
                        ouija.StartCoroutine(ouija.NoAnswer());
                    }
                }

                // Marks the run as finished and ends it, as in the greeting handler.
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Generator for the delayed check after the player may have stood up; if they are no longer
    /// sitting once the wait ends, it credits the ghost and sends it away.
    /// </summary>
    [Serializable]
    internal sealed class WaityGenerator : GenericGenerator<WaitForSeconds>
    {
        internal Ouija ouija;

        public WaityGenerator(Ouija ouija)
        {
            this.ouija = ouija;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new WaityGenerator.WaityEnumerator(ouija);
        }

        [Serializable]
        internal sealed class WaityEnumerator : GenericGeneratorEnumerator<WaitForSeconds>,
                                                                System.Collections.IEnumerator
        {
            /// <summary>
            /// Wait length picked on the first step and kept across the resume.
            /// </summary>
            internal float delay;

            internal Ouija ouija;

            public WaityEnumerator(Ouija ouija)
            {
                this.ouija = ouija;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    default:
                        // Int overload, so the wait is 4 to 7 whole seconds.
                        delay = UnityEngine.Random.Range(4, 8);
                        return Yield(2, new WaitForSeconds(delay));
                    case 2:
                        break;
                    case 1:
                        return false;
                }

                // The sitting state is checked only after the wait. If the player has sat back
                // down by then, nothing changes and the ghost stays.
                if (!ouija.sit.isSitting)
                {
                    // The points go to the ghost that was there, if any (-1 is no ghost); it
                    // leaves after they are added.
                    if (ouija.currentGhost >= 0 && ouija.currentGhost < 3)
                    {
                        // Ghosts 0 to 2 gain 50 to 149 points, because the int upper bound is
                        // excluded. For example, 200 points plus a roll of 100 gives 300.
                        ouija.GhostPoints[ouija.currentGhost] =
                            ouija.GhostPoints[ouija.currentGhost] +
                            UnityEngine.Random.Range(50, 150);
                    }
                    else if (ouija.currentGhost >= 3)
                    {
                        // Ghosts 3 and above gain 75 to 299 points. The index comes straight from
                        // currentGhost, so GhostPoints needs an entry for every ghost index in
                        // use.
                        ouija.GhostPoints[ouija.currentGhost] =
                            ouija.GhostPoints[ouija.currentGhost] +
                            UnityEngine.Random.Range(75, 300);
                    }
                    ouija.currentGhost = -1;

                    // Runs whenever the player is not sitting, even if currentGhost was already -1
                    // and no points were added.
                    ouija.BlowFire();
                }

                // Same ending as the other handlers: state 1 and false stop the coroutine.
                YieldDefault(1);
                return false;
            }
        }
    }
}
