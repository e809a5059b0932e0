/*
 * Drives a talking-board planchette in Unity. A question passed to Begin picks an answer, and the
 * planchette object moveth is placed on board spots and then glided back toward its local origin
 * while a scrape sound plays. Update is the hub: while Gogogo is set, it starts one
 * underInterfering run per frame to spell the answer character by character, and the No, Yes and
 * Goodbye flags send a whole-word answer to underdetermines instead. pendle runs on each frame
 * that pendleMove is set, easing movesX and movesY toward zero. The tempWait countdown and canAsk
 * together gate questions, so a new one is taken only after the last answer has been cleared from
 * the two Text fields.
 */
using UnityEngine; // Required when Using UnityEngine classes and functions
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class Ouija2 : MonoBehaviour {

	/// <summary>
	/// The planchette. Every write in this class sets its localPosition x and y from movesX and
	/// movesY and keeps z as it was.
	/// </summary>
	public GameObject moveth;
	/// <summary>
	/// Shows the answer word. underdetermines fills it, and the timeout and the end of a spelling
	/// run empty it.
	/// </summary>
	public Text Ouijatxt;
	
	/// <summary>
	/// Played back to its TextNormal state whenever the board is cleared.
	/// </summary>
	public Animator anim;
	/// <summary>
	/// Symbol tables filled in Start. CircleWriting's length bounds wordnr through array1.
	/// </summary>
	string[] CircleWriting;
	string[] Starwriting;
	string[] ArrowWriting;
	
	
	/// <summary>
	/// Answer text that underInterfering walks one character per run and that underdetermines trims
	/// and shows. It starts empty and keeps its last value when Begin gets a question with no set
	/// answer.
	/// </summary>
	string WhatToSay = "";
	/// <summary>
	/// Pieces of WhatToSay split on spaces. For " YES " these are an empty string, YES and another
	/// empty string.
	/// </summary>
	string[] WhatToSay2;
	/// <summary>
	/// Index of the next character of WhatToSay to handle. Begin resets it to 0, each handled run
	/// adds one, and underWrite can add three.
	/// </summary>
	int wordnr =0;
	
	bool checkallfinished = false;
	bool enddraw = false;
	
	/// <summary>
	/// Scrape sound. It is started for each spelled character and each whole-word answer, and
	/// stopped on a space or at the end.
	/// </summary>
	public AudioSource Scrape;
	public float pendleSpeedResetter = 1f;
	/// <summary>
	/// Divides the per-frame step in pendle. With 1 the planchette moves one local unit per second
	/// on each axis; larger values slow it.
	/// </summary>
	public float pendleMovespeed = 1f;
	public float pendleMovespeedResetter = 1f;
	public float Gowait = 1f;
	public float Gowaitresetter = 1f;
	
	/// <summary>
	/// Seconds left before Update clears the board. Update refills it on every frame while Gogogo
	/// holds, so it only runs down once spelling or a whole-word answer has ended.
	/// </summary>
	float tempWait = 0f;
	/// <summary>
	/// The value the countdown restarts from. With the default 2, the board clears about 2 s after
	/// underdetermines shows a word.
	/// </summary>
	public float tempWaitResetter = 2f;
	public Animator Keorg;
	
	
	
	/// <summary>
	/// Shows the question. Begin sets it, and the clearing paths empty it.
	/// </summary>
	public Text ouijaqa;
	
	/// <summary>
	/// array1 is 27 after Start, the length of CircleWriting, and caps how many characters are
	/// spelled.
	/// </summary>
	int array1;
	int array2;
	
	/// <summary>
	/// While true, Update starts a spelling run each frame and keeps the countdown full.
	/// </summary>
	bool Gogogo = false;
	bool MoveSpot = false;
	
	/// <summary>
	/// One-frame requests for underdetermines. Update clears the flag it acts on, and because of
	/// the else-if chain it handles at most one of them per frame.
	/// </summary>
	bool No = false;
	bool Yes = false;
	bool Goodbye = false;
		
	/// <summary>
	/// Toggled by CycleDragCanDrag. Each second toggle, from true back to false, calls underWrite.
	/// </summary>
	bool canDrag = false;
	
	string[] randomizedLetters;
	bool writespace =false;
	/// <summary>
	/// While true, Update calls pendle each frame. pendle clears it once the planchette is near the
	/// origin.
	/// </summary>
	bool pendleMove = false;
	
	/// <summary>
	/// Holds the last question given to determinewhattowrite, whether or not it matched a set
	/// answer. The property adds nothing beyond reading and writing the field.
	/// </summary>
	public string answers {
		get
		{
			return _answers;
		}
		set
		{
			_answers = value;
		}
	}
	
	string _answers = "";
	/// <summary>
	/// Gate that Begin reads. It is public, so it can be read or set from outside this class.
	/// </summary>
	public bool canAsk = false;
	
	/// <summary>
	/// Fills the symbol tables and opens the board for questions. Both circle and star tables hold
	/// 27 entries, so array1 and array2 become 27.
	/// </summary>
	void Start () {

		CircleWriting = new string[] {"C","Y","B","X","R","W","V","C","Z","O","D","B","Z","A","N","Q","O","P","T","W","V","U","S","R","Q","P","$"};
		Starwriting = new string[] {"E","I","J","I","H","J","K","L","M","C","Y","X","O","Z","R","W","G","H","M","T","N","G","F","E","D","C","$"};
		ArrowWriting = new string[] {"A","S","K","M","K","L","A","G","F","U","V","F","E","B","G","Q","P","O"};// OUT		
		
		
		array1 = CircleWriting.Length;
		array2 = Starwriting.Length;
		
		canAsk = true;
		
	}

	// Update is called once per frame
	void Update () {

		

        // A fresh underInterfering run starts on every frame that Gogogo holds, so several runs
        // wait at the same time. Each one handles whatever wordnr is when its 0.75 s ends, and the
        // refill keeps the countdown from firing in the middle of a spelling.
        if (Gogogo == true)
        {
        	tempWait = tempWaitResetter;
				StartCoroutine(underInterfering());// switches the letter - from the thingy to WhatToSay array
		}

        // pendle moves the planchette one step per frame. It is called again each frame until it
        // clears pendleMove itself.
        if (pendleMove == true)
            pendle();

        // Checked after the spelling run above is started. So when Begin raised a flag, the
        // StopAllCoroutines in underdetermines ends that run in the same frame, before its wait is
        // over.
        if (No == true)
        {
            underdetermines();
            No = false;


        }
        else if (Yes == true)
        {
        	underdetermines();
            Yes = false;

        }else if(Goodbye == true){
        	underdetermines();
            Goodbye = false;
        }

		// Counts down in scaled time. Once nothing refills it, it reaches zero tempWaitResetter
		// seconds after its last refill.
		tempWait -= Time.deltaTime;
        // No question is taken while an answer is being spelled. canAsk comes back with the
        // timeout below or at the end of underInterfering, and stays until Begin takes a question.
        if (Gogogo == true) canAsk = false;

        
        // Fires once per countdown. Parking tempWait at 1e9 keeps this branch from running again
        // until Begin or underdetermines refills it.
        if (tempWait < 0)
        {
            anim.Play("TextNormal");
            
        	tempWait = 1000000000f;
            canAsk = true;
            Ouijatxt.text = "";
			ouijaqa.text = "";
        }
        }

    
    /// <summary>
    /// A question is accepted only while canAsk is true. On acceptance, the question is shown, the
    /// answer text is cleared, the answer is read again from its first character, and the timer
    /// is set to 2e8 so the timeout cannot end the answer early. canAsk is dropped so a second
    /// question cannot start mid-answer.
    /// </summary>
    public void Begin(string Quest){
		if(canAsk == true){
	    	// Called first, so WhatToSay and any whole-word flag are ready before the next Update
	    	// sees Gogogo.
	    	determinewhattowrite(Quest);
	        wordnr = 0;
	        Ouijatxt.text ="";
	        ouijaqa.text = Quest;
	        Gogogo = true;
	        checkallfinished = false;
	        tempWait = 200000000f;
	        canAsk = false;
		}
	    
    }

    /// <summary>
    /// Compares the question exactly, with case and punctuation, against two set questions. Both
    /// set No, because the flag does not choose the spot: underdetermines reads WhatToSay, so NO
    /// and YES each land on their own spot. Any other question leaves WhatToSay as it was, and with
    /// no flag raised the next Update spells that old text letter by letter; from the empty start,
    /// it ends at once.
    /// </summary>
    void determinewhattowrite(string whattowrite)
    {
        answers = whattowrite;
        if (whattowrite == "Will my partner cheat behind my back?")
        {
            WhatToSay = "NO";
            No = true;
            determinewhattowrite2();
        }
        if (whattowrite == "Will I have a crazy night?")
        {
            WhatToSay = "YES";
            No = true;
            determinewhattowrite2();
        }
    }
    
    /// <summary>
    /// Pads an answer of 4 characters or of 3 characters with a space on each side, then splits it
    /// on spaces. YES becomes " YES ", while NO, of length 2, stays as it is.
    /// </summary>
    void determinewhattowrite2()
    {
        if (WhatToSay.Length == 4)
        {
            WhatToSay = " " + WhatToSay;
            WhatToSay = WhatToSay + " ";
        }
        else if (WhatToSay.Length == 3)
        {
            WhatToSay = " " + WhatToSay + " ";
        }
        
        WhatToSay2 = WhatToSay.Split(' ');
        
    }
    
    
    
    
    
    /// <summary>
    /// Maps a WhatToSay of exactly YES or NO to its flag, for Update to act on in the next frame.
    /// Any other text, including a padded " YES ", raises no flag.
    /// </summary>
    void determines()
    {
        switch (WhatToSay)
        {
            case "YES":
                Yes = true;
                break;
            case "NO":
                No = true;
                break;
            default:
                break;
        }
    }

    
    /// <summary>
    /// A YES, NO or GOODBYE answer has a spot of its own on the board and is not spelled letter by
    /// letter: the letter steps that Gogogo started are stopped, the planchette is set on the
    /// word's spot (the same x,y as in underInterfering) and glides from there, and the word is
    /// shown at once. With Gogogo cleared the timer is no longer refilled, so the timeout in Update
    /// clears the board tempWaitResetter seconds later and lets the next question in.
    /// </summary>
    void underdetermines()
    {
        // Ends every pending underInterfering run on this component, including runs still in their
        // 0.75 s wait, so no letter step moves the planchette after this.
        StopAllCoroutines();
        Gogogo = false;
        // Trim removes the padding that determinewhattowrite2 adds, so " YES " matches here.
        string word = WhatToSay.Trim();
        if (word == "YES")
        {
            movesX = 0.0426f;
            movesY = 0.0639f;
        }
        else if (word == "NO")
        {
            movesX = -0.0921f;
            movesY = 0.0637f;
        }
        else
        {
            movesX = -0.0382f;
            movesY = -0.1501f;
        }
        // Both axes are set in one write, so the planchette appears on the spot at once. pendle
        // then eases movesX and movesY from there.
        moveth.transform.localPosition = new Vector3(movesX, movesY, moveth.transform.localPosition.z);
        Scrape.Play();
        pendleMove = true;
        // Alpha is restored at once, because the end of an earlier answer faded this text to 0.
        // Without this, the new word would stay faded.
        Ouijatxt.CrossFadeAlpha(1f, 0f, true);
        Ouijatxt.text = word;
        tempWait = tempWaitResetter;
    }

    /// <summary>
    /// State for Cycle. changes counts calls up to 3, and wallc is the value underWrite checks.
    /// </summary>
    int changes =0;
    bool wallc = false;
    bool addspace = false;

    /// <summary>
    /// Each run handles one character, WhatToSay[wordnr]. It waits 0.75 s, starts the scrape sound,
    /// snaps the planchette to that symbol's local x,y, and then lets pendle() glide it. wordnr is
    /// bounded by array1, the CircleWriting length of 27, and by the length of WhatToSay, and is
    /// checked after the wait, since the runs that resumed before this one have moved it on.
    /// </summary>
    IEnumerator underInterfering()
    {
        yield return new WaitForSeconds(0.75f);
        if (wordnr < array1 && wordnr < WhatToSay.Length)
        {
            Scrape.Play();
            // Each branch compares the character, as a one-character string, with one board
            // symbol. A character with no branch, such as a lowercase letter or punctuation, still
            // plays the scrape and advances wordnr, but leaves the planchette where it is.
            if (WhatToSay[wordnr].ToString() == "D")
            {
                movesX = 0.0514f;
                movesY = 0.0033f;
                // localPosition returns a Vector3 copy, so each axis is changed on a local and
                // assigned back. x is written first, then y, and z is kept.
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "I")
            {
                movesX = -0.0766f;
                movesY = 0.0113f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "E")
            {
                movesX = 0.026f;
                movesY = 0.0071f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "A")
            {
                // A to M lie on an arch. x falls from 0.1299 at A to -0.1811 at M, while y rises
                // from -0.0333 to 0.0134 at G and falls again to -0.0246.
                movesX = 0.1299f;
                movesY = -0.0333f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "B")
            {
                movesX = 0.1035f;
                movesY = -0.0181f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "C")
            {
                movesX = 0.0783f;
                movesY = -0.0068f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "F")
            {
                movesX = 0.0023f;
                movesY = 0.0129f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "G")
            {
                movesX = -0.0246f;
                movesY = 0.0134f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "H")
            {
                movesX = -0.0538f;
                movesY = 0.0122f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "J")
            {
                movesX = -0.0976f;
                movesY = 0.0061f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "K")
            {
                movesX = -0.1245f;
                movesY = -0.0004f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "L")
            {
                movesX = -0.1518f;
                movesY = -0.0109f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "M")
            {
                movesX = -0.1811f;
                movesY = -0.0246f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "N")
            {
                // N to Z form a second, lower arch. x falls from 0.127 at N to -0.1812 at Z, and y
                // peaks at -0.0279 at T.
                movesX = 0.127f;
                movesY = -0.0875f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "O")
            {
                movesX = 0.1046f;
                movesY = -0.0713f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "P")
            {
                movesX = 0.0799f;
                movesY = -0.0572f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "Q")
            {
                movesX = 0.0556f;
                movesY = -0.0457f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "R")
            {
                movesX = 0.029f;
                movesY = -0.0373f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "S")
            {
                movesX = 0.003f;
                movesY = -0.0312f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "T")
            {
                movesX = -0.0225f;
                movesY = -0.0279f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "U")
            {
                movesX = -0.0477f;
                movesY = -0.0292f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "V")
            {
                movesX = -0.0766f;
                movesY = -0.0323f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "W")
            {
                movesX = -0.1061f;
                movesY = -0.0402f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "X")
            {
                movesX = -0.1336f;
                movesY = -0.0537f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "Y")
            {
                movesX = -0.1581f;
                movesY = -0.0656f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "Z")
            {
                movesX = -0.1812f;
                movesY = -0.0847f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "1")
            {
                // The digits share y -0.1104, a straight row, with x falling from 0.0838 at 1 to
                // -0.1369 at 0.
                movesX = 0.0838f;
                movesY = -0.1104f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "2")
            {
                movesX = 0.0635f;
                movesY = -0.1104f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "3")
            {
                movesX = 0.0412f;
                movesY = -0.1104f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "4")
            {
                movesX = 0.0146f;
                movesY = -0.1104f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "5")
            {
                movesX = -0.0091f;
                movesY = -0.1104f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "6")
            {
                movesX = -0.0385f;
                movesY = -0.1104f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "7")
            {
                movesX = -0.0624f;
                movesY = -0.1104f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "8")
            {
                movesX = -0.0863f;
                movesY = -0.1104f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "9")
            {
                movesX = -0.1107f;
                movesY = -0.1104f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "0")
            {
                movesX = -0.1369f;
                movesY = -0.1104f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "YES")
            {
                movesX = 0.0426f;
                movesY = 0.0639f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "NO")
            {
                movesX = -0.0921f;
                movesY = 0.0637f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == "GOODBYE")
            {
                movesX = -0.0382f;
                movesY = -0.1501f;
                Vector3 posX = moveth.transform.localPosition;
                posX.x = movesX; moveth.transform.localPosition = posX;
                Vector3 posY = moveth.transform.localPosition;
                posY.y = movesY; moveth.transform.localPosition = posY;

                pendleMove = true;
            }
            else if (WhatToSay[wordnr].ToString() == " ")
            {
                // A space stops the scrape and leaves the planchette where it is. It also moves
                // the Cycle pattern on, which underWrite later reads through wallc.
                Scrape.Stop();
                Cycle();

                addspace = true;
            }
            else if (WhatToSay[wordnr].ToString() == string.Empty)
            {
                Scrape.Stop();
                yield return new WaitForSeconds(2.5f);
                Ouijatxt.CrossFadeAlpha(0,1f,true);
                yield return new WaitForSeconds(1);
                ouijaqa.text = "";
                anim.Play("TextNormal");
                canAsk = true;
                Ouijatxt.text = "";
            }

            // Advanced for every character handled, spaces included, so the next run to resume
            // reads the following character.
            wordnr ++;
        }
        else
        {
            // The answer has ended: no more steps are started, and the timeout in Update and the
            // clearing below free the board for the next question.
            Gogogo = false;
            // Waits 2.5 s, fades the answer text to alpha 0 over 1 s of unscaled time, then clears
            // both texts a second later and reopens the board. Several runs that resumed after the
            // end can each reach here.
            yield return new WaitForSeconds(2.5f);
            Ouijatxt.CrossFadeAlpha(0,1f,true);
            yield return new WaitForSeconds(1);
            ouijaqa.text = "";
            anim.Play("TextNormal");
            canAsk = true;
            Ouijatxt.text = "";
        }
    }

    /// <summary>
    /// Starting from changes 0 and wallc false, calls 1 to 3 set wallc true and count changes up to
    /// 3. Call 4 clears wallc, and call 5 sets it again and zeroes changes. The pattern then
    /// repeats, so wallc is false after the 4th, 9th and 14th calls and true after all the others.
    /// </summary>
    void Cycle()
    {
        if (changes <= 2)
        {
            wallc = true;
            changes++;
        }
        else if (wallc == false)
        {
            wallc = true;
            changes = 0;
        }
        else
        {
            wallc = false;
        }
    }

    /// <summary>
    /// Only every second call reaches underWrite. The first call sets canDrag, and the next one
    /// clears it and calls underWrite.
    /// </summary>
    void CycleDragCanDrag()
    {
        if (canDrag == false)
        {
            canDrag = true;
        }
        else
        {
            canDrag = false;
            underWrite();
        }
    }


    /// <summary>
    /// Acts only when wordnr is exactly 9. It plays KeorgAnim_Hit on Keorg, and if the last Cycle
    /// left wallc true, it moves wordnr on by 3. The spelling runs then skip characters 9 to 11 and
    /// continue at 12.
    /// </summary>
    void underWrite()
    {
        if (wordnr == 9)
        {
            Keorg.Play("KeorgAnim_Hit");
            if (wallc == true)
            {
                writespace = true;
                wordnr = wordnr + 3;
            }
        }
    }

    


    /// <summary>
    /// The planchette x and y that pendle eases. Every place in this class that sets pendleMove
    /// assigns both first, so these starting values are replaced before pendle reads them.
    /// </summary>
    float movesX = -0.0299f;
    float movesY = 0.215f;

    
    /// <summary>
    /// Each frame, moves each axis toward zero by Time.deltaTime / pendleMovespeed and writes it
    /// back. It stops once x is within 0.01 and y within 0.02 of zero, both tested on the same
    /// frame. For example, with speed 1 at 60 frames per second, each step is about 0.0167. From
    /// the YES spot, x goes 0.0426, 0.0259, 0.0093, -0.0074 and y goes 0.0639, 0.0472, 0.0306,
    /// 0.0139, so the check passes on the third frame.
    /// </summary>
    void pendle()
    {
        if (movesX < 0)
        {
            movesX += Time.deltaTime / pendleMovespeed;
        }
        else if (movesX > 0)
        {
            movesX -= Time.deltaTime / pendleMovespeed;
        }
        // x is written before y is stepped, so the y write that follows reads the new x from the
        // transform and keeps it.
        moveth.transform.localPosition = new Vector3(movesX, moveth.transform.localPosition.y, moveth.transform.localPosition.z);
        if (movesY < 0)
        {
            movesY += Time.deltaTime / pendleMovespeed;
        }
        else if (movesY > 0)
        {
            movesY -= Time.deltaTime / pendleMovespeed;
        }
        moveth.transform.localPosition = new Vector3(moveth.transform.localPosition.x, movesY, moveth.transform.localPosition.z);

        if ((movesX <= 0.01f && movesX >= -0.01f) && (movesY <= 0.02f && movesY >= -0.02f))
        {
            pendleMove = false;

        }

    }

}
