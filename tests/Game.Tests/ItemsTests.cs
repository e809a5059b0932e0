/*
 * Tests the interaction systems of the "Main" scene: doors, notes, pickups, backpacks, the fan,
 * candles, the basement hatch, held items, cameras, recorders, crafting and placed items. Each
 * test follows the same path: it sets PlayerPrefs flags for the items the player owns before
 * `Load`, because the scene reads them when its objects start. It then moves or turns the player
 * with `Face`, or sets the position directly, and drives input through `Driver` and the `GameTest`
 * helpers. Finally it asserts on component fields. Most tests end with `NoFaults`, so an exception
 * swallowed by a script still fails the test.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Looking at things and using them, the backpack, held items and cameras, crafting and placing,
/// through the "Main" scene as the example builds it.
/// </summary>
public class ItemsTests : GameTest
{
	/// <summary>
	/// Fails when any scene script threw, even though the engine only logged it and the test's own
	/// asserts passed.
	/// </summary>
	static void NoFaults()
	{
		Assert.Empty(Thrown());
	}

	[Fact]
	public void ClickingADoorOpensItAndMakesNoiseHalfASecondLater()
	{
		Load("Main");
		// Fetched before `Face` so the look icons can be checked once the view settles on the
		// door.
		RayCast ray = One<RayCast>();
		GameObject door = GameObject.Find("Door");
		Face(door);
		Assert.True(ray.IconOpen.enabled);
		Click();
		Assert.True(door.GetComponent<Door>().isOpen);
		Assert.True(door.GetComponent<Animation>().IsPlaying("DoorOpen1"));
		// The noise flag stays off right after the click. It is on by 0.6 s and off again by 1.4
		// s, which pins it to a short window starting about half a second after opening.
		Assert.False(ray.makesNoise);
		Driver.Run(0.6f);
		Assert.True(ray.makesNoise);
		Driver.Run(0.8f);
		Assert.False(ray.makesNoise);
		// A second click on the same door toggles it shut.
		Click();
		Assert.False(door.GetComponent<Door>().isOpen);
		NoFaults();
	}

	[Fact]
	public void ALockedDoorShakesUnlessTheLockpickIsOwnedAndAControllerClickActsOnce()
	{
		Load("Main");
		GameObject locked = GameObject.Find("LockedDoor");
		Face(locked);
		// Without the lockpick flag the click only plays the shake animation and the door stays
		// shut.
		Click();
		Assert.False(locked.GetComponent<Door>().isOpen);
		Assert.True(locked.GetComponent<Animation>().IsPlaying("DoorLocked"));
		PlayerPrefs.SetInt("Lockpick1Equipped", 1);
		// The flag is set before reloading because the owned lockpick is only picked up when the
		// scene starts; setting it mid-scene would not count.
		Load("Main");
		locked = GameObject.Find("LockedDoor");
		Face(locked);
		// A controller press instead of a mouse click, followed by one step so the frame handles
		// it.
		Driver.PressButton("Fire1");
		Driver.Step();
		Assert.True(locked.GetComponent<Door>().isOpen);
		Assert.Equal("Used lockpick", locked.GetComponent<Door>().lockpickThing.text);
		// The controller press must be consumed, or it would keep acting on later frames.
		Assert.False(One<ifPressed>().Click);
		// The drawer next to it opens once for one press, not on every frame after it.
		Face(GameObject.Find("Drawer"));
		Driver.PressButton("Fire1");
		// Two seconds of frames after one press: if the press re-fired every frame, the drawer
		// would keep toggling and could end shut.
		Driver.Run(2f);
		Assert.True(One<Drawer>().isOpen);
		NoFaults();
	}

	[Fact]
	public void ANoteIsReadCloseUpAndTheRightButtonPutsItBack()
	{
		Load("Main");
		// `gc` is the note's component; its `hasIt` flag marks the note as being held up for
		// reading.
		gc note = GameObject.Find("Note").GetComponent<gc>();
		Face(note.gameObject);
		Assert.True(One<RayCast>().IconInspect.enabled);
		Click();
		Assert.True(note.hasIt);
		Assert.True(note.itemCam.enabled);
		Assert.True(note.NoteItem.activeSelf);
		Assert.Equal(note.noteBody, note.textR.text);
		// While the note is read, both movement and item switching are off, and they come back
		// when it is put down.
		Assert.False(One<FirstPersonController>().enabled);
		Assert.False(One<SwitchItems>().canInteract);
		Driver.Run(0.5f);
		// `Click(1)` is the right mouse button.
		Driver.Click(1);
		Driver.Step();
		Assert.False(note.hasIt);
		Assert.False(note.NoteItem.activeSelf);
		Assert.True(One<FirstPersonController>().enabled);
		Assert.True(One<SwitchItems>().canInteract);
		NoFaults();
	}

	[Fact]
	public void AQuestionNoteJoinsTheListAndStaysTakenAfterALoad()
	{
		Load("Main");
		PickQuestion q = GameObject.Find("QuestionNote").GetComponent<PickQuestion>();
		Face(q.gameObject);
		Click();
		Assert.Equal("Question added to list", q.text.text);
		// The question note's id, 5, goes into the first list slot and is saved as `note5`, so a
		// reload restores both.
		Assert.Equal(5, One<SwitchQuestions>().collectedItems[0]);
		Assert.Equal(1, PlayerPrefs.GetInt("note5"));
		// A taken note is moved to y = -1000 rather than destroyed. After the reload it is found
		// there again, which shows the saved flag is applied at start.
		Assert.Equal(-1000f, q.transform.position.y);
		Load("Main");
		Assert.Equal(-1000f, GameObject.Find("QuestionNote").transform.position.y);
		Assert.Equal(5, One<SwitchQuestions>().collectedItems[0]);
		NoFaults();
	}

	[Fact]
	public void PickupsGlowWhileLookedAtAndCountUpWithTheirSoundAndRocksStopAtFive()
	{
		Load("Main");
		SwitchItems sw = One<SwitchItems>();
		Inventory inv = One<Inventory>();
		BatteriesSpawn spawns = One<BatteriesSpawn>();
		// The spawner fills only some of its slots, so nulls are skipped when counting: 2 to 3
		// batteries and 3 to 5 rocks.
		Assert.InRange(spawns.batteries.Count(b => b != null), 2, 3);
		Assert.InRange(spawns.rocks.Count(r => r != null), 3, 5);
		Battery battery = spawns.batteries.First(b => b != null).GetComponent<Battery>();
		Face(battery.gameObject);
		Driver.Run(0.2f);
		// After 0.2 s of looking, the glow value sits between 0.075 and 0.1. The material's
		// emission red channel must equal it exactly, so the glow is driven by that field.
		Assert.InRange(battery.onel, 0.075f, 0.1f);
		Assert.Equal(battery.onel, battery.Note.GetComponent<Renderer>().material.GetColor("_EmissionColor").r);
		foreach (string name in new[] { "BatteryPickup", "Metal1Pickup", "Wood2Pickup" })
		{
			GameObject thing = GameObject.Find(name);
			Face(thing);
			Assert.True(One<RayCast>().IconTake.enabled);
			// The extra `Step` lets `Destroy` take effect, since Unity removes the object only at
			// the end of the frame.
			Click();
			Driver.Step();
			// Unity's overloaded `==` reports a destroyed object as null, which `Assert.Null` on
			// the C# reference would not.
			Assert.True(thing == null);
		}
		// The glowing battery and "BatteryPickup" are the same object, so the loop's first pickup
		// destroyed it.
		Assert.True(battery == null);
		Assert.True(GameObject.FindWithTag("Metal Sound").GetComponent<AudioSource>().isPlaying);
		Assert.True(GameObject.FindWithTag("Wood Sound").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1, sw.batteryAmount);
		Assert.Equal((1, 1), (inv.metalP, inv.woodyP));
		GameObject rock = spawns.rocks.First(r => r != null);
		// With five rocks already carried the take icon is off and the click leaves the rock
		// alone. At four, the same click takes it and the counter reads 5/5.
		sw.rockAmount = 5;
		Face(rock);
		Click();
		Driver.Step();
		Assert.False(One<RayCast>().IconTake.enabled);
		Assert.True(rock != null);
		sw.rockAmount = 4;
		Click();
		Driver.Step();
		Assert.True(rock == null);
		Assert.Equal("5/5", sw.rockAmountTxt.text);
		Assert.True(GameObject.FindWithTag("New tag").GetComponent<AudioSource>().isPlaying);
		NoFaults();
	}

	[Fact]
	public void ABackpackIsSearchedOnceAndTheSheetOpensAndCloses()
	{
		Load("Main");
		Inventory inv = One<Inventory>();
		BackPack found = One<BackPack>();
		Face(found.gameObject);
		// Reseeded after `Face`, so the search's draws start from a known state whatever Face's
		// frames drew.
		UnityEngine.Random.InitState(3);
		Click();
		int wood = inv.woodyP, metal = inv.metalP, batteries = One<SwitchItems>().batteryAmount;
		// The expected text lists only non-zero counts, each on its own line. For example, wood 2,
		// metal 0 and batteries 1 give "\n+2 wood pieces\n+1 batteries".
		Assert.Equal((wood > 0 ? "\n+" + wood + " wood pieces" : "") + (metal > 0 ? "\n+" + metal + " metal pieces" : "") + (batteries > 0 ? "\n+" + batteries + " batteries" : ""), found.text.text);
		Assert.True(wood + metal + batteries > 0);
		// The searched backpack's collider is turned off, which is why the second click has
		// nothing to hit.
		Assert.False(found.Coll.enabled);
		// Searching it again finds nothing more: the ray passes through.
		Click();
		Assert.Equal(wood, inv.woodyP);
		WriteText sheet = One<WriteText>();
		Face(sheet.gameObject);
		Assert.True(One<RayCast>().IconAsk.enabled);
		Click();
		Assert.True(sheet.Does);
		Driver.Run(1f);
		Assert.Equal(sheet.wts, sheet.Texty.text);
		Assert.False(One<FirstPersonController>().enabled);
		// `DewIt` is called directly to close the sheet; it must turn `Does` off and give movement
		// back.
		sheet.DewIt();
		Assert.False(sheet.Does);
		Assert.True(One<FirstPersonController>().enabled);
		NoFaults();
	}

	[Fact]
	public void NothingInABackpackSaysSo()
	{
		Load("Main");
		BackPack found = One<BackPack>();
		// Looks for a seed whose three draws are all zero, since only a zero sum makes every draw
		// zero. The loop has no bound, so it relies on such a seed existing.
		for (int seed = 0; ; seed++)
		{
			UnityEngine.Random.InitState(seed);
			if (UnityEngine.Random.Range(0, 4) + UnityEngine.Random.Range(0, 4) + UnityEngine.Random.Range(0, 3) > 0)
				continue;
			// Reseeding with the found seed makes `Take`'s own draws repeat those zeros.
			UnityEngine.Random.InitState(seed);
			break;
		}
		Driver.Step();
		// The search coroutine is started directly, with no facing or clicking.
		found.StartCoroutine(found.Take());
		Assert.Equal("\nNothing found", found.text.text);
	}

	[Fact]
	public void TheFanSwitchesOffAndOnAndSpinsDownAndUp()
	{
		Load("Main");
		Fan fan = GameObject.FindWithTag("Fan").GetComponent<Fan>();
		Face(fan.gameObject);
		Assert.True(One<RayCast>().IconChange.enabled);
		// Switching off lets the spin slow down: about half speed at 0.5 s, and stopped by 1.5 s.
		Click();
		Assert.False(fan.isOpen);
		Driver.Run(0.5f);
		Assert.InRange(fan.anim["FanSpin"].speed, 0.4f, 0.6f);
		Driver.Run(1f);
		Assert.Equal(0f, fan.anim["FanSpin"].speed);
		// Switching on starts the sound at once, and the spin is back to full speed, 1, within 1.1
		// s.
		Click();
		Assert.True(fan.isOpen);
		Assert.True(fan.sound1.isPlaying);
		Driver.Run(1.1f);
		Assert.Equal(1f, fan.anim["FanSpin"].speed);
		NoFaults();
	}

	[Fact]
	public void TheLighterLightsACandleWhileItHasGasAndOneOutsideBurnsOut()
	{
		PlayerPrefs.SetInt("Lighter1Equipped", 1);
		Load("Main");
		Inventory inv = One<Inventory>();
		RayCast ray = One<RayCast>();
		CandleLight porch = GameObject.Find("PorchCandle").GetComponent<CandleLight>();
		Face(porch.gameObject);
		Assert.True(ray.IconCandle.enabled);
		Click();
		Assert.True(porch.isWorking);
		Assert.True(porch.Anim.IsPlaying("TurnOnCandle"));
		// One lighting leaves the gas between 88 and 92.5.
		Assert.InRange(inv.LighterGas, 88f, 92.5f);
		Driver.Step();
		// A lit candle no longer shows the candle icon, even with the view still on it.
		Assert.False(ray.IconCandle.enabled);
		Assert.InRange(porch.timeWork, 30f, 359f);
		// The porch candle is still lit one second before its `timeWork` runs out and out half a
		// second after. This brackets the burn time whatever value in 30 to 359 it drew.
		Driver.Run(porch.timeWork - 1f, 0.5f);
		Assert.True(porch.isWorking);
		Driver.Run(1.5f, 0.5f);
		Assert.False(porch.isWorking);
		Assert.True(porch.Anim.IsPlaying("TurnOffCandle"));
		// Inside the house a candle stays lit.
		CandleLight table = GameObject.Find("TableCandle0").GetComponent<CandleLight>();
		Face(table.gameObject);
		Click();
		// 400 s is longer than any outside candle's burn time, so the table candle must not be on
		// a timer.
		Driver.Run(400f, 0.5f);
		Assert.True(table.isWorking);
		// At 7 gas the lighter can no longer light a candle.
		inv.LighterGas = 7f;
		CandleLight unlit = GameObject.Find("TableCandle1").GetComponent<CandleLight>();
		Face(unlit.gameObject);
		Click();
		Assert.False(unlit.isWorking);
		NoFaults();
	}

	[Fact]
	public void TheCrowbarOpensTheHatchIntoTheBasementAndTheDoorOutLeadsBack()
	{
		PlayerPrefs.SetInt("Crowbar1Equipped", 1);
		Load("Main");
		RayCast ray = One<RayCast>();
		BreakInBasement hatch = One<BreakInBasement>();
		Transform player = Scenes.Player.transform;
		// The hatch takes the crowbar only once the inventory has loaded, 0.3 s after the start.
		Driver.Run(0.3f);
		Face(GameObject.FindWithTag("Hatch"));
		Assert.True(ray.IconCrowbar.enabled);
		Click();
		// The click starts the descent: switching and movement go off, the health script marks the
		// basement, and the cellar achievement is unlocked.
		Assert.True(ray.openedOnce);
		Assert.False(One<SwitchItems>().canInteract);
		Assert.True(player.GetComponent<Health>().basement);
		Assert.False(One<FirstPersonController>().enabled);
		Assert.Contains("Cellar", One<GetSteamAchiev1>().unlocked);
		// The random events stop while the player is in the basement and start again after leaving
		// by "DoorOut".
		Assert.False(hatch.RandomEv.workk);
		Driver.Run(0.2f);
		Assert.True(hatch.basement.activeSelf);
		Assert.True(GameObject.Find("BasementLamp").activeSelf);
		Assert.False(Camera.main.GetComponent<VolumetricFog>().enabled);
		// After 0.2 s the player stands at `posTel`. Holding W for another second must not move
		// the player, because movement is still off.
		Assert.Equal(hatch.posTel.position, player.position);
		Driver.Hold(KeyCode.W);
		Driver.Run(1f);
		Assert.Equal(hatch.posTel.position, player.position);
		// After 4.5 s from the click, control is back and the landing sound "Rock0" has played.
		Driver.Run(3.3f);
		Assert.True(One<FirstPersonController>().enabled);
		Assert.True(One<SwitchItems>().canInteract);
		Assert.Equal("Rock0", player.GetComponent<AudioSource>().lastOneShot.name);
		Driver.Release(KeyCode.W);
		// The basement's artifact is taken there.
		GameObject artifact = GameObject.Find("ArtifactPickup");
		Face(artifact);
		Click();
		Driver.Step();
		Assert.True(artifact == null);
		// The basement artifact adds one to the inventory's artifact count.
		Assert.Equal(1, One<Inventory>().artifactA);
		Face(GameObject.FindWithTag("DoorOut"));
		Assert.True(ray.IconOpen.enabled);
		Click();
		// Leaving takes up to 2.5 s, after which the basement is off, the fog is back and the
		// player stands at `posTel1`.
		Driver.Run(2.5f, 0.1f);
		Assert.True(One<SwitchItems>().canInteract);
		Assert.True(hatch.RandomEv.workk);
		Assert.False(hatch.basement.activeSelf);
		Assert.False(player.GetComponent<Health>().basement);
		Assert.True(Camera.main.GetComponent<VolumetricFog>().enabled);
		Assert.Equal(hatch.posTel1.position, player.position);
		NoFaults();
	}

	static void OpenBackpack()
	{
		Driver.Press(KeyCode.I);
		Driver.Run(1.2f);
	}

	[Fact]
	public void TheBackpackShowsOwnedItemsAndASlotEquipsTheCamera()
	{
		PlayerPrefs.SetInt("MaxSpace", 100);
		PlayerPrefs.SetInt("Camera1Equipped", 1);
		PlayerPrefs.SetInt("Recorder1Equipped", 1);
		Load("Main");
		Inventory inv = One<Inventory>();
		SwitchItems sw = One<SwitchItems>();
		// With `MaxSpace` at 100 and the camera and recorder owned, the space line reads 30 of
		// 100. The video camera, not owned, shows the "don't have" text and no ask button.
		Assert.Equal("(30/100 used)", inv.space.text);
		Assert.NotEqual("You don't have this item.", inv.camera1desc[0].text);
		Assert.Equal("You don't have this item.", inv.videocamera1desc[0].text);
		Assert.False(inv.videocamera1ask.activeSelf);
		OpenBackpack();
		Assert.True(sw.bB);
		// While the backpack is open, the current item is 4 and movement is off.
		Assert.Equal(4, sw.currentItem);
		Assert.False(One<FirstPersonController>().enabled);
		inv.Books1b();
		Assert.True(inv.BOOKS.activeSelf && !inv.MAIN.activeSelf);
		// One right arrow click moves the book to page 1. Since the right arrow then hides, 1 is
		// the last page.
		GameObject.Find("ArrowRight").GetComponent<ArrowUse>().clickClack();
		Driver.Step();
		Assert.Equal(1, inv.BookNr);
		Assert.True(inv.BookItems[1].activeSelf && !inv.BookItems[0].activeSelf);
		Assert.False(inv.arrowRight.activeSelf);
		Assert.True(inv.arrowLeft.activeSelf);
		// The battery button spends a spare on the camera, 50 at most up to 100.
		sw.batteryAmount = 2;
		inv.enabl1.Battery = 30;
		// Each spare adds 50, capped at 100. From 30 the first spare gives 80 and leaves "1 left";
		// the second gives 100, not 130, and uses the last spare.
		inv.ReplaceCameraBattery();
		Assert.Equal(80f, inv.enabl1.Battery);
		Assert.Equal("1 left", inv.batteryAm.text);
		inv.ReplaceCameraBattery();
		Assert.Equal(100f, inv.enabl1.Battery);
		Assert.Equal(0, sw.batteryAmount);
		// The video camera is not owned, so its slot leaves the backpack open.
		GameObject.Find("VideoCameraSlot").GetComponent<MouseOnItem>().OpenVideoCamera();
		Assert.True(sw.bB);
		GameObject.Find("CameraSlot").GetComponent<MouseOnItem>().OpenCamera();
		// The camera slot closes the backpack, and after 1.5 s the camera is held as item 0 with
		// movement back.
		Driver.Run(1.5f);
		Assert.False(sw.bB);
		Assert.Equal(0, sw.currentItem);
		Assert.True(sw.Camera1.activeSelf);
		Assert.True(One<FirstPersonController>().enabled);
		inv.UpdateText();
		Assert.Contains("Camera upgrades: 1/5", inv.page1.text);
		inv.Entry = "Saw her on the stairs.";
		// `AddEntry` writes the entry text to the journal's third page, followed by a newline.
		inv.AddEntry();
		Assert.Equal("Saw her on the stairs.\n", inv.page3.text);
		// The map opens from the backpack through the start's button.
		inv.map1 = true;
		OpenBackpack();
		Program.Run("click MapSlot.OpenMap1");
		Driver.Run(1.5f);
		Assert.NotNull(GameObject.Find("MapCloseUp"));
		NoFaults();
	}

	[Fact]
	public void TheRecorderRecordsTenSecondsAndAVoiceOnPlaybackPays()
	{
		PlayerPrefs.SetInt("Recorder1Equipped", 1);
		PlayerPrefs.SetInt("AudioRecorderUpgrade", 1);
		Load("Main");
		Inventory inv = One<Inventory>();
		OpenBackpack();
		GameObject.Find("RecorderSlot").GetComponent<MouseOnItem>().OpenAudioRecorder1();
		Driver.Run(1.6f);
		Assert.True(inv.AudioR.activeSelf);
		Assert.True(inv.audiorecOn);
		// With the recorder up, R starts recording. The take stops by itself at about 10 s, so 11
		// s of frames must end with `isRec` off.
		Driver.Press(KeyCode.R);
		Driver.Run(3f, 0.1f);
		Assert.True(inv.isRec);
		Assert.Equal("Recording...", inv.textext.text);
		Driver.Run(8f, 0.1f);
		Assert.False(inv.isRec);
		Assert.InRange(inv.recordedTime, 9.9f, 10.2f);
		Assert.Equal("Play", inv.leftMouseTxt.text);
		// Picks the first seed whose first `Random.Range(1, 100)` is above 85 and reseeds with it.
		// Playback is meant to make that draw and hear a voice, which pays.
		int seed = Enumerable.Range(0, 100).First(n => { UnityEngine.Random.InitState(n); return UnityEngine.Random.Range(1, 100) > 85; });
		UnityEngine.Random.InitState(seed);
		Click();
		Assert.True(inv.playing);
		Assert.True(inv.randomS > 0);
		// Waits the playback's `delayA` plus 1.3 s so the payment has been made by the time of the
		// score check.
		Driver.Run(inv.delayA + 1.3f, 0.1f);
		Assert.Equal(187, inv.ouija.SCORE);
		Assert.Equal("Sounds", inv.WhatTxt.text);
		Driver.Run(8f, 0.1f);
		Assert.False(inv.playing);
		// Playing the same take again pays nothing more; deleting it leaves no take.
		Click();
		Driver.Run(4f, 0.1f);
		Assert.Equal(187, inv.ouija.SCORE);
		// The right button deletes the take: the recorded time is reset to 0 and the take's icon
		// hides.
		Driver.Click(1);
		Driver.Step();
		Assert.Equal(0f, inv.recordedTime);
		Assert.False(inv.recObj.activeSelf);
		NoFaults();
	}

	[Fact]
	public void ARecorderWhoseBatteryRunsOutStopsOnceAndClicksOnce()
	{
		PlayerPrefs.SetInt("Recorder1Equipped", 1);
		Load("Main");
		Inventory inv = One<Inventory>();
		OpenBackpack();
		GameObject.Find("RecorderSlot").GetComponent<MouseOnItem>().OpenAudioRecorder1();
		Driver.Run(1.6f);
		// A nearly spent battery: 2 lasts about 3.3 s of recording.
		inv.batteryA = 2f;
		Driver.Press(KeyCode.R);
		// Four seconds outlasts the roughly 3.3 s a charge of 2 allows, so the battery reaches
		// exactly 0 and the recording stops with the dead battery message.
		Driver.Run(4f, 0.1f);
		Assert.False(inv.isRec);
		Assert.Equal(0f, inv.batteryA);
		Assert.Equal("Battery is dead.", inv.textext.text);
		Assert.Equal("Record", inv.rectxt.text);
		// The click sounds once, not again on every step after.
		Driver.Run(1.5f, 0.1f);
		// The click sound of the stop must be over 1.5 s later; if it were replayed on every step
		// it would still be playing.
		Assert.False(inv.butt.isPlaying);
		NoFaults();
	}

	[Fact]
	public void HeldItemsSwitchByKeysWheelAndPadSkippingWhatIsNotOwned()
	{
		PlayerPrefs.SetInt("Camera1Equipped", 1);
		PlayerPrefs.SetInt("Cross1Equipped", 1);
		Load("Main");
		SwitchItems sw = One<SwitchItems>();
		// With the camera and cross owned, the scene starts on item 2.
		Assert.Equal(2, sw.currentItem);
		Driver.Press(KeyCode.Alpha1);
		Driver.Step();
		Assert.Equal(0, sw.currentItem);
		Assert.True(sw.Camera1.activeSelf && !sw.Candle.activeSelf);
		Assert.Equal("Camera", sw.textt.text);
		Assert.True(sw.Slot.IsPlaying("SlotAppear"));
		// Alpha2 asks for the video camera, which is not owned, so the current item stays 0.
		Driver.Press(KeyCode.Alpha2);
		Driver.Step();
		Assert.Equal(0, sw.currentItem);
		Driver.SetAxis("Mouse ScrollWheel", 0.1f);
		Driver.Step();
		// The wheel is set back to 0 for a frame so one notch counts once. Up from 0 skips the
		// unowned item 1 and lands on 2.
		Driver.SetAxis("Mouse ScrollWheel", 0f);
		Driver.Step();
		Assert.Equal(2, sw.currentItem);
		sw.RightDPad();
		Assert.Equal(3, sw.currentItem);
		Assert.True(sw.Crucifix.activeSelf);
		Driver.SetAxis("Mouse ScrollWheel", -0.1f);
		Driver.Step();
		Driver.SetAxis("Mouse ScrollWheel", 0f);
		Driver.Step();
		Assert.Equal(2, sw.currentItem);
		sw.LeftDPad();
		Driver.Step();
		// The left d-pad from 2 also skips item 1 and lands on 0.
		Assert.Equal(0, sw.currentItem);
		// Waits out the switch countdown before Tab, which opens the backpack as item 4 and hides
		// the camera. A second Tab goes back to item 0.
		Driver.Run(2.5f);
		Assert.False(sw.countdown);
		Driver.Press(KeyCode.Tab);
		Driver.Step();
		Assert.Equal(4, sw.currentItem);
		Assert.False(sw.Camera1.activeSelf);
		Driver.Press(KeyCode.Tab);
		Driver.Run(0.1f);
		Assert.Equal(0, sw.currentItem);
		// J opens the first journal book. J again, after 1.2 s, closes it and leaves the held item
		// and movement as before.
		Driver.Press(KeyCode.J);
		Driver.Step();
		Assert.True(sw.canJournal);
		Assert.True(sw.allBooks[0].activeSelf);
		Assert.True(sw.allBooks[0].GetComponent<PBook>().isOpen);
		Driver.Run(1.2f);
		Driver.Press(KeyCode.J);
		Driver.Run(1f);
		Assert.False(sw.canJournal);
		Assert.False(sw.allBooks[0].GetComponent<PBook>().isOpen);
		Assert.Equal(0, sw.currentItem);
		Assert.True(One<FirstPersonController>().enabled);
		NoFaults();
	}

	/// <summary>Brings the scene's monster out where it is seen, standing still: its hunting script is off.</summary>
	static GameObject StandStill<T>(Vector3 at) where T : MonoBehaviour
	{
		T ai = One<T>();
		// The AI script is turned off before the object is activated, so its first frame cannot
		// move it from `at`.
		ai.enabled = false;
		ai.transform.position = at;
		ai.gameObject.SetActive(true);
		return ai.gameObject;
	}

	/// <summary>
	/// Selects an item with its number key, waits 1.2 s for it to come up, then holds the right
	/// button for 1.2 s so the view is zoomed in when it returns.
	/// </summary>
	static SwitchItems Aim(KeyCode item)
	{
		Driver.Press(item);
		Driver.Run(1.2f);
		Driver.Hold(KeyCode.Mouse1);
		Driver.Run(1.2f);
		return One<SwitchItems>();
	}

	[Fact]
	public void APhotoScoresWhatIsInViewAndCostsBattery()
	{
		PlayerPrefs.SetInt("Camera1Equipped", 1);
		Load("Main");
		Ouija ouija = One<Inventory>().ouija;
		// The mannequin stands 10 units ahead; the other monsters are out of sight.
		StandStill<AIMan>(new Vector3(2f, 0f, 10f));
		SwitchItems sw = Aim(KeyCode.Alpha1);
		EnableCam screen = One<EnableCam>();
		Assert.True(sw.isZooming);
		Assert.False(sw.CanSwitch);
		Assert.True(screen.enabled);
		Assert.True(sw.CamItems[0].activeSelf);
		// While aiming, the camera filter's brightness is 7; it goes back to 5 once the camera is
		// lowered.
		Assert.Equal(7f, One<CameraFilterPack_Color_BrightContrastSaturation>().Brightness);
		float before = screen.Battery;
		Click();
		Driver.Run(0.2f);
		// The photo counter is stored in PlayerPrefs, and the score check reads it after 0.2 s.
		Assert.Equal(1, PlayerPrefs.GetInt("PhotoAmount"));
		// The doll pays 30 / (60 / 20) within 8 units; a ghost within 15 pays 700 / 3 the first time.
		Assert.Equal(10 + 233, ouija.SCORE);
		Assert.Equal(2, ouija.TakenPictures);
		// The shot costs at least 1.25. The allowance above that covers 0.3 s of drain at 0.75 a
		// second, for the frames from the click to the check.
		Assert.InRange(before - screen.Battery, 1.25f, 1.25f + 0.75f * 0.3f);
		// A second photo of the same ghost pays only 35 / 3.
		Driver.Run(1.1f);
		Click();
		Driver.Run(0.2f);
		Assert.Equal(20 + 233 + 12, ouija.SCORE);
		// The flash drains faster.
		Driver.Press(KeyCode.F);
		Driver.Step();
		Assert.True(sw.camFlash.enabled);
		before = screen.Battery;
		Driver.Run(1f);
		// With the flash on, one second drains between 1.7 and 1.8.
		Assert.InRange(before - screen.Battery, 1.7f, 1.8f);
		// Letting go of the right button lowers the camera, turns off the flash and the screen,
		// and allows switching again.
		Driver.Release(KeyCode.Mouse1);
		Driver.Run(1.2f);
		Assert.False(sw.isZooming);
		Assert.False(sw.camFlash.enabled);
		Assert.False(screen.enabled);
		Assert.False(sw.CamItems[0].activeSelf);
		Assert.True(sw.CanSwitch);
		Assert.Equal(5f, One<CameraFilterPack_Color_BrightContrastSaturation>().Brightness);
		NoFaults();
	}

	[Fact]
	public void AnEmptyBatteryLowersTheCameraAndRSwapsASpare()
	{
		PlayerPrefs.SetInt("Camera1Equipped", 1);
		PlayerPrefs.SetInt("Batteries1Equipped", 1);
		Load("Main");
		SwitchItems sw = Aim(KeyCode.Alpha1);
		EnableCam screen = One<EnableCam>();
		// A charge of 0.2 runs out within 0.5 s while aimed. The camera then drops out of aim and
		// the replace hint shows.
		screen.Battery = 0.2f;
		Driver.Run(0.5f);
		Assert.False(sw.isZooming);
		Assert.True(sw.ReplaceBat.activeSelf);
		Assert.True(sw.CameraAnim.IsPlaying("CameraGoBack"));
		Driver.Release(KeyCode.Mouse1);
		Driver.Run(1.2f);
		// R fits a spare: the charge goes to about 50, one spare is used, and interaction stays
		// off for about 2 s.
		Driver.Press(KeyCode.R);
		Driver.Run(0.5f);
		Assert.Equal(50f, screen.Battery, 0.5f);
		Assert.Equal(3, sw.batteryAmount);
		Assert.False(sw.canInteract);
		Driver.Run(2f);
		Assert.True(sw.canInteract);
		Assert.False(sw.ReplaceBat.activeSelf);
		Assert.False(screen.enabled);
		Assert.Equal("battery2", screen.batteryLevel.texture.name);
		// The video camera's screen stayed off, its charge untouched.
		Assert.Equal(100f, One<EnableCam1>().BatteryB);
		NoFaults();
	}

	[Fact]
	public void TheVideoCameraRecordsWhileAimedAndTheGoProScoresOnItsOwn()
	{
		PlayerPrefs.SetInt("VideoCamera1Equipped", 1);
		Load("Main");
		Ouija ouija = One<Inventory>().ouija;
		StandStill<AIMan>(new Vector3(2f, 0f, 10f));
		SwitchItems sw = Aim(KeyCode.Alpha2);
		Assert.True(One<EnableCam1>().enabled);
		Driver.Press(KeyCode.F);
		// F turns the flash on before the click starts recording, so the doll's flash pay counts.
		Click();
		Assert.True(sw.isRec);
		Assert.True(sw.recObj.activeSelf);
		Driver.Run(2.6f);
		// Both the doll and the mannequin are filmed.
		Assert.InRange(ouija.Recorded, 2.4f * 2, 2.7f * 2);
		// The doll pays 10 a tick within 8 units while the flash is on; a ghost 80 / 3.
		Assert.Equal(2 * (10 + 27), ouija.SCORE);
		Driver.Release(KeyCode.Mouse1);
		Driver.Step();
		Assert.False(sw.isRec);
		AddPointsRecordItems doll = One<AddPointsRecordItems>();
		// `RecAdd2x` is called directly and shows "+80".
		doll.RecAdd2x();
		Assert.Equal("+80", doll.pointsAdd.GetComponent<Text>().text);
		int score = ouija.SCORE;
		// With the GoPro flag on, 1.3 s later the score has grown by 200 without any aiming or
		// recording.
		One<Inventory>().gopro1 = true;
		Driver.Run(1.3f);
		Assert.Equal(score + 200, ouija.SCORE);
		NoFaults();
	}

	[Fact]
	public void HoldingEAtTheWorkbenchOpensCraftingWhereArtifactsUpgradeAndMetalMakesTraps()
	{
		Load("Main");
		Inventory inv = One<Inventory>();
		Craft bench = One<Craft>();
		// Standing on the bench and stepping once lets its trigger mark the player as in range
		// (`isOn`).
		Scenes.Player.transform.position = bench.transform.position;
		Driver.Step();
		Assert.True(bench.isOn);
		Driver.Hold(KeyCode.E);
		Driver.Run(0.3f);
		// E must be held longer than 0.3 s: it has not opened at 0.3 s but has at 0.6 s. `isOn`
		// and `isON` are two different fields.
		Assert.False(bench.isON);
		Driver.Run(0.3f);
		Driver.Release(KeyCode.E);
		Assert.True(bench.isON);
		Assert.True(bench.oj.activeSelf);
		Assert.False(One<FirstPersonController>().enabled);
		Driver.Step();
		Crafting crafting = One<Crafting>();
		Assert.Equal(100, inv.maxSpace);
		inv.artifactA = 2;
		// With 2 artifacts the camera upgrade is saved as level 1, and the text reads 2/5 with a
		// 1.25x multiplier. The GoPro upgrade that follows stays at 0.
		crafting.UpgradeCamera();
		Assert.Equal(1, PlayerPrefs.GetInt("CameraUpgrade"));
		Assert.Equal("Upgraded: 2/5\nPoints multiplier: 1.25x", crafting.cameraUpgrade.text);
		crafting.UpgradeGoPro();
		Assert.Equal(0, PlayerPrefs.GetInt("GoProUpgrade"));
		GameObject.Find("CraftArrowRight").GetComponent<ArrowUse1>().clickClack();
		Driver.Run(0.1f);
		Assert.Equal(1, crafting.MainNr);
		// Page 6's upgrade raises the backpack space from 100 to 125 and uses up the artifacts.
		crafting.MainNr = 6;
		crafting.CraftUpgrade();
		Assert.Equal(125, inv.maxSpace);
		Assert.Equal(0, inv.artifactA);
		crafting.CraftOpen();
		inv.metalP = 6;
		inv.woodyP = 14;
		crafting.CraftUpgrade();
		// From metal 6 and wood 14, the upgrade and two light attempts leave one trap, one light,
		// no metal and 12 wood.
		crafting.CreateLight();
		crafting.CreateLight();
		Assert.Equal((1, 1, 0, 12), (inv.trapAm, inv.lightAm, inv.metalP, inv.woodyP));
		Driver.Step();
		Assert.Equal("1 created", crafting.textC.text);
		Crouching crouch = One<Crouching>();
		// `Start` is run by hand when the crouch script is off so its speed fields are set before
		// the statues change them.
		if (!crouch.enabled)
			crouch.Start();
		crafting.CreateStatue();
		crafting.CreateStatue2();
		Assert.True(inv.statue1 && inv.statue2);
		// With both statues made, the run speed is 7; a third statue only uses up the rest of the
		// wood.
		Assert.Equal(7f, crouch.runSpeed);
		crafting.CreateStatue();
		Assert.Equal(0, inv.woodyP);
		// The right button leaves the bench: the crafting screen closes and movement returns.
		Driver.Click(1);
		Driver.Run(0.5f);
		Assert.False(bench.isON);
		Assert.False(bench.oj.activeInHierarchy);
		Assert.True(One<FirstPersonController>().enabled);
		NoFaults();
	}

	[Fact]
	public void HoldingEAtTheSpotPlacesTheBoardWithTheCarriedTripod()
	{
		PlayerPrefs.SetInt("Tripod1Equipped", 1);
		Load("Main");
		Inventory inv = One<Inventory>();
		Placeitemsmyass spot = One<Placeitemsmyass>();
		Scenes.Player.transform.position = spot.transform.position;
		Driver.Run(0.1f);
		Assert.True(spot.isOn);
		// Holding E 0.7 s at the spot starts placing. About 0.8 s later, the board and the carried
		// tripod leave the inventory and show on the spot.
		HoldE(0.7f);
		Assert.False(spot.canPlace);
		Assert.False(One<SwitchItems>().canInteract);
		Driver.Run(0.8f);
		Assert.False(inv.ouija1);
		Assert.False(inv.tripod1);
		Assert.True(inv.ouija.hasTripod);
		Assert.True(spot.tripod.activeSelf);
		Assert.True(spot.itemsOn[0].activeSelf);
		Assert.False(spot.itemsOff[0].activeSelf);
		// Control comes back 1.5 s after that.
		Driver.Run(1.5f);
		Assert.True(One<SwitchItems>().canInteract);
		Assert.True(One<FirstPersonController>().enabled);
		NoFaults();
	}

	[Fact]
	public void TheTripodPreviewTurnsIsRedWhereItMayNotStandAndIsPlacedAndTakenBack()
	{
		PlayerPrefs.SetInt("Tripod2Equipped", 1);
		Load("Main");
		Inventory inv = One<Inventory>();
		SwitchItems sw = One<SwitchItems>();
		OpenBackpack();
		GameObject.Find("TripodSlot").GetComponent<MouseOnItem>().PutTripod();
		Driver.Run(1.4f);
		Assert.True(sw.hasTripod);
		TripodRotate preview = sw.tripod1.GetComponent<TripodRotate>();
		Assert.True(preview.gameObject.activeInHierarchy);
		// Holding R for one second turns the preview to about 90 degrees.
		Driver.Hold(KeyCode.R);
		Driver.Run(1f);
		Driver.Release(KeyCode.R);
		Assert.InRange(preview.transform.rotation.eulerAngles.y, 80f, 100f);
		// Standing where a tripod may not stand: red, and a click places nothing.
		Scenes.Player.transform.position = GameObject.Find("AntiTripod").transform.position + new Vector3(0f, 0f, -2f);
		Driver.Run(0.1f);
		Assert.False(preview.canDo);
		Assert.Equal(Color.red, preview.pointL.color);
		Click();
		Assert.True(sw.hasTripod);
		// At (0, 0, 4) the preview is allowed again. The click places the tripod at the preview's
		// position and takes it out of the inventory.
		Scenes.Player.transform.position = new Vector3(0f, 0f, 4f);
		Driver.Step();
		Assert.True(preview.canDo);
		Click();
		Assert.False(sw.hasTripod);
		Assert.False(inv.tripod2);
		GameObject tripod = preview.tripN;
		Assert.True(tripod.activeSelf);
		Assert.Equal(preview.transform.position, tripod.transform.position);
		Assert.True(sw.canInteract && sw.CanSwitch);
		// Seen by the tripod, the woman pays every 1.5 s.
		StandStill<AIWoman>(new Vector3(5f, 0f, 6f));
		Ouija ouija = inv.ouija;
		// A placed tripod that sees the woman pays 100 within 1.6 s.
		Driver.Run(1.6f);
		Assert.Equal(100, ouija.SCORE);
		// Hold E beside it to take it back.
		HoldE(0.7f);
		Assert.True(inv.tripod2);
		Assert.False(tripod.activeSelf);
		NoFaults();
	}

	[Fact]
	public void ATripodPutAwayWhereItMayNotStandIsPlacedWhenTakenOutElsewhere()
	{
		PlayerPrefs.SetInt("Tripod2Equipped", 1);
		Load("Main");
		SwitchItems sw = One<SwitchItems>();
		OpenBackpack();
		GameObject.Find("TripodSlot").GetComponent<MouseOnItem>().PutTripod();
		Driver.Run(1.4f);
		TripodRotate preview = sw.tripod1.GetComponent<TripodRotate>();
		Scenes.Player.transform.position = GameObject.Find("AntiTripod").transform.position + new Vector3(0f, 0f, -2f);
		Driver.Run(0.1f);
		Assert.False(preview.canDo);
		// The right button puts it away while it is red; out again elsewhere, it is white and stands.
		Driver.Click(1);
		Driver.Step();
		Assert.False(sw.hasTripod);
		Scenes.Player.transform.position = new Vector3(0f, 0f, 4f);
		Driver.Step();
		OpenBackpack();
		GameObject.Find("TripodSlot").GetComponent<MouseOnItem>().PutTripod();
		Driver.Run(1.4f);
		Assert.True(sw.hasTripod);
		// Taken out again at an allowed place, the same preview object is white and the click
		// places it.
		Assert.Equal(Color.white, preview.pointL.color);
		Assert.True(preview.canDo);
		Click();
		Assert.False(sw.hasTripod);
		Assert.True(preview.tripN.activeSelf);
		NoFaults();
	}

	[Fact]
	public void APlacedTrapMakesArtifactsWhenAGhostWalksInAndTheLightIsSpent()
	{
		Load("Main");
		Inventory inv = One<Inventory>();
		SwitchItems sw = One<SwitchItems>();
		inv.trapAm = 1;
		inv.lightAm = 1;
		OpenBackpack();
		GameObject.Find("TrapSlot").GetComponent<MouseOnItem>().PutTrap();
		Driver.Run(1.4f);
		Assert.True(sw.hasTrap);
		// The right button cancels the trap's placement without using it up, so the count stays 1.
		Driver.Click(1);
		Driver.Step();
		Assert.False(sw.hasTrap);
		Assert.Equal(1, inv.trapAm);
		OpenBackpack();
		GameObject.Find("TrapSlot").GetComponent<MouseOnItem>().PutTrap();
		Driver.Run(1.4f);
		Click();
		Assert.Equal(0, inv.trapAm);
		Assert.Contains("Trap", One<GetSteamAchiev1>().unlocked);
		// Exactly one trap is in the scene, standing where the carried preview was.
		TrapWork trap = UnityEngine.Object.FindObjectsOfType<TrapWork>().Single();
		Assert.Equal(sw.trap1.transform.position, trap.transform.position);
		int artifacts = UnityEngine.Object.FindObjectsOfType<Artifact>().Length;
		// Draws the number of artifacts the trap should make from seed 1, then reseeds so the
		// trap's own draw repeats it.
		UnityEngine.Random.InitState(1);
		int made = UnityEngine.Random.Range(1, 4);
		UnityEngine.Random.InitState(1);
		GameObject ghost = new GameObject("Walker");
		ghost.tag = "WomanGhost";
		ghost.AddComponent<BoxCollider>();
		// The kinematic rigidbody lets the collider set off the trap's trigger; Unity reports
		// trigger contacts only when one side has a rigidbody.
		ghost.AddComponent<Rigidbody>().isKinematic = true;
		ghost.transform.position = trap.transform.position;
		Driver.Step();
		Driver.Run(1f);
		Assert.Equal(artifacts + made, UnityEngine.Object.FindObjectsOfType<Artifact>().Length);
		Assert.True(trap.playOnce);
		// The controller's B cancels the light's placement for one press; a later one places.
		OpenBackpack();
		GameObject.Find("LightSlot").GetComponent<MouseOnItem>().PutLight();
		Driver.Run(1.4f);
		// The controller's B button, "Fire2", cancels placing the light for one press. The second
		// time the light is placed and a "PlacedLight" object appears.
		Driver.PressButton("Fire2");
		Driver.Step();
		Assert.False(sw.hasLight);
		OpenBackpack();
		GameObject.Find("LightSlot").GetComponent<MouseOnItem>().PutLight();
		Driver.Run(1.4f);
		Assert.True(sw.hasLight);
		Click();
		Assert.Equal(0, inv.lightAm);
		Assert.Equal(1, UnityEngine.Object.FindObjectsOfType<Light>().Count(l => l.name.StartsWith("PlacedLight")));
		NoFaults();
	}
}
