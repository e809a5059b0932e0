/*
 * Loads the Main scene through the test harness and checks the first spirit board (Ouija), its
 * seat, the second board (Ouija2) and the start command loop by the state they expose after
 * simulated input. The helpers build on each other: Sit loads, walks and holds E, Ask types a
 * question and presses Return, and Answer steps time until the board takes questions again while
 * recording what the reply displayed. Tests that check exact replies seed UnityEngine.Random first
 * or bind a ghost by hand before asking. Many tests end by asserting that Thrown() is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The spirit board in the "Main" scene as the example builds it: sitting down and standing up,
/// typing and asking, the ghost's answers spelled by the planchette, points, music and high score.
/// </summary>
public class BoardTests : GameTest
{
	static Ouija Board { get { return One<Ouija>(); } }
	static PlayerSitDown Seat { get { return One<PlayerSitDown>(); } }

	static void Press(KeyCode key)
	{
		// Runs 0.1 after the press, so the press has been handled before the caller asserts on its
		// effect.
		Driver.Press(key);
		Driver.Run(0.1f);
	}

	/// <summary>Loads the game, walks up to the board and sits down.</summary>
	static Ouija Sit()
	{
		Load("Main");
		Walk(0.5f);
		HoldE(0.7f);
		// Fails here, before any board state is read, if the walk and the 0.7 hold did not seat
		// the player.
		Assert.True(Seat.isSitting);
		return Board;
	}

	static void Ask(string question)
	{
		Program.Type(question);
		// Only one step follows Return, so the caller sees the state right after the question was
		// taken, such as TAG and currentGhost in the Job 3 test.
		Driver.Press(KeyCode.Return);
		Driver.Step();
	}

	/// <summary>
	/// Runs until the board is free for the next question; returns each text the answer showed,
	/// "(none)" for the no-answer cue.
	/// </summary>
	static List<string> Answer(float limit = 60f)
	{
		var shown = new List<string>();
		// Polls in 0.1 increments up to limit, so the default of 60 allows at most 600 steps.
		for (float t = 0f; t < limit; t += 0.1f)
		{
			Driver.Step(0.1f);
			// The no-answer cue is checked first, so while it plays the entry is "(none)" whatever
			// Ouijatxt shows.
			string text = Board.noAnswer.IsPlaying("noanswer") ? "(none)" : Board.Ouijatxt.text;
			// Empty text is skipped and a text equal to the last entry is not added again, so a
			// text shown across many steps is recorded once; a reply growing H, HE, HEL is
			// recorded as those three entries.
			if (text != "" && (shown.Count == 0 || shown[shown.Count - 1] != text))
				shown.Add(text);
			// The t > 1 guard keeps the loop running through its first 1.0 of time even if canAsk
			// is already true.
			if (Board.canAsk && t > 1f)
				break;
		}
		// Running out of limit with the board still busy fails the test here instead of returning
		// a partial list.
		Assert.True(Board.canAsk);
		return shown;
	}

	static List<string> Spelled(string word)
	{
		// Builds the prefixes a letter-by-letter spelling shows, dropping any that end in a space:
		// "HI YO" gives H, HI, HI Y, HI YO, since "HI " is dropped.
		return Enumerable.Range(1, word.Length).Select(n => word.Substring(0, n)).Where(s => !s.EndsWith(" ")).ToList();
	}

	// Job 1
	[Fact]
	public void HoldingENearTheBoardSitsDownAndHoldingItAgainStandsUpAndTheGhostLeavesAngry()
	{
		Load("Main");
		Ouija ouija = Board;
		Walk(0.5f);
		Assert.True(Seat.isOn);
		Assert.True(Seat.isInfront);
		// A 0.3 hold leaves the player standing; the 0.7 hold that follows sits.
		HoldE(0.3f);
		Assert.False(Seat.isSitting);
		HoldE(0.7f);
		Assert.True(Seat.isSitting);
		Assert.True(ouija.canAsk);
		Assert.Equal("", ouija.ouijaqa.text);
		Driver.Run(1.5f);
		Assert.InRange(Scenes.Player.transform.position.z, 1.95f, 2f);
		// Binds ghost 2 by hand and leaves with "HI" pending; standing up clears the typed
		// question.
		ouija.currentGhost = 2;
		Program.Type("HI");
		HoldE(0.7f);
		Assert.False(Seat.isSitting);
		Assert.Equal("", ouija.ouijaqa.text);
		// The ghost is still bound 3.5 after standing and gone after 4 more, by which point
		// GhostPoints[2] has risen into 50..149.
		Driver.Run(3.5f, 0.1f);
		Assert.Equal(2, ouija.currentGhost);
		Driver.Run(4f, 0.1f);
		Assert.Equal(-1, ouija.currentGhost);
		Assert.InRange(ouija.GhostPoints[2], 50, 149);
		Assert.True(Scenes.Player.GetComponent<CharacterController>().enabled);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void AGhostStaysWhenThePlayerSitsBackDownInTime()
	{
		Ouija ouija = Sit();
		ouija.currentGhost = 3;
		HoldE(0.7f);
		// Sitting back down after 1.5 comes within the 3.5 that Job 1 showed the ghost staying, so
		// it stays and gains no points.
		Driver.Run(1.5f, 0.1f);
		HoldE(0.7f);
		Assert.True(Seat.isSitting);
		Driver.Run(8f, 0.1f);
		Assert.Equal(3, ouija.currentGhost);
		Assert.Equal(0, ouija.GhostPoints[3]);
	}

	// Job 2
	[Fact]
	public void KeysTypeTheQuestionBackspaceDeletesAndTheLengthIsCapped()
	{
		Ouija ouija = Sit();
		Assert.Equal("", ouija.ouijaqa.text);
		// The leading space is dropped and letters come out upper case.
		Program.Type(" it's me, ok?");
		Assert.Equal("IT'S ME, OK?", ouija.ouijaqa.text);
		Assert.True(ouija.questionP.activeSelf);
		Press(KeyCode.Backspace);
		Assert.Equal("IT'S ME, OK", ouija.ouijaqa.text);
		// 80 more letters on top of the 11 left stop at 75 in total.
		Program.Type(new string('a', 80));
		Assert.Equal(75, ouija.ouijaqa.text.Length);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TypingRulesKeepLetternrInStepWithTheText()
	{
		Ouija ouija = Sit();
		// A question mark key with nothing typed adds nothing; Backspace then has nothing to delete.
		Driver.Hold(KeyCode.LeftShift);
		Press(KeyCode.Question);
		Driver.Release(KeyCode.LeftShift);
		Press(KeyCode.Backspace);
		Assert.Equal("", ouija.ouijaqa.text);
		Assert.Equal(0, ouija.letternr);
		// Repeated spaces and punctuation are typed once; the question cannot start with a space.
		Program.Type("  so  ..,, yes");
		Assert.Equal("SO ., YES", ouija.ouijaqa.text);
		Assert.Equal(ouija.ouijaqa.text.Length, ouija.letternr);
		// Return with nothing typed asks nothing.
		for (int i = 0; i < 12; i++)
			Press(KeyCode.Backspace);
		Press(KeyCode.Return);
		Assert.True(ouija.canAsk);
		Assert.Equal(0, ouija.askedNumber);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TabRecallsTheLastQuestion()
	{
		Ouija ouija = Sit();
		// The seed makes the random choice of ghost and reply repeatable.
		UnityEngine.Random.InitState(3);
		Ask("HELLO");
		Answer();
		Assert.Equal("", ouija.ouijaqa.text);
		Press(KeyCode.Tab);
		Assert.Equal("HELLO", ouija.ouijaqa.text);
		Press(KeyCode.Backspace);
		Assert.Equal("HELL", ouija.ouijaqa.text);
	}

	[Fact]
	public void AQuestionTypedWhileTheLastAnswerFadesIsClearedWithItAndBackspaceHasNothingToDelete()
	{
		Ouija ouija = Sit();
		UnityEngine.Random.InitState(3);
		Ask("HELLO");
		// Steps up to 400 times 0.1 until the whole of HELLO is shown.
		for (int i = 0; i < 400 && ouija.Ouijatxt.text != "HELLO"; i++)
			Driver.Step(0.1f);
		Assert.Equal("HELLO", ouija.Ouijatxt.text);
		HoldE(0.7f);
		Assert.False(Seat.isSitting);
		Driver.Run(1.2f);
		HoldE(0.7f);
		Assert.True(Seat.isSitting);
		// AB is typed while the answer is still shown and is expected to be gone within 3, with
		// letternr back at 0.
		Program.Type("AB");
		Assert.Equal("AB", ouija.ouijaqa.text);
		Driver.Run(3f);
		Assert.Equal("", ouija.ouijaqa.text);
		Press(KeyCode.Backspace);
		Assert.Equal("", ouija.ouijaqa.text);
		Assert.Equal(0, ouija.letternr);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TheControllerSitsAndTypesWithTheOnScreenKeyboard()
	{
		// Control 1 is set before loading; this test then sits with Fire1 instead of holding E.
		PlayerPrefs.SetInt("Control", 1);
		Load("Main");
		Ouija ouija = Board;
		Walk(0.5f);
		Driver.PressButton("Fire1");
		Driver.Run(0.5f);
		Assert.True(Seat.isSitting);
		Assert.True(ouija.XboxButtons.activeSelf);
		XboxControls keys = ouija.XboxButtons.GetComponent<XboxControls>();
		// Holding Horizontal at -1 for 0.2 is expected to leave Nt in 24..27, and its integer part
		// indexes allLetters.
		Driver.SetAxis("Horizontal", -1f);
		Driver.Run(0.2f);
		Driver.SetAxis("Horizontal", 0f);
		Driver.Step();
		Assert.InRange(keys.Nt, 24f, 27f);
		string letter = ouija.allLetters[(int)keys.Nt];
		ouija.AddLetter();
		ouija.AddSpace();
		ouija.AddLetter();
		Assert.Equal(letter + " " + letter, ouija.ouijaqa.text);
		// Four deletes against three characters also cover deleting from an empty question.
		ouija.DeleteLetter();
		ouija.DeleteLetter();
		ouija.DeleteLetter();
		ouija.DeleteLetter();
		Assert.Equal("", ouija.ouijaqa.text);
		Assert.Empty(Thrown());
	}

	// Job 3
	[Fact]
	public void ReturnAsksAndTheBoundGhostSpellsItsReplyLetterByLetter()
	{
		Ouija ouija = Sit();
		UnityEngine.Random.InitState(3);
		Ask("HELLO");
		Assert.Contains("Greeting", ouija.TAG);
		Assert.InRange(ouija.currentGhost, 0, 4);
		// Exactly one ghost is marked used after the first question.
		Assert.Equal(1, ouija.wasGhost.Count(b => b));
		var arrivals = new List<Vector3>();
		string last = "";
		// Ends when the board is free again after something was shown, or after 400 steps.
		for (int i = 0; i < 400 && !(ouija.canAsk && last != ""); i++)
		{
			Driver.Step(0.1f);
			if (ouija.Ouijatxt.text != last && ouija.Ouijatxt.text != "")
			{
				last = ouija.Ouijatxt.text;
				// One planchette position is taken per new text, so HELLO gives five, one per
				// letter.
				arrivals.Add(ouija.Pendle.localPosition);
			}
		}
		Assert.Equal("HELLO", last);
		Assert.Equal(5, arrivals.Count);
		Assert.Equal(new Vector3(-0.0538f, 0.0122f, 0f), arrivals[0]);
		Assert.Equal(new Vector3(0.1046f, -0.0713f, 0f), arrivals[4]);
		Assert.Equal("", ouija.Ouijatxt.text);
		// GhostNames hold spaced letters; with the spaces removed they give the word that is
		// spelled.
		string name = ouija.GhostNames[ouija.currentGhost].Replace(" ", "");
		Ask("WHAT IS YOUR NAME?");
		Assert.Equal(Spelled(name), Answer());
		Ask("HELLO");
		// The same question asked a second time gets the no-answer cue instead of a reply.
		Assert.Equal(new[] { "(none)" }, Answer());
		Assert.Empty(Thrown());
	}

	[Fact]
	public void APreparedQuestionFromANoteIsChosenInTheListAndAsked()
	{
		// With notes 10 and 4 set, the picker shows HELLO first and ARE YOU THERE? next.
		PlayerPrefs.SetInt("note10", 1);
		PlayerPrefs.SetInt("note4", 1);
		Ouija ouija = Sit();
		SwitchQuestions list = ouija.switchQues;
		Press(KeyCode.LeftControl);
		Assert.True(ouija.Canver.activeSelf);
		Assert.Equal("HELLO", list.ques);
		Press(KeyCode.RightArrow);
		Assert.Equal("ARE YOU THERE?", list.ques);
		// One right and two lefts bring the picker back to HELLO.
		Press(KeyCode.RightArrow);
		Press(KeyCode.LeftArrow);
		Press(KeyCode.LeftArrow);
		Assert.Equal("HELLO", list.ques);
		Press(KeyCode.Return);
		Assert.False(ouija.Canver.activeSelf);
		Assert.Equal("HELLO", ouija.ouijaqa.text);
		Assert.Contains("Greeting", ouija.TAG);
		Assert.Equal(1, ouija.askedNumber);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void ANoteByTheBoardIsTakenWithALookAndAClickAndItsQuestionJoinsTheList()
	{
		Load("Main");
		GameObject note = GameObject.Find("QuestionNote4");
		Face(note);
		Click();
		Assert.Equal(4, Board.switchQues.collectedItems[0]);
		Assert.Equal(1, PlayerPrefs.GetInt("note4"));
		// A taken note is moved down to y -1000.
		Assert.Equal(-1000f, note.transform.position.y);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void ThePickerOpensOnlyWhileSeatedAndAnEmptyListAsksNothing()
	{
		Load("Main");
		Ouija ouija = Board;
		Press(KeyCode.LeftControl);
		Assert.False(ouija.Canver.activeSelf);
		Walk(0.5f);
		HoldE(0.7f);
		// AB typed before the picker opens is gone after Return on the empty list.
		Program.Type("AB");
		Press(KeyCode.LeftControl);
		Assert.True(ouija.Canver.activeSelf);
		Press(KeyCode.Return);
		Assert.True(ouija.Canver.activeSelf);
		Assert.Equal(0, ouija.askedNumber);
		// The empty pick leaves an empty question, with nothing for Backspace to delete.
		Assert.Equal("", ouija.ouijaqa.text);
		Press(KeyCode.Backspace);
		Assert.Equal(0, ouija.letternr);
		Assert.Empty(Thrown());
		Press(KeyCode.LeftControl);
		Assert.False(ouija.Canver.activeSelf);
	}

	[Fact]
	public void TheFirstQuestionBindsAGhostEvenWhenItGetsNoAnswerASwearAngersItAndShortQuestionsGetSilence()
	{
		Ouija ouija = Sit();
		Ask("IS IT RAINING");
		Assert.InRange(ouija.currentGhost, 0, 4);
		// With no seed set, only the range of currentGhost and the no-answer cue are checked.
		Assert.Equal(new[] { "(none)" }, Answer());
		int ghost = ouija.currentGhost;
		int before = ouija.GhostPoints[ghost];
		Ask("SHIT");
		Assert.Equal(new[] { "(none)" }, Answer());
		// The swear adds at least 110 points to the bound ghost and leaves it bound.
		Assert.True(ouija.GhostPoints[ghost] - before >= 110);
		Assert.Equal(ghost, ouija.currentGhost);
		// A short "do you" question gets silence too, and the board is free again after it.
		Ask("DO YOU?");
		Assert.Equal(new[] { "(none)" }, Answer());
	}

	[Fact]
	public void NamesAreSpelledFromTheirSpacedLettersAndTheSameFormGivesTheGender()
	{
		Ouija ouija = Sit();
		// Name and location are set by hand in spaced form to check they are spelled with the
		// spaces removed.
		ouija.currentGhost = 0;
		ouija.GhostNames[0] = "S A R A";
		Ask("WHO ARE YOU?");
		Assert.Equal(Spelled("SARA"), Answer());
		Ask("ARE YOU A GIRL?");
		Assert.Equal(new[] { "YES" }, Answer());
		ouija.currentGhost = 1;
		ouija.GhostLocations[1] = "S W E D E N";
		Ask("WHERE ARE YOU FROM?");
		Assert.Equal(Spelled("SWEDEN"), Answer());
		Assert.Empty(Thrown());
	}

	[Fact]
	public void EachCallOfRandomizeGhostTakesOneNewGhostUntilAllFiveWereUsed()
	{
		Load("Main");
		Ouija ouija = Board;
		// Five distinct names and five distinct locations.
		Assert.Equal(5, ouija.GhostNames.Distinct().Count());
		Assert.Equal(5, ouija.GhostLocations.Distinct().Count());
		var seen = new List<int>();
		// This seed's second roll hits the ghost already used.
		UnityEngine.Random.InitState(4);
		for (int i = 1; i <= 5; i++)
		{
			ouija.RandomizeGhost();
			Assert.Equal(i, ouija.wasGhost.Count(b => b));
			seen.Add(ouija.currentGhost);
		}
		Assert.Equal(5, seen.Distinct().Count());
		// A sixth call, after all five were used, still gives an index in 0..4.
		ouija.RandomizeGhost();
		Assert.InRange(ouija.currentGhost, 0, 4);
	}

	// Job 4
	[Fact]
	public void ArrivedLettersPayPointsForTripodAndGoProAndTheScoreRaisesTheMusic()
	{
		// Tripod upgrade 2 plus GoPro upgrade 1 with it equipped pay 70 per arrived letter, so the
		// five letters of HELLO make 350.
		PlayerPrefs.SetInt("CameraTripodUpgrade", 2);
		PlayerPrefs.SetInt("GoProUpgrade", 1);
		PlayerPrefs.SetInt("GoPro1Equipped", 1);
		Ouija ouija = Sit();
		ouija.hasTripod = true;
		UnityEngine.Random.InitState(3);
		Ask("HELLO");
		Answer();
		Assert.Equal(5 * 70, ouija.SCORE);
		Assert.Equal("+70", ouija.pointsAdd.GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("350", ouija.pointsTxt.text);
		Assert.True(ouija.investigatingFear.isPlaying);
		Assert.False(ouija.darkDangerTone.isPlaying);
		// At a score of 2501 the second track joins at full volume; at 5001 both fade, about half
		// way after 1.5, and hardcore plays once they are silent.
		ouija.SCORE = 2501;
		Driver.Run(5f);
		Assert.True(ouija.investigatingFear.isPlaying && ouija.darkDangerTone.isPlaying);
		Assert.Equal((1f, 1f), (ouija.investigatingFear.volume, ouija.darkDangerTone.volume));
		Assert.False(ouija.hardcore.isPlaying);
		ouija.SCORE = 5001;
		Driver.Run(1.5f);
		Assert.InRange(ouija.investigatingFear.volume, 0.4f, 0.6f);
		Driver.Run(5f);
		Assert.True(ouija.hardcore.isPlaying);
		Assert.True(ouija.investigatingFear.volume <= 0f && ouija.darkDangerTone.volume <= 0f);
	}

	[Fact]
	public void EachItemPaysByItsUpgradeAndNeitherPaysNothing()
	{
		PlayerPrefs.SetInt("GoProUpgrade", 1);
		Load("Main");
		Ouija ouija = Board;
		// Puts the planchette on its target with one letter to say and steps once, returning what
		// that one arrival paid.
		int Arrive(bool tripod, bool gopro)
		{
			int before = ouija.SCORE;
			ouija.hasTripod = tripod;
			ouija.Inv.gopro1 = gopro;
			ouija.WhatToSay[0] = "A";
			ouija.wordnr = 1;
			ouija.Pendle.position = ouija.moveth.position;
			ouija.pendleMove = true;
			Driver.Step();
			return ouija.SCORE - before;
		}
		// With GoPro upgrade 1 the tripod alone pays 20, the GoPro alone 30, both add up to 50,
		// and neither pays 0.
		Assert.Equal(20, Arrive(true, false));
		Assert.Equal(30, Arrive(false, true));
		Assert.Equal(50, Arrive(true, true));
		Assert.Equal(0, Arrive(false, false));
		Assert.Empty(Thrown());
	}

	// Job 5
	[Fact]
	public void AFarewellIsAnsweredWithGoodbyeAndTheGhostLeaves()
	{
		Ouija ouija = Sit();
		ouija.currentGhost = 1;
		Ask("I HAVE TO GO");
		Assert.True(ouija.LowPiano.isPlaying);
		Assert.Equal(new[] { "GOODBYE" }, Answer());
		Assert.Equal(-1, ouija.currentGhost);
		// After GOODBYE the planchette ends at this position.
		Assert.Equal(new Vector3(-0.0382f, -0.1501f, 0f), ouija.Pendle.localPosition);
	}

	[Fact]
	public void Ghost4SaysZozoUpToTimesSayItTimesButAFarewellStillGetsGoodbye()
	{
		Ouija ouija = Sit();
		ouija.currentGhost = 4;
		ouija.sayZozo = true;
		// With timesSayIt 2, ZOZO is spelled for the first two questions only; the third gets
		// something else and timesSaid stays 2.
		ouija.timesSayIt = 2;
		Ask("ARE YOU THERE?");
		Assert.True(ouija.Boom.isPlaying);
		Assert.Equal(Spelled("ZOZO"), Answer());
		Ask("WHO ARE YOU?");
		Assert.Equal(Spelled("ZOZO"), Answer());
		Ask("DO YOU WANT TO HURT ME?");
		Assert.DoesNotContain("ZOZO", Answer());
		Ask("GOODBYE");
		Assert.Equal(new[] { "GOODBYE" }, Answer());
		Assert.Equal(2, ouija.timesSaid);
	}

	// Job 6
	[Fact]
	public void DeadStoresTheScoreOnlyWhenItBeatsTheHighScoreAndTheNextGameReadsIt()
	{
		Load("Main");
		Ouija ouija = Board;
		ouija.SCORE = 1200;
		// 1200 beats the stored score and is saved; 900 does not, so Highscore stays 1200.
		ouija.Dead1();
		Assert.Equal(1200, PlayerPrefs.GetInt("Highscore"));
		ouija.SCORE = 900;
		ouija.Dead1();
		Assert.Equal(1200, PlayerPrefs.GetInt("Highscore"));
		// A fresh load has SaveHighscore read the stored 1200.
		Load("Main");
		Assert.Equal(1200, One<SaveHighscore>().Score);
	}

	// Job 7
	[Fact]
	public void TheSecondBoardAnswersAQuestionItKnowsWithItsPlanchette()
	{
		Load("Main");
		Ouija2 board = One<Ouija2>();
		Driver.Step();
		Assert.True(board.canAsk);
		// Begin takes the question text directly; one step later the known answer is shown.
		board.Begin("Will my partner cheat behind my back?");
		Assert.False(board.canAsk);
		Driver.Step();
		Assert.Equal("NO", board.Ouijatxt.text);
		Assert.Equal("Will my partner cheat behind my back?", board.ouijaqa.text);
		// The x position is compared within 0.02, not exactly.
		Assert.Equal(-0.0921f, board.moveth.transform.localPosition.x, 0.02f);
		// A Begin while the board is busy leaves NO shown.
		board.Begin("Will I have a crazy night?");
		Assert.Equal("NO", board.Ouijatxt.text);
		Driver.Run(2.5f);
		// After 2.5 the planchette is back near x 0 and the board is free with its text cleared.
		Assert.Equal(0f, board.moveth.transform.localPosition.x, 0.011f);
		Assert.True(board.canAsk);
		Assert.Equal("", board.Ouijatxt.text);
		board.Begin("Will I have a crazy night?");
		Driver.Step();
		Assert.Equal("YES", board.Ouijatxt.text);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TheSecondBoardFreesItselfAfterAQuestionItDoesNotKnowAndSpellsItsLastAnswerThen()
	{
		Load("Main");
		Ouija2 board = One<Ouija2>();
		Driver.Step();
		// Asked first, a question it does not know has nothing to spell.
		board.Begin("Is anyone here?");
		Driver.Run(6f);
		Assert.True(board.canAsk);
		board.Begin("Will my partner cheat behind my back?");
		Driver.Step();
		Assert.Equal("NO", board.Ouijatxt.text);
		Driver.Run(3f);
		Assert.True(board.canAsk);
		// Later ones spell its last answer, N and O, each time from the start.
		for (int i = 0; i < 2; i++)
		{
			board.Begin("Is anyone here?");
			Assert.False(board.canAsk);
			bool atO = false;
			for (int f = 0; f < 60; f++)
			{
				Driver.Step();
				// Exact comparison with 0.1046, the x of the O that Job 3 recorded as the last
				// arrival of HELLO.
				atO |= board.moveth.transform.localPosition.x == 0.1046f;
			}
			Assert.True(atO);
			Driver.Run(6f);
			Assert.True(board.canAsk);
		}
		board.Begin("Will I have a crazy night?");
		Driver.Step();
		Assert.Equal("YES", board.Ouijatxt.text);
		Assert.Empty(Thrown());
	}

	// Gaps: the fire and the jump scare
	[Fact]
	public void AGhostPastItsMaximumBlowsTheFireDownOnce()
	{
		Ouija ouija = Sit();
		FirePlace fire = One<FirePlace>();
		ouija.currentGhost = 2;
		// 40 below its maximum BlowFire does nothing; standing then makes the ghost leave angry,
		// and after that the fire is down.
		ouija.GhostPoints[2] = ouija.GhostPointsMax[2] - 40;
		ouija.BlowFire();
		Assert.False(fire.takeDownTheFire);
		HoldE(0.7f);
		Driver.Run(8f, 0.1f);
		Assert.Equal(-1, ouija.currentGhost);
		Assert.True(fire.takeDownTheFire);
		Assert.True(ouija.fireBlowed);
		fire.takeDownTheFire = false;
		// With fireBlowed set, another ghost past its maximum leaves takeDownTheFire false.
		ouija.GhostPoints[0] = ouija.GhostPointsMax[0] + 1;
		ouija.BlowFire();
		Assert.False(fire.takeDownTheFire);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TheTimedScareComesOutAtItsSpawnPointOnlyWhenThePlayerIsOutside()
	{
		Load("Main");
		Ouija ouija = Board;
		ouija.isInside = true;
		// Setting timerr to RandomTime brings the scare on the next step; inside, none appears,
		// the timer restarts near 0 and a new RandomTime is drawn in 20..219.
		ouija.timerr = ouija.RandomTime;
		Driver.Step();
		Assert.Empty(Driver.Objects().Where(g => g.name == "Scare(Clone)"));
		Assert.Equal(0f, ouija.timerr, 0.1f);
		Assert.InRange(ouija.RandomTime, 20f, 219f);
		ouija.isInside = false;
		ouija.timerr = ouija.RandomTime;
		Driver.Step();
		GameObject scare = Assert.Single(Driver.Objects().Where(g => g.name == "Scare(Clone)"));
		Assert.Equal(ouija.SpawnPoint.position, scare.transform.position);
		Assert.True(ouija.scareSound.isPlaying);
	}

	// The start
	[Fact]
	public void TheStartTakesAPlayersCommandsFromTheMenuToTheBoardsAndShowsTheScreen()
	{
		var printed = new System.IO.StringWriter();
		System.IO.TextWriter console = Console.Out;
		// Console output is captured and restored in finally, so a failing command cannot leave
		// Console redirected.
		Console.SetOut(printed);
		try
		{
			Program.Start();
			// Each line is one text command: click, press, axis, hold, release, type, wait or
			// show.
			foreach (string line in new[] { "click EquipCamera", "click IntroLoad", "press Fire1", "wait 1", "press G", "axis Mouse ScrollWheel 1", "hold W", "wait 0.4", "release W", "hold E", "wait 0.6", "release E",
				"type hello", "press Return", "wait 30", "click Begin Will I have a crazy night?", "show Player",
				"hold E", "wait 1", "release E", "hold S", "wait 9.4", "release S", "hold D", "wait 2", "release D", "hold E", "wait 1", "release E", "wait 6" })
				Program.Run(line);
		}
		finally
		{
			Console.SetOut(console);
		}
		// Splitting on \n and trimming \r makes lines compare equal under either line ending.
		string[] shown = printed.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
		Assert.Contains("== scene Main", shown);
		Assert.Contains("[Question] HELLO", shown);
		Assert.Contains("[Score] 0", shown);
		// The ghost chosen at random may spell a reply or stay silent; either way the example shows it.
		Assert.Contains(shown, s => s.StartsWith("[Answer] ") || s == "[NoAnswer] (no answer)");
		Assert.Contains("[Answer2] YES", shown);
		Assert.Contains(shown, s => s.StartsWith("[Player] shown at (0.0, 0.0, 2.0)"));
		Assert.Contains(shown, s => s.StartsWith("  Health: mentalHealth = "));
		// One notch of the wheel switches from the candle to the camera once.
		Assert.Single(shown, s => s == "[textt] Camera");
		// G brings the debug text into view, which a scene that loads does not.
		Assert.Single(shown, s => s == "[DebugText] F1 Woman");
		// At the car the end screen comes into view with the score its text was given while hidden.
		Assert.Contains("[EndScore] Collected evidence points: 0", shown);
		Assert.Empty(Thrown());
	}
}
