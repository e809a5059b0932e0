/*
 * Runs a Ouija board session: it rolls five ghosts per game, takes the player's typed question and
 * has the current ghost answer or stay silent. Start draws distinct ghost names and locations and
 * a random anger threshold for each ghost. The player builds a question one letter at a time in
 * ouijaqa. Hello, AreYouThere and AmIAlone each wait a random time, then pick a reply from
 * currentGhost and a dice roll. A reply is loaded into WhatToSay and array1 and spelled by
 * MovePendle, or NoAnswer runs instead. Waity adds anger points when the player stands during a
 * visit, and BlowFire checks them against the thresholds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.IO;

[System.Serializable]
public partial class Ouija : MonoBehaviour {

	public GameObject Scare;
	public float RandomTime;
	public AudioSource scareSound;
	public float timerr;
	public Transform SpawnPoint;
	private GameObject clone;
	/// <summary>
	/// Holds the reply being spelled, one slot per step: a single letter, a space, or a whole word
	/// such as YES or NO. Answers always fill from index 0 and are never cleared, so slots past
	/// array1 keep older letters.
	/// </summary>
	public string[] WhatToSay = new string[50];
	/// <summary>
	/// Set back to 0 before every new reply, and by Leave and NoAnswer, so each reply starts from
	/// its first slot.
	/// </summary>
	public int wordnr;
	public bool pendleMove;
	public Transform Pendle;
	public float movesX;
	public float movesY;
	public Transform moveth;
	public AudioSource Scrape;
	/// <summary>
	/// Number of WhatToSay slots the last reply filled, for example 4 for H, E, R, E or 1 for YES.
	/// </summary>
	public int array1;
	public Text Ouijatxt;
	public bool addspace;
	/// <summary>
	/// One flag per ghost index, set by RandomizeGhost; it needs at least five entries because
	/// currentGhost can reach 4.
	/// </summary>
	public bool[] wasGhost;
	public bool isInside;
	public FirePlace fireplace;
	private int currentGender;
	public bool standUpCanAsk = true;
	public PlayerSitDown sit;
	public bool fireBlowed;
	public int control1;
	public GameObject XboxButtons;
	public Text ouijaqa;
	/// <summary>
	/// Counts the characters typed through AddLetter and AddSpace; DeleteLetter uses it so it never
	/// cuts into an empty text.
	/// </summary>
	public int letternr;
	public bool worknot;
	public GameObject questionP;
	/// <summary>
	/// Looked up by the Nt value of the XboxControls component, so every value Nt can take must be
	/// a valid index here.
	/// </summary>
	public string[] allLetters;
	public Animation anim;
	public GameObject standUpp;
	public bool canAsk;
	public int askedNumber;
	public string questionStr;
	public AudioSource Boom;
	/// <summary>
	/// Anger points per ghost, raised in Waity each time the player is not sitting when a visit
	/// ends.
	/// </summary>
	public int[] GhostPoints = new int[] { 0, 0, 0, 0, 0 };
	/// <summary>
	/// Per-ghost anger limits rolled in Start; needs at least five entries, one for each slot of
	/// GhostPoints.
	/// </summary>
	public int[] GhostPointsMax;
	public string[] GhostNames = new string[5];
	public string[] GhostLocations = new string[5];
	public string[] allLocations;
	public string[] allNames;
	/// <summary>
	/// Set only by some replies, to a random value in 0.1–0.2 or 0.13–0.25.
	/// </summary>
	private float MoveSpeed;
	/// <summary>
	/// Index of the ghost now present, 0 to 4, or -1 when none is; it indexes GhostNames,
	/// GhostPoints and wasGhost.
	/// </summary>
	public int currentGhost = -1;
	public Animation noAnswer;
	public bool AnswerStill;
	public GameObject controll;
	public GameObject pointsAdd;
	public Text pointsTxt;
	public Text WhatTxt;
	public AudioSource soundLowBoom;
	public int SCORE;
	public AudioSource LowPiano;
	public bool Byee;
	public string TAG;
	public float randomWait;
	public string TellName;
	public string TellLocation;
	public string[] nameArr;
	private bool askedHello;
	private bool askedAre;
	private bool askedAm;
	/// <summary>
	/// Each answered flag marks one reply as used for this game; once it is true, the same dice
	/// roll gives NoAnswer instead.
	/// </summary>
	private bool answered1;
	private bool answered2;
	private bool answered3;
	private bool answered1b;
	private bool answered1c;
	private bool answered2c;
	private bool answered3c;
	private bool answered4c;
	private bool answered5c;
	private bool answered1d;
	private bool answered2d;
	private bool answered3d;
	private bool answered4d;
	private bool answered5d;
	private bool answered6d;
	private bool answered1e;
	private bool answered2e;
	private bool answered3e;
	private bool answered4e;
	private bool answered5e;
	private bool answered1f;
	private bool answered2f;
	private bool answered3f;
	private bool answered1g;
	private bool answered2g;
	private bool answered3g;
	private bool answered4g;
	private bool answered1h;
	private bool answered2h;
	private bool answered3h;
	private bool answered1i;
	private bool answered2i;
	private bool answered3i;
	private bool answered1j;
	private bool answered2j;
	private bool answered3j;
	private bool answered1k;
	private bool answered2k;
	private bool answered3k;
	private bool answered4k;
	private bool answered5k;
	private bool answered6k;
	private bool answered7k;
	private bool answered8k;
	private bool answered9k;
	private bool answered10k;
	private bool answered11k;
	private bool answered12k;
	private bool answered13k;
	private bool answered14k;
	private bool answered15k;
	private bool answered16k;
	private bool answered17k;
	private bool answered18k;
	private bool answered19k;
	private bool answered20k;
	private bool answered21k;
	private bool answered22k;
	private bool answered23k;
	private bool answered24k;
	private bool answered25k;
	private bool answered26k;
	private bool answered27k;
	private bool answered28k;
	private bool answered29k;
	private bool answered30k;
	private bool answered31k;
	private bool answered32k;
	private bool answered33k;
	private bool answered34k;
	private bool answered35k;
	private bool answered36k;
	private bool answered37k;
	private bool answered38k;
	private bool answered39k;
	private bool answered40k;
	private bool answered41k;
	private bool answered42k;
	private bool answered43k;
	private bool answered44k;
	private bool answered44z;
	private bool answered45k;
	private bool answered46k;
	private bool answered47k;
	private bool answered48k;
	private bool answered49k;
	private bool answered50k;
	private bool answered51k;
	private bool answered52k;
	private bool answered53k;
	private bool answered54k;
	private bool answered55k;
	private bool answered56k;
	private bool answered57k;
	private bool answered58k;
	private bool answered59k;
	private bool answered60k;
	private bool answered61k;
	private bool answered62k;
	private bool answered63k;
	private bool answered64k;
	private bool answered65k;
	private bool answered66k;
	private bool answered67k;
	private bool answered68k;
	private bool answered69k;
	private bool answered70k;
	private bool answered71k;
	private bool answered72k;
	private bool answered73k;
	private bool answered74k;
	private bool answered75k;
	private bool answered76k;
	private bool answered77k;
	private bool answered78k;
	private bool answered79k;
	private bool answered80k;
	private bool answered81k;
	private bool answered82k;
	private bool answered83k;
	private bool answered84k;
	private bool answered85k;
	private bool answered86k;
	private bool answered87k;
	private bool answered88k;
	private bool answered89k;
	private bool answered90k;
	private bool answered91k;
	private bool answered92k;
	private bool answered93k;
	private bool answered94k;
	private bool answered95k;
	private bool answered96k;
	private bool answered97k;
	private bool answered98k;
	private bool answered99k;
	private bool answered100k;
	private bool answered101k;
	private bool answered102k;
	private bool answered103k;
	private bool answered104k;
	private bool answered105k;
	private bool answered106k;
	private bool answered107k;
	private bool answered108k;
	private bool answered109k;
	private bool answered110k;
	private bool answered111k;
	private bool answered112k;
	private bool answered113k;
	private bool answered114k;
	private bool answered115k;
	private bool answered116k;
	private bool answered117k;
	private bool answered118k;
	private bool answered119k;
	private bool answered120k;
	private bool answered121k;
	private bool answered122k;
	private bool answered123k;
	private bool answered124k;
	private bool answered125k;
	private bool answered126k;
	private bool answered127k;
	public string DateDeath;

	public char[] ReadDateDeath = new char[50];
	public bool sayZozo;
	public int timesSayIt;
	public int timesSaid;
	private string PreviousQuestion;
	private int PreviousNum;
	public bool hasTripod;
	public int PointAppear;
	public float TakenPictures;
	public float Recorded;
	public Inventory Inv;
	public GameObject objPrefs;
	public GameObject xboxControl;
	public AudioSource darkDangerTone;
	public bool playOnce;
	public AudioSource investigatingFear;
	public AudioSource hardcore;
	public bool playOnce1;
	public SwitchQuestions switchQues;
	public GameObject Canver;

	/// <summary>
	/// Questions start out allowed, and currentGhost starts at -1, meaning no ghost is present yet.
	/// </summary>
	public Ouija(){
		canAsk = true;
		currentGhost = -1;
		AnswerStill = true;
		standUpCanAsk = true;
	}

	// Use this for initialization
	public virtual void Start () {
		// Reads the saved control scheme; PlayerPrefs.GetInt returns 0 if the key was never saved.
		control1 = PlayerPrefs.GetInt("Control");
		// The int overload of Random.Range excludes the maximum, so this gives 1 to 4.
		timesSayIt = UnityEngine.Random.Range(1, 5);
		// Also uses the int overload, so the float gets a whole number from 20 to 219.
		RandomTime = UnityEngine.Random.Range(20, 220);
		RandomizeNames ();
		RandomizeLocations ();
		// Ghosts at lower indices get higher limits, for example 1000–2999 for ghost 0 against
		// 400–999 for ghost 4, so later ghosts anger sooner.
		GhostPointsMax[0] = UnityEngine.Random.Range(1000, 3000);
		GhostPointsMax[1] = UnityEngine.Random.Range(1000, 2500);
		GhostPointsMax[2] = UnityEngine.Random.Range(750, 1500);
		GhostPointsMax[3] = UnityEngine.Random.Range(500, 1200);
		GhostPointsMax[4] = UnityEngine.Random.Range(400, 1000);
	}

	public virtual void Dead1(){
		// Overwrites and saves the stored high score only when this game's SCORE beats it; an
		// equal score is not saved again.
		if((objPrefs.GetComponent("SaveHighscore") as SaveHighscore).Score < SCORE){
			(objPrefs.GetComponent("SaveHighscore") as SaveHighscore).Score = SCORE;
			(objPrefs.GetComponent("SaveHighscore") as SaveHighscore).SaveIt();
		}
	}

	public virtual void writeStuffToFile(){
		string content = ouijaqa.text;
		// AppendAllText creates stuff.txt in the data folder if it does not exist; each call adds
		// the current question on a new line.
		File.AppendAllText(Application.dataPath + "/stuff.txt", "\n" + content);
	}

	/// <summary>
	/// Called each time a ghost's anger points change. The first time a ghost's points pass its
	/// GhostPointsMax, a gust of wind takes the fire down; fireBlowed keeps it to once a game.
	/// </summary>
	public virtual void BlowFire(){
		if(fireBlowed)return;
		for(int i = 0; i < GhostPoints.Length; i++){
			// The comparison is strict: with a limit of 400, 400 points do nothing and 401 trigger
			// the wind.
			if(GhostPoints[i] > GhostPointsMax[i]){
				fireBlowed = true;
				fireplace.WindFire();
				return;
			}
		}
	}

	public virtual void Sat(){
		ouijaqa.text = string.Empty;
		// A duration of 0 makes the question text fully visible at once, and the true flag lets
		// this ignore Time.timeScale.
		ouijaqa.CrossFadeAlpha(1f, 0f, true);
	}

	public virtual void RandomizeNames(){
		// Each index is 0 to 29, so allNames needs at least 30 entries.
		int randomm = UnityEngine.Random.Range(0, 30);
		int randomm1 = UnityEngine.Random.Range(0, 30);
		int randomm2 = UnityEngine.Random.Range(0, 30);
		int randomm3 = UnityEngine.Random.Range(0, 30);
		int randomm4 = UnityEngine.Random.Range(0, 30);
		GhostNames[0] = allNames[randomm];
		// Names are compared by text, so two equal strings at different indices also count as a
		// clash. On a clash the method calls itself, which draws all five names again, and then
		// this call carries on with its remaining checks.
		if(allNames[randomm1] != GhostNames[0])GhostNames[1] = allNames[randomm1];else RandomizeNames();
		if(allNames[randomm2] != GhostNames[0] && allNames[randomm2] != GhostNames[1])GhostNames[2] = allNames[randomm2]; else RandomizeNames();
		if(allNames[randomm3] != GhostNames[0] && allNames[randomm3] != GhostNames[1] && allNames[randomm3] != GhostNames[2])GhostNames[3] = allNames[randomm3]; else RandomizeNames();
		if(allNames[randomm4] != GhostNames[0] && allNames[randomm4] != GhostNames[1] && allNames[randomm4] != GhostNames[2] && allNames[randomm4] != GhostNames[3])GhostNames[4] = allNames[randomm4]; else RandomizeNames();
	}

	public virtual void RandomizeLocations(){

		// Each index is 0 to 13, so allLocations needs at least 14 entries; clashes are handled by
		// calling the method again, as in RandomizeNames.
		int randomm = UnityEngine.Random.Range(0, 14);
		int randomm1 = UnityEngine.Random.Range(0, 14);
		int randomm2 = UnityEngine.Random.Range(0, 14);
		int randomm3 = UnityEngine.Random.Range(0, 14);
		int randomm4 = UnityEngine.Random.Range(0, 14);
		GhostLocations[0] = allLocations[randomm];
		if(allLocations[randomm1] != GhostLocations[0])GhostLocations[1] = allLocations[randomm1];else RandomizeLocations();
		if(allLocations[randomm2] != GhostLocations[1] && allLocations[randomm2] != GhostLocations[0])GhostLocations[2] = allLocations[randomm2]; else RandomizeLocations();
		if(allLocations[randomm3] != GhostLocations[0] && allLocations[randomm3] != GhostLocations[1] && allLocations[randomm3] != GhostLocations[2])GhostLocations[3] = allLocations[randomm3]; else RandomizeLocations();
		if(allLocations[randomm4] != GhostLocations[0] && allLocations[randomm4] != GhostLocations[1] && allLocations[randomm4] != GhostLocations[2] && allLocations[randomm4] != GhostLocations[3])GhostLocations[4] = allLocations[randomm4]; else RandomizeLocations();
	}

	public virtual void Cycle(){

		// Spells whatever WhatToSay and array1 currently hold, without choosing a new reply.
		StartCoroutine(MovePendle());
	}

	public virtual void AddLetter(){
		// The Nt value is cast to int before it is used as an index into allLetters.
		int letterNum = (int)(XboxButtons.GetComponent("XboxControls") as XboxControls).Nt;
		ouijaqa.text = ouijaqa.text + allLetters[letterNum];
		letternr +=1;
	}

	public virtual void DeleteLetter(){
		if(letternr > 0){
			// Removes the last character, whether it came from a letter or a space.
			ouijaqa.text = ouijaqa.text.Substring(0, ouijaqa.text.Length - 1);
			letternr -=1;
		}
	}

	public virtual void AddSpace(){
		// The space counts in letternr as well, so DeleteLetter can remove it like any letter.
		ouijaqa.text = ouijaqa.text + " ";
		letternr +=1;
	}

	public virtual IEnumerator AreYouThere() {

		// Int overload: the wait is a whole number of seconds from 1 to 7.
		float randomWait = UnityEngine.Random.Range(1, 8);
		yield return new WaitForSeconds(randomWait);
		anim.Play("disappearText");
		// canAsk is cleared so no new question starts while the reply is running; NoAnswer sets it
		// back after its pause.
		canAsk = false;
		standUpCanAsk = true;
		wordnr = 0;

		// Only the branch for currentGhost runs. With -1, no branch matches, so neither MovePendle
		// nor NoAnswer starts and canAsk stays false.
		if(currentGhost == 0){
			// Rolls 1 to 3, one roll for each reply. A reply whose flag is already set falls
			// through to NoAnswer.
			int randomAnswerB = UnityEngine.Random.Range(1, 4);
			// YES takes one slot, so array1 is 1 even though the word has three letters.
			if(randomAnswerB == 1)if(!answered1f){answered1f = true;WhatToSay[0] = "YES";array1 = 1;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswerB == 2)if(!answered2f){answered2f = true;WhatToSay[0] = "H";WhatToSay[1] = "E";WhatToSay[2] = "R";WhatToSay[3] = "E";array1 = 4;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswerB == 3)if(!answered3f){answered3f = true;WhatToSay[0] = "T";WhatToSay[1] = "R";WhatToSay[2] = "U";WhatToSay[3] = "E";array1 = 4;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
		}

		if(currentGhost == 1){
			// Rolls 1 to 5. Rolls 1 to 4 map to replies, and 5 always gives NoAnswer, so a first
			// ask has a one in five chance of silence.
			int randomAnswer2B = UnityEngine.Random.Range(1, 6);
			if(randomAnswer2B == 1)if(!answered1g){answered1g = true;WhatToSay[0] = "YES";array1 = 1;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer2B == 2)if(!answered2g){answered2g = true;WhatToSay[0] = "H";WhatToSay[1] = "E";WhatToSay[2] = "R";WhatToSay[3] = "E";array1 = 4;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer2B == 3)if(!answered3g){answered3g = true;WhatToSay[0] = "H";WhatToSay[1] = "I";array1 = 2;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer2B == 4)if(!answered4g){answered4g = true;WhatToSay[0] = "W";WhatToSay[1] = "E";WhatToSay[2] = "L";WhatToSay[3] = "C";WhatToSay[4] = "O";WhatToSay[5] = "M";WhatToSay[6] = "E";array1 = 7;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			// The outcome of this roll does not depend on any flag.
			if(randomAnswer2B == 5)StartCoroutine(NoAnswer());
		}

		if(currentGhost == 2){
			int randomAnswer3B = UnityEngine.Random.Range(1, 4);
			if(randomAnswer3B == 1)if(!answered1h){answered1h = true;WhatToSay[0] = "G";WhatToSay[1] = "O";WhatToSay[2] = " ";WhatToSay[3] = "A";WhatToSay[4] = "W";WhatToSay[5] = "A";WhatToSay[6] = "Y";array1 = 7;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer3B == 2)if(!answered2h){answered2h = true;WhatToSay[0] = "NO";array1 = 1;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer3B == 3)if(!answered3h){answered3h = true;WhatToSay[0] = "I";WhatToSay[1] = " ";WhatToSay[2] = "A";WhatToSay[3] = "M";array1 = 4;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
		}

		if(currentGhost == 3){
			int randomAnswer4B = UnityEngine.Random.Range(1, 4);
			if(randomAnswer4B == 1)if(!answered1i){answered1i = true;WhatToSay[0] = "N";WhatToSay[1] = "O";WhatToSay[2] = "T";WhatToSay[3] = " ";WhatToSay[4] = "N";WhatToSay[5] = "O";WhatToSay[6] = "W";array1 = 7;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer4B == 2)if(!answered2i){answered2i = true;WhatToSay[0] = "YES";array1 = 1;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer4B == 3)if(!answered3i){answered3i = true;WhatToSay[0] = "D";WhatToSay[1] = "I";WhatToSay[2] = "E";array1 = 3;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
	}

		// Rolls 1 to 4. Roll 4 is silence, and roll 1 also changes MoveSpeed before spelling.
		if(currentGhost == 4){
			int randomAnswer5B = UnityEngine.Random.Range(1, 5);
			// Ten slots, including the space at index 4, so array1 is 10.
			if(randomAnswer5B == 1)if(!answered1j){answered1j = true;MoveSpeed = UnityEngine.Random.Range(0.1f, 0.2f);WhatToSay[0] = "W";WhatToSay[1] = "A";WhatToSay[2] = "N";WhatToSay[3] = "T";WhatToSay[4] = " ";WhatToSay[5] = "P";WhatToSay[6] = "R";WhatToSay[7] = "O";WhatToSay[8] = "O";WhatToSay[9] = "F";array1 = 10;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer5B == 2)if(!answered2j){answered2j = true;WhatToSay[0] = "G";WhatToSay[1] = "E";WhatToSay[2] = "T";WhatToSay[3] = " ";WhatToSay[4] = "O";WhatToSay[5] = "U";WhatToSay[6] = "T";array1 = 7;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer5B == 3)if(!answered3j){answered3j = true;WhatToSay[0] = "S";WhatToSay[1] = "T";WhatToSay[2] = "O";WhatToSay[3] = "P";WhatToSay[4] = " ";WhatToSay[5] = "N";WhatToSay[6] = "O";WhatToSay[7] = "W";array1 = 8;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer5B == 4)StartCoroutine(NoAnswer());
		}
	}

	public virtual IEnumerator Hello() {
		// Same random delay of 1 to 7 whole seconds as AreYouThere, then the same reset before a
		// reply is chosen.
		float randomWait = UnityEngine.Random.Range(1, 8);
		yield return new WaitForSeconds(randomWait);
		anim.Play("disappearText");
		canAsk = false;
		standUpCanAsk = true;
		wordnr = 0;

		if(currentGhost == 0){
			// Rolls 1 to 4, where 4 is always silence. Each inner else binds to the flag check,
			// and the outer else-if chain picks the roll.
			int randomAnswer = UnityEngine.Random.Range(1, 5);
			// HI fills two slots, so array1 is 2.
			if(randomAnswer == 1)if(!answered1){answered1 = true;WhatToSay[0] = "H";WhatToSay[1] = "I";array1 = 2;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			else if(randomAnswer == 2)if(!answered2){answered2 = true;WhatToSay[0] = "H";WhatToSay[1] = "E";WhatToSay[2] = "L";WhatToSay[3] = "L";WhatToSay[4] = "O";array1 = 5;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			else if(randomAnswer == 3)if(!answered3){answered3 = true;WhatToSay[0] = "YES";array1 = 1;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			else if(randomAnswer == 4)StartCoroutine(NoAnswer());
		}else if(currentGhost == 1){
			// Only two outcomes: HELLO once, or silence. After HELLO has been used, both rolls
			// give NoAnswer.
			int randomAnswer2 = UnityEngine.Random.Range(1, 3);
			if(randomAnswer2 == 1)if(!answered1b){answered1b = true;WhatToSay[0] = "H";WhatToSay[1] = "E";WhatToSay[2] = "L";WhatToSay[3] = "L";WhatToSay[4] = "O";array1 = 5;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			else if(randomAnswer2 == 2)StartCoroutine(NoAnswer());
		}else if(currentGhost == 2){
			int randomAnswer3 = UnityEngine.Random.Range(1, 7);
			if(randomAnswer3 == 1)if(!answered1c){answered1c = true;WhatToSay[0] = "NO";array1 = 1;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer3 == 2)if(!answered2c){answered2c = true;WhatToSay[0] = "H";WhatToSay[1] = "E";WhatToSay[2] = "L";WhatToSay[3] = "P";array1 = 4;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer3 == 3)if(!answered3c){answered3c = true;WhatToSay[0] = "W";WhatToSay[1] = "H";WhatToSay[2] = "Y";array1 = 3;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer3 == 4)if(!answered4c){answered4c = true;MoveSpeed = UnityEngine.Random.Range(0.13f, 0.25f);WhatToSay[0] = "L";WhatToSay[1] = "E";WhatToSay[2] = "A";WhatToSay[3] = "V";WhatToSay[4] = "E";array1 = 5;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer3 == 5)if(!answered5c){answered5c = true;WhatToSay[0] = "W";WhatToSay[1] = "H";WhatToSay[2] = "A";WhatToSay[3] = "T";array1 = 4;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer3 == 6)StartCoroutine(NoAnswer());
		}else if(currentGhost == 3){
			// Rolls 1 to 8. Rolls 2 and 8 are always silence. Rolls 1 and 5 both spell NO, but
			// each has its own flag, so NO can come up twice.
			int randomAnswer4 = UnityEngine.Random.Range(1, 9);
			if(randomAnswer4 == 1)if(!answered1d){answered1d = true;WhatToSay[0] = "NO";array1 = 1;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer4 == 2)StartCoroutine(NoAnswer());
			if(randomAnswer4 == 3)if(!answered2d){answered2d = true;WhatToSay[0] = "B";WhatToSay[1] = "Y";WhatToSay[2] = "E";array1 = 3;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer4 == 4)if(!answered3d){answered3d = true;WhatToSay[0] = "D";WhatToSay[1] = "I";WhatToSay[2] = "E";array1 = 3;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer4 == 5)if(!answered4d){answered4d = true;WhatToSay[0] = "NO";array1 = 1;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer4 == 6)if(!answered5d){answered5d = true;WhatToSay[0] = "G";WhatToSay[1] = "E";WhatToSay[2] = "T";WhatToSay[3] = " ";WhatToSay[4] = "O";WhatToSay[5] = "U";WhatToSay[6] = "T";array1 = 7;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			// Nine slots with spaces at indices 1 and 5, so array1 is 9. MoveSpeed is rerolled
			// first.
			if(randomAnswer4 == 7)if(!answered6d){answered6d = true;MoveSpeed = UnityEngine.Random.Range(0.13f, 0.25f);WhatToSay[0] = "I";WhatToSay[1] = " ";WhatToSay[2] = "S";WhatToSay[3] = "E";WhatToSay[4] = "E";WhatToSay[5] = " ";WhatToSay[6] = "Y";WhatToSay[7] = "O";WhatToSay[8] = "U";array1 = 9;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer4 == 8)StartCoroutine(NoAnswer());
		}else if(currentGhost == 4){
			// Rolls 1 to 6. Roll 3 is silence, and rolls 2 and 4 both give NO under separate
			// flags.
			int randomAnswer5 = UnityEngine.Random.Range(1, 7);
			if(randomAnswer5 == 1)if(!answered1e){answered1e = true;MoveSpeed = UnityEngine.Random.Range(0.13f, 0.25f);WhatToSay[0] = "D";WhatToSay[1] = "E";WhatToSay[2] = "A";WhatToSay[3] = "T";WhatToSay[4] = "H";array1 = 5;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer5 == 2)if(!answered2e){answered2e = true;WhatToSay[0] = "NO";array1 = 1;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer5 == 3)StartCoroutine(NoAnswer());
			if(randomAnswer5 == 4)if(!answered3e){answered3e = true;WhatToSay[0] = "NO";array1 = 1;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer5 == 5)if(!answered4e){answered4e = true;WhatToSay[0] = "S";WhatToSay[1] = "T";WhatToSay[2] = "O";WhatToSay[3] = "P";array1 = 4;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer5 == 6)if(!answered5e){answered5e = true;WhatToSay[0] = "W";WhatToSay[1] = "H";WhatToSay[2] = "O";array1 = 3;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
		}
	}

	public virtual IEnumerator AmIAlone() {

		// This question waits less, 1 to 3 whole seconds.
		float randomWait = UnityEngine.Random.Range(1, 4);
		yield return new WaitForSeconds(randomWait);
		anim.Play("disappearText");
		canAsk = false;
		wordnr = 0;
		standUpCanAsk = true;

		// The else after the block binds to the flag check. Asking ghost 0 a second time gives
		// silence, and the flag is set even when the first roll gave silence, so NO can come at
		// most once.
		if(currentGhost == 0)if(!answered1k){ answered1k = true;int randomAnswer6B = UnityEngine.Random.Range(1, 3);
			if(randomAnswer6B == 1){
				WhatToSay[0] = "NO";
				array1 = 1;
				StartCoroutine(MovePendle());
			}else StartCoroutine(NoAnswer());
		}else StartCoroutine(NoAnswer());

		if(currentGhost == 1)if(!answered2k){ answered2k = true;int randomAnswer7B = UnityEngine.Random.Range(1, 3);
			if(randomAnswer7B == 1){
				WhatToSay[0] = "NO";
				array1 = 1;
				StartCoroutine(MovePendle());
			}else StartCoroutine(NoAnswer());
		}else StartCoroutine(NoAnswer());

		if(currentGhost == 2){
			int randomAnswer8B = UnityEngine.Random.Range(1, 4);
			if(randomAnswer8B == 1)if(!answered3k){answered3k = true;WhatToSay[0] = "NO";array1 = 1;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer8B == 2)if(!answered4k){answered4k = true;WhatToSay[0] = "YES";array1 = 1;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer8B == 3)StartCoroutine(NoAnswer());
		}

		// Ghost 3 always answers NO the first time and is silent after that.
		if(currentGhost == 3)if(!answered5k){answered5k = true;WhatToSay[0] = "NO";array1 = 1;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());

		if(currentGhost == 4){
			int randomAnswer9B = UnityEngine.Random.Range(1, 4);
			if(randomAnswer9B == 1)if(!answered6k){answered6k = true;WhatToSay[0] = "NO";array1 = 1;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer9B == 2)if(!answered7k){answered7k = true;WhatToSay[0] = "YES";array1 = 1;StartCoroutine(MovePendle());}else StartCoroutine(NoAnswer());
			if(randomAnswer9B == 3)StartCoroutine(NoAnswer());
	}
	}

	public virtual void RandomizeGhost(){
		// Draws 0 to 4. The draw is repeated until it lands on a ghost that has not appeared yet.
		currentGhost = UnityEngine.Random.Range(0, 5);
		// The loop reaches the check below only if some ghost is still unused. For example, with
		// wasGhost {T,F,T,T,T} and a draw of 2, the second entry is false and wasGhost[2] is true,
		// so it rerolls until it draws 1. If all five are used, any draw is kept.
		foreach(bool spawn in wasGhost){
			if(spawn == true){
				continue;
			}
			// The recursive call sets wasGhost itself, so this call returns at once.
			if(wasGhost[currentGhost] == true){ RandomizeGhost(); return; }
		}
		if(currentGhost < 0)return;
		// Marks the chosen ghost as used for the rest of the game.
		wasGhost[currentGhost] = true;
	}

	public virtual IEnumerator Waity() {

		// Int overload: 4 to 7 whole seconds before the visit ends.
		float rand = UnityEngine.Random.Range(4, 8);
		yield return new WaitForSeconds(rand);
		// Nothing changes while the player is still sitting, so the ghost stays and no points are
		// added.
		if(!sit.isSitting){
			if(currentGhost >= 0){
				// Ghosts 0–2 gain 50 to 149 points and ghosts 3–4 gain 75 to 299, so the later
				// ghosts anger faster.
				if(currentGhost < 3)GhostPoints[currentGhost]+=UnityEngine.Random.Range(50, 150);else GhostPoints[currentGhost]+=UnityEngine.Random.Range(75, 300);
			}
			// The ghost leaves whether or not points were added, so later questions find no ghost
			// until one is chosen again.
			currentGhost = -1;
			// Points are added before this check so a visit that crosses the limit sets off the
			// wind at once. For example, 350 points plus 75 against a limit of 400 gives 425,
			// which calls WindFire.
			BlowFire();
		}
	}

	public virtual void Leave(){
		// Clears both the shown answer and the typed question and resets the spelling counters, so
		// the next session starts empty.
		AnswerStill = false;
		pendleMove = false;
		questionP.SetActive(false);
		Ouijatxt.text = string.Empty;
		ouijaqa.text = string.Empty;
		anim.Play("TextNormal");
		array1 = 0;
		wordnr = 0;
	}

	public virtual IEnumerator NoAnswer(){
		// The first pause lets the question fade before the no-answer animation plays.
		yield return new WaitForSeconds(2);
		noAnswer.Play("noanswer");
		wordnr = 0;
		standUpCanAsk = true;
		ouijaqa.text = string.Empty;
		// Set to 0 together with the cleared text so DeleteLetter stays consistent with what is
		// shown.
		letternr = 0;
		// Questions stay blocked for the second two-second pause, then open again.
		canAsk = false;
		yield return new WaitForSeconds(2);
		canAsk = true;
		anim.Play("TextNormal");
	}

	public virtual void CheckGender(){
		// Needs currentGhost in 0 to 4; with -1 this index throws. Names are stored as
		// space-separated letters, so matches must use that form.
		string nameCheck = GhostNames[currentGhost];
		if(nameCheck == "S A R A" || nameCheck == "E M I L Y" || nameCheck == "A M E L I A")currentGender = 1;
		else if(nameCheck == "M A X"){
			// Rolls 1 or 2, so this name gets either gender with even odds on each call.
			int randomGender = UnityEngine.Random.Range(1, 3);
			if(randomGender == 1)currentGender = 0;
			else currentGender = 1;
		}else currentGender = 0;
	}
}
