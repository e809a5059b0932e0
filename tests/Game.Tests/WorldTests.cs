/*
 * Plays the Main scene as a player would: movement, looking, the pause menu, weather, the clock,
 * indoor ambience, light detection, house events, the fireplace, throwing, leaving by car or mine,
 * debug keys and tips. Input goes through Driver keys, axes and buttons and the GameTest helpers
 * Click, HoldE and Face. The scene then runs for set times, and results are read from components,
 * PlayerPrefs and the active scene. The asserted times and ranges are the windows the scene must
 * meet. The helpers at the top find the player by tag, give a signed yaw and look objects up by
 * name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
	static Transform Player { get { return GameObject.FindWithTag("Player").transform; } }
	/// <summary>
	/// Euler y lies in 0 to 360; anything above 180 is shifted down by 360, so 290 reads as -70 and
	/// the asserts can use signed angles.
	/// </summary>
	static float Yaw(Transform t) { float y = t.eulerAngles.y % 360f; return y > 180f ? y - 360f : y; }
	/// <summary>
	/// Returns the first object with that name from Driver.Objects(); First throws if there is
	/// none.
	/// </summary>
	static GameObject Named(string name) { return Driver.Objects().First(g => g.name == name); }

	[Fact]
	public void WalkingRunningCrouchingAndTheGroundsSounds()
	{
		Load("Main");
		FirstPersonController fpc = One<FirstPersonController>();
		Crouching crouch = One<Crouching>();
		CameraMove bob = One<CameraMove>();
		AudioSource feet = Player.GetComponent<AudioSource>();
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
		// From z -12, a second of walking ends near z -9.5, about 2.5 units a second; a further
		// second of running ends near z -4, about 5.5, which is the m_RunSpeed asserted in later
		// tests.
		Player.position = new Vector3(0f, 0f, -12f);
		Driver.Hold(KeyCode.W);
		Driver.Run(1f);
		Assert.InRange(Player.position.z, -9.7f, -9.3f);
		Assert.True(bob.anim.IsPlaying("Walk"));
		Assert.StartsWith("Grass", feet.lastOneShot.name);
		Driver.Hold(KeyCode.LeftShift);
		Driver.Run(1f);
		Assert.InRange(Player.position.z, -4.2f, -3.8f);
		Assert.True(bob.anim.IsPlaying("Run"));
		Driver.Release(KeyCode.LeftShift);
		// Looking down on the way into the house.
		Driver.SetAxis("Mouse Y", -1);
		Driver.Run(2f);
		Driver.SetAxis("Mouse Y", 0);
		// Inside the house the footsteps switch from grass clips to wood ones.
		Assert.StartsWith("Wood", feet.lastOneShot.name);
		Driver.Release(KeyCode.W);
		// Crouched, walk speed drops to 2 and the footsteps play at volume 0.1.
		Driver.Press(KeyCode.LeftControl);
		Driver.Run(0.5f);
		Assert.True(crouch.isCrouched);
		Assert.Equal(2f, fpc.m_WalkSpeed);
		Assert.Equal(0.1f, feet.volume);
		Assert.True(bob.anim.IsPlaying("Idle"));
		Assert.Empty(Thrown());
	}

	[Fact]
	public void RunningLongWindsThePlayerForEightSeconds()
	{
		Load("Main");
		FirstPersonController fpc = One<FirstPersonController>();
		Crouching crouch = One<Crouching>();
		Driver.Hold(KeyCode.W);
		Driver.Hold(KeyCode.LeftShift);
		// Running holds for 24 s and is gone by 25.5 s, with breathing and the run speed down to
		// 2.5; it is still gone 7.5 s later and back, at 5.5, by 8.5 s.
		Driver.Run(24f, 0.25f);
		Assert.True(crouch.CanRun);
		Driver.Run(1.5f, 0.25f);
		Assert.False(crouch.CanRun);
		Assert.True(crouch.breath.isPlaying);
		Assert.Equal(2.5f, fpc.m_RunSpeed);
		Driver.Run(7.5f, 0.25f);
		Assert.False(crouch.CanRun);
		Driver.Run(1f, 0.25f);
		Assert.True(crouch.CanRun);
		Assert.Equal(5.5f, fpc.m_RunSpeed);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void HoldingADOrSLooksAsideAndTheMouseStillTurnsTheView()
	{
		Load("Main");
		Transform view = Camera.main.transform;
		Driver.Hold(KeyCode.A);
		Driver.Run(0.2f);
		// A swings the view to -70; holding D as well leaves it there, and releasing both returns
		// it to 0.
		Assert.Equal(-70f, Yaw(view), 1);
		Driver.Hold(KeyCode.D);
		Driver.Run(0.2f);
		Assert.Equal(-70f, Yaw(view), 1);
		Driver.Release(KeyCode.D);
		Driver.Release(KeyCode.A);
		Driver.Run(0.2f);
		Assert.Equal(0f, Yaw(view), 1);
		Transform hands = view.Find("Hands");
		// One step of Mouse X at 1 sways the hands left, and once settled the yaw is 2.
		Driver.SetAxis("Mouse X", 1f);
		Driver.Step();
		Assert.True(hands.localPosition.x < -0.1f);
		Driver.SetAxis("Mouse X", 0f);
		Driver.Run(0.2f);
		Assert.Equal(2f, Yaw(view), 1);
		// S looks behind from there: 2 - 180 gives -178.
		Driver.Hold(KeyCode.S);
		Driver.Run(0.2f);
		Assert.Equal(-178f, Yaw(view), 1);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void RunningThroughABushRustlesAndWalkingDoesNot()
	{
		Load("Main");
		// From this spot a walk passes the bushes without any BushSound playing.
		Player.position = new Vector3(-10f, 0f, -3f);
		Driver.Hold(KeyCode.W);
		Driver.Run(2f);
		Assert.DoesNotContain(Enumerable.Range(1, 3), i => Named("BushSound" + i).GetComponent<AudioSource>().isPlaying);
		// The player is put back while W is still held, so the second pass is a run from the same
		// place, and it brings at least one of BushSound1 to 3.
		Player.position = new Vector3(-10f, 0f, -3f);
		Driver.Hold(KeyCode.LeftShift);
		Driver.Run(1f);
		Assert.Contains(Enumerable.Range(1, 3), i => Named("BushSound" + i).GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void StartingToRunWhileCrouchedStandsUp()
	{
		Load("Main");
		Crouching crouch = One<Crouching>();
		// Starting a run from a crouch stands the player up within 0.2 s, at full run speed.
		Driver.Press(KeyCode.LeftControl);
		Driver.Run(1.5f);
		Assert.True(crouch.isCrouched);
		Driver.Hold(KeyCode.W);
		Driver.Hold(KeyCode.LeftShift);
		Driver.Run(0.2f);
		Assert.False(crouch.isCrouched);
		Assert.Equal(5.5f, One<FirstPersonController>().m_RunSpeed);
	}

	[Fact]
	public void EscapePausesContinueResumesAndTheMenuSavesOptionsAndLeaves()
	{
		Load("Main");
		PauseMenu menu = One<PauseMenu>();
		// The 2 s wait lets the Escape delay after loading pass; pausing sets timeScale to 0,
		// lowers the volume to 0.4, shows the menu canvas, hides the first other canvas and turns
		// on the old movie filter.
		Driver.Run(2f);
		Driver.Press(KeyCode.Escape);
		Driver.Step();
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0.4f, AudioListener.volume);
		Assert.True(menu.MenuCanv.activeSelf);
		Assert.False(menu.otherCanv[0].activeSelf);
		Assert.True(Camera.main.GetComponent<CameraFilterPack_TV_Old_Movie>().enabled);
		// The cursor is unlocked one step later.
		Driver.Step();
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
		Vector3 at = Player.position;
		// Holding W while paused does not move the player; after Continue it does, with timeScale
		// back at 1 and the cursor locked.
		Driver.Hold(KeyCode.W);
		Driver.Run(0.5f);
		Assert.Equal(at, Player.position);
		menu.Continue();
		Driver.Run(0.5f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(menu.MenuCanv.activeSelf);
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
		Assert.NotEqual(at, Player.position);
		Driver.Release(KeyCode.W);

		Driver.Press(KeyCode.Escape);
		Driver.Step();
		menu.Options();
		menu.VsyncSlider.value = 0;
		menu.detailDensitySlider.value = 0;
		menu.detailDistanceSlider.value = 30;
		menu.SaveIt();
		// SaveIt stores vsync 0 and distance 30 in PlayerPrefs and QualitySettings; after SetLow
		// the terrain detail density reads 0.2.
		menu.SetLow();
		Assert.Equal(0, PlayerPrefs.GetInt("Sync"));
		Assert.Equal(0, QualitySettings.vSyncCount);
		Assert.Equal(30, PlayerPrefs.GetInt("DetailDist"));
		Assert.Equal(0.2f, menu.terrain.detailObjectDensity);
		Assert.Equal("Current: Low", menu.current.text);
		Driver.Step();
		// Escape on the options page goes back to the main page and keeps the game paused.
		Driver.Press(KeyCode.Escape);
		Driver.Step();
		Assert.True(menu.main1.activeSelf);
		Assert.False(menu.options.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		// MainMen loads MainMenu on the next step, and timeScale is 1 on the step after that.
		menu.MainMen();
		Driver.Step();
		Assert.Equal("MainMenu", Driver.ActiveScene);
		Driver.Step();
		Assert.Equal(1f, Time.timeScale);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void LeavingFromThePausedMenuLoadsTheMainMenuUnfrozen()
	{
		Load("Main");
		PauseMenu menu = One<PauseMenu>();
		Driver.Run(2f);
		Driver.Press(KeyCode.Escape);
		Driver.Step();
		Assert.Equal(0f, Time.timeScale);
		// Leave has to reach MainMenu within 0.5 s although it starts with timeScale at 0, and it
		// restores timeScale to 1.
		menu.StartCoroutine(menu.Leave());
		Driver.Run(0.5f);
		Assert.Equal("MainMenu", Driver.ActiveScene);
		Assert.Equal(1f, Time.timeScale);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void EscapeClosesTheMenuAndOnlyOpensItAgainAfterAQuarterSecond()
	{
		Load("Main");
		PauseMenu menu = One<PauseMenu>();
		// Escape right after loading is ignored.
		Driver.Press(KeyCode.Escape);
		Driver.Step();
		Assert.False(menu.isOn);
		Driver.Run(2f);
		Driver.Press(KeyCode.Escape);
		Driver.Step();
		Assert.True(menu.isOn);
		Driver.Step();
		Driver.Press(KeyCode.Escape);
		Driver.Step();
		Assert.False(menu.isOn);
		Assert.Equal(1f, Time.timeScale);
		Driver.Step();
		// Escape one step after closing does not reopen the menu; after 0.3 s it does, so the
		// delay is shorter than that.
		Driver.Press(KeyCode.Escape);
		Driver.Step();
		Assert.False(menu.isOn);
		Driver.Run(0.3f);
		Driver.Press(KeyCode.Escape);
		Driver.Step();
		Assert.True(menu.isOn);
	}

	[Fact]
	public void TheControllerPressOpensTheMenuOnlyWithTheControllerLayout()
	{
		Load("Main");
		PauseMenu menu = One<PauseMenu>();
		Assert.False(menu.XBOX.activeSelf);
		Driver.Run(2f);
		// Without Control set to 1, the controller press does nothing.
		menu.Pressed();
		Driver.Step();
		Assert.False(menu.isOn);
		// With Control at 1, the XBOX prompts show instead of the PC ones, Escape no longer opens
		// the menu, and Pressed opens it and pauses.
		PlayerPrefs.SetInt("Control", 1);
		Load("Main");
		menu = One<PauseMenu>();
		Assert.True(menu.XBOX.activeSelf);
		Assert.False(menu.PC.activeSelf);
		Driver.Run(2f);
		Driver.Press(KeyCode.Escape);
		Driver.Step();
		Assert.False(menu.isOn);
		menu.Pressed();
		Driver.Step();
		Assert.True(menu.isOn);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void TheWeatherTurnsToRainWithThunderAndBackToDryEasingEachSound()
	{
		Load("Main");
		Weather weather = One<Weather>();
		Assert.True(weather.WeatherNormal);
		Assert.False(weather.Rain.isPlaying);
		// With Random seeded, RandomWeather is called until it picks the second rainy weather;
		// within 1 s the rain, its particles and the thunder are on, and RainS eases up from 0.1
		// to 0.2 to 0.25 to 0.3 two seconds later.
		Random.InitState(3);
		while (!weather.WeatherRainy2)
			weather.RandomWeather();
		Driver.Run(1f);
		Assert.True(weather.Rain.isPlaying);
		Assert.True(weather.rainMaterials[0].isPlaying);
		Assert.True(weather.Thunder.activeSelf);
		Assert.InRange(weather.RainS.volume, 0.1f, 0.2f);
		Assert.InRange(weather.RainInside[0].volume, 0.3f, 0.4f);
		Driver.Run(2f);
		Assert.InRange(weather.RainS.volume, 0.25f, 0.3f);
		// Turning windy drops the thunder at once; over 2 s the rain stops, RainS eases to near 0
		// and the wind is set near 4.5.
		while (!weather.WeatherWindy1)
			weather.RandomWeather();
		Assert.False(weather.Thunder.activeSelf);
		Driver.Run(2f);
		Assert.False(weather.Rain.isPlaying);
		Assert.True(weather.rainMaterials[0].main.simulationSpeed <= 0f);
		Assert.InRange(weather.WindZ.windMain, 4.4f, 4.6f);
		Assert.InRange(weather.RainS.volume, 0f, 0.05f);
		// Set to 1, the wind timer runs out within 1.5 s, and a new value between 15 and 109 is
		// then in place.
		weather.RandomTimeWind = 1f;
		Driver.Run(1.5f);
		Assert.InRange(weather.RandomTimeWind, 15f, 109f);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TheClockRunsAMinuteEvery35SecondsToMorningLightAndTheEndOfTheNight()
	{
		Load("Main");
		TimeGoesBy clock = One<TimeGoesBy>();
		// 3.6 s is enough for one minute to pass: the minutes read 46PM.
		Driver.Run(3.6f, 0.1f);
		Assert.Equal("11:", clock.hoursText.text);
		Assert.Equal("46PM", clock.minutesText.text);
		// From 59 the clock rolls over to 0:00AM; the hours show 0, not 12.
		clock.minutes = 59;
		Driver.Run(3.6f, 0.1f);
		Assert.Equal("0:", clock.hoursText.text);
		Assert.Equal("00AM", clock.minutesText.text);
		// At 5 the morning light starts; at 6:00AM played is set, sixAM is raised, the monsters
		// stop and blinky plays.
		clock.hours = 4;
		clock.minutes = 59;
		Driver.Run(3.6f, 0.1f);
		Assert.Equal("5:", clock.hoursText.text);
		Assert.True(clock.mornLight.IsPlaying("MorningLight"));
		Assert.False(clock.played);
		clock.minutes = 59;
		Driver.Run(3.6f, 0.1f);
		Assert.Equal("6:", clock.hoursText.text);
		Assert.Equal("00AM", clock.minutesText.text);
		Assert.True(clock.played);
		Assert.True(clock.health.sixAM);
		Assert.False(clock.monst.workk);
		Assert.True(clock.playAnim.IsPlaying("blinky"));
		// After that the clock stays at 6 for 10 s.
		Driver.Run(10f, 0.5f);
		Assert.Equal("6:", clock.hoursText.text);
	}

	[Fact]
	public void InsideTheHouseTheAmbienceReverbAndFogChangeAndTheBoardKnows()
	{
		Load("Main");
		AmbienceInside house = One<AmbienceInside>();
		Ouija ouija = One<Ouija>();
		VolumetricFog fog = Camera.main.GetComponent<VolumetricFog>();
		// At z 2 the player is inside: the board's isInside is set, the rumble rises, the fog
		// distance grows and the reverb distance is near 4.1; back at z -12 all of these fall
		// away.
		Player.position = new Vector3(0f, 0f, 2f);
		Driver.Run(1f);
		Assert.True(ouija.isInside);
		Assert.True(house.rumble.volume >= 0.5f);
		Assert.True(fog._distance >= 5f);
		Assert.InRange(house.Reverb1.maxDistance, 3.9f, 4.3f);
		Player.position = new Vector3(0f, 0f, -12f);
		Driver.Run(1f);
		Assert.False(ouija.isInside);
		Assert.True(fog._distance <= 0f);
		Assert.True(house.rumble.volume < 0.001f);
		AmbienceInsideV2 shed = One<AmbienceInsideV2>();
		// The chained assignment sets the wind volume to 0.5 and keeps that value for the
		// comparison.
		float wind = shed.Winds[0].volume = 0.5f;
		// At (-20, 0, -5) the shed also counts as inside: its wind gets quieter and its reverb
		// grows, then drops below 3 outside.
		Player.position = new Vector3(-20f, 0f, -5f);
		Driver.Run(1f);
		Assert.True(ouija.isInside);
		Assert.True(shed.Winds[0].volume < wind);
		Assert.True(shed.GameRever.maxDistance > 3.9f);
		Player.position = new Vector3(0f, 0f, -12f);
		Driver.Run(1f);
		Assert.False(ouija.isInside);
		Assert.True(shed.GameRever.maxDistance < 3f);
	}

	[Fact]
	public void ThePlayersLightCandleAndLightningAreDetected()
	{
		Load("Main");
		DetectLight detect = One<DetectLight>();
		Assert.False(detect.isInLight);
		// At z -10 the player is lit; at the origin the player is not.
		Player.position = new Vector3(0f, 0f, -10f);
		Driver.Run(0.2f);
		Assert.True(detect.isInLight);
		Player.position = new Vector3(0f, 0f, 0f);
		Driver.Run(0.2f);
		Assert.False(detect.isInLight);
		Assert.False(detect.hasCandle);
		// F takes the candle out, and a second F puts it away.
		Driver.Press(KeyCode.F);
		Driver.Run(0.2f);
		Assert.True(detect.hasCandle);
		Driver.Press(KeyCode.F);
		Driver.Run(0.2f);
		Assert.False(detect.hasCandle);
		RandomFlashes flashes = Driver.Objects().First(g => g.name == "Thunder").GetComponent<RandomFlashes>();
		// With both limits at 2 s, the flash comes between 1.9 and 2.2 s after Thunder is switched
		// on.
		flashes.randomMin = flashes.randomMax = 2f;
		flashes.gameObject.SetActive(true);
		Driver.Run(1.9f);
		Assert.False(detect.lightning);
		Driver.Run(0.3f);
		Assert.True(detect.lightning);
	}

	[Fact]
	public void InsideTheHouseStepsTheChairTheVaseAndTheBottleHappenAndRecordingPays()
	{
		Load("Main");
		RandomHouseEvents events = One<RandomHouseEvents>();
		// Recording is on, so the events earn score.
		events.switchh.isRec = true;
		// Recording with the light on: the flash is on only while aiming.
		events.switchh.isZooming = events.flash.enabled = true;
		Player.position = new Vector3(0f, 0f, 16f);
		// With Random seeded, this runs up to 4800 steps of 0.25 s (20 minutes) until steps, the
		// chair and both breaks have been seen.
		Random.InitState(11);
		bool steps = false, chair = false;
		// Other scripts draw from Random between the events, so wait long enough for each kind to come up.
		for (int i = 0; i < 4800 && !(steps && chair && events.broken1 && events.broken2); i++)
		{
			Driver.Step(0.25f);
			steps |= events.step1.isPlaying || events.step2.isPlaying || events.step3.isPlaying || events.step4.isPlaying;
			chair |= events.Chair.IsPlaying("ChairRock");
		}
		Assert.True(steps && chair && events.broken1 && events.broken2);
		// 3 s later the vase has been swapped for its pieces and the score is 80 or more.
		Driver.Run(3f, 0.25f);
		Assert.False(events.vase1.gameObject.activeSelf);
		Assert.Contains(Driver.Objects(), g => g.name == "VasePieces(Clone)");
		Assert.True(events.addP.ouija.SCORE >= 80);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TheBrokenVaseIsNotBrokenAgainByLaterEvents()
	{
		Load("Main");
		RandomHouseEvents events = One<RandomHouseEvents>();
		Fracture vase = events.vase1.GetComponent<Fracture>();
		Player.position = new Vector3(0f, 0f, 16f);
		Random.InitState(11);
		int after = 0;
		bool busy = false;
		// Counts house events that begin after the vase broke. busy holds the previous step's
		// !canDo, so each event counts once, on the step it starts. The loop runs up to 9600 steps
		// (40 minutes) for 20 such events, and breakk must stay false throughout.
		for (int i = 0; i < 9600 && after < 20; i++)
		{
			Driver.Step(0.25f);
			if (events.broken1 && !events.vase1.gameObject.activeSelf)
			{
				Assert.False(vase.breakk);
				if (!events.canDo && !busy)
					after++;
			}
			busy = !events.canDo;
		}
		Assert.Equal(20, after);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TheBottleIsPushedFromWhereItStandsAndABrokenVaseFallsOntoTheShelfWithItsSound()
	{
		Load("Main");
		RandomHouseEvents events = One<RandomHouseEvents>();
		// The bottle must move along the line from where it stands toward Direction1 to within
		// about 8 degrees (dot above 0.99); without recording it earns nothing.
		Vector3 way = (events.Direction1.position - events.vase2.position).normalized;
		events.StartCoroutine(events.BreakBottle());
		Driver.Step();
		Assert.True(Vector3.Dot(events.vase2.velocity.normalized, way) > 0.99f);
		Assert.Equal(0, events.addP.ouija.SCORE);
		events.StartCoroutine(events.BreakVase1());
		Driver.Run(0.25f);
		// The pieces' sound is silent at 0.25 s and playing by 0.75 s, once they land on the
		// shelf.
		GameObject pieces = Driver.Objects().First(g => g.name == "VasePieces(Clone)");
		Assert.False(pieces.GetComponent<AudioSource>().isPlaying);
		Driver.Run(0.5f);
		Assert.True(pieces.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void ANightScreamsGrowlsAndStepsSoundAroundThePlayer()
	{
		Load("Main");
		RandomEvents outside = One<RandomEvents>();
		bool scream = false, growl = false, step = false;
		// Up to 800 steps of 0.5 s (400 s), until a scream, a growl and a step have each played.
		for (int i = 0; i < 800 && !(scream && growl && step); i++)
		{
			Driver.Step(0.5f);
			scream |= outside.ScreamsEtc.Any(t => t.GetComponent<AudioSource>().isPlaying);
			step |= outside.Step.GetComponent<AudioSource>().isPlaying;
			if (outside.Growl.GetComponent<AudioSource>().isPlaying && !growl)
			{
				growl = true;
				// On the first growl, its offset from the player is 10 to 100 units negative on
				// both x and z, and its clip comes from GrowlSounds.
				Vector3 off = outside.Growl.position - Player.position;
				Assert.InRange(off.x, -100f, -10f);
				Assert.InRange(off.z, -100f, -10f);
				Assert.Contains(outside.Growl.GetComponent<AudioSource>().clip, outside.GrowlSounds);
			}
		}
		Assert.True(scream && growl && step);
	}

	[Fact]
	public void TakeALogThrowItOnTheFireLitWithTheLighterAndItBurnsDown()
	{
		// The lighter is equipped through its PlayerPrefs key before the scene loads.
		PlayerPrefs.SetInt("Lighter1Equipped", 1);
		Load("Main");
		FirePlace fire = One<FirePlace>();
		Face(Named("FireplaceWood"));
		Random.InitState(1);
		// The lighter catches the wood two times in five, while it has gas.
		for (int i = 0; i < 8 && !fire.startFire; i++)
			Click();
		// 3.2 s after catching, the fire is lit with a light range near 10.
		Driver.Run(3.2f);
		Assert.InRange(fire.Lighty.range, 9.8f, 10.2f);
		Assert.True(fire.Fire.isPlaying && fire.Smoke.isPlaying);
		// Holding E for 0.7 s at the woodpile takes one log; at (-6, 0, 20) the throw prompt
		// shows, and 0.8 s of E throws the log.
		Player.position = new Vector3(-8f, 0f, 13f);
		Driver.Run(0.2f);
		HoldE(0.7f);
		Assert.True(fire.haveLog);
		Assert.Equal(1, fire.numb);
		Assert.True(fire.log.enabled);
		Player.position = new Vector3(-6f, 0f, 20f);
		Driver.Run(0.2f);
		Assert.True(fire.isin);
		Assert.True(fire.throwalog.activeSelf);
		HoldE(0.8f);
		Assert.False(fire.haveLog);
		Assert.True(fire.Loggy.activeSelf);
		Driver.Run(1f);
		Assert.False(fire.Loggy.activeSelf);
		Assert.True(fire.swith.canInteract);
		// The thrown log lands within 0.5 of the fire and is destroyed by 2.5 s; Unity's ==
		// reports a destroyed object as null.
		GameObject thrown = Driver.Objects().First(g => g.name == "ThrownLog(Clone)");
		Assert.True(Vector3.Distance(thrown.transform.position, fire.transform.position) < 0.5f);
		Driver.Run(2.5f);
		Assert.True(thrown == null);
		// The log adds about 10: the range passes 14 and settles at 19.5 to 20.
		Assert.True(fire.Lighty.range > 14f);
		Driver.Run(3.5f);
		Assert.InRange(fire.Lighty.range, 19.5f, 20f);
		// Dry, the range falls by about 0.32 over 8 s, 0.04 a second; in rain it falls by about 1,
		// 0.125 a second, some three times as fast.
		float dry = fire.Lighty.range;
		Driver.Run(8f, 0.25f);
		Assert.InRange(dry - fire.Lighty.range, 0.3f, 0.34f);
		Weather weather = One<Weather>();
		while (!weather.WeatherRainy1)
			weather.RandomWeather();
		Driver.Step();
		Assert.True(fire.Rain.isPlaying);
		dry = fire.Lighty.range;
		Driver.Run(8f, 0.25f);
		Assert.InRange(dry - fire.Lighty.range, 0.98f, 1.02f);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void AGustBlowsTheFireOutAndItCanBeLitAgain()
	{
		Load("Main");
		FirePlace fire = One<FirePlace>();
		fire.StartCoroutine(fire.FireStart());
		Driver.Run(4f);
		// WindFire plays the creepy pitch, and within 1 s it puts the range to 0 and stops the
		// fire; 2 s later the range may sit just below 0. FireStart then lights it back to about
		// 10 within 3 s.
		fire.WindFire();
		Assert.True(fire.CreepyPitch.isPlaying);
		Driver.Run(1f);
		Assert.Equal(0f, fire.Lighty.range, 1);
		Assert.False(fire.Fire.isPlaying);
		Assert.True(fire.anim.IsPlaying("StopFire"));
		Driver.Run(2f);
		Assert.InRange(fire.Lighty.range, -0.1f, 0f);
		fire.StartCoroutine(fire.FireStart());
		Driver.Run(3f);
		Assert.InRange(fire.Lighty.range, 9.8f, 10.2f);
		Assert.True(fire.Fire.isPlaying);
	}

	[Fact]
	public void GThrowsARockThatHitsTheGroundAndFTogglesTheCandle()
	{
		Load("Main");
		FirePlace fire = One<FirePlace>();
		// With no rocks, G throws nothing.
		Driver.Press(KeyCode.G);
		Driver.Run(0.5f);
		Assert.DoesNotContain(Driver.Objects(), g => g.name == "ThrownRock(Clone)");
		// With one rock, G raises it and plays the throw; 0.5 s later the count is 0 and a
		// ThrownRock clone is in flight, landing forward of z 2.
		fire.swith.rockAmount = 1;
		Driver.Press(KeyCode.G);
		Driver.Run(0.1f);
		Assert.True(fire.Rocky.activeSelf);
		Assert.True(fire.handRock.IsPlaying("throwrock"));
		Driver.Run(0.5f);
		Assert.Equal(0, fire.swith.rockAmount);
		Assert.False(fire.Rocky.activeSelf);
		GameObject rock = Driver.Objects().First(g => g.name == "ThrownRock(Clone)");
		Driver.Run(0.5f);
		// It lands with its hit sound on a source of its own.
		Assert.Contains(rock.GetComponent<RockHit>().audio1, a => a.isPlaying && a.transform.parent == rock.transform);
		Assert.True(rock.transform.position.z > 2f);

		Candle candle = One<Candle>();
		// F shows the candle object on the next step.
		Driver.Press(KeyCode.F);
		Driver.Step();
		Assert.True(candle.candleObject.activeSelf);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void HoldingEAtTheCarEndsTheNightSavingTheScoreAndExperience()
	{
		PlayerPrefs.SetInt("Experience", 120);
		PlayerPrefs.SetInt("Highscore", 20);
		Load("Main");
		CarLeave car = One<CarLeave>();
		car.Ouij.SCORE = 30;
		// From (6, 0, -22) the car prompt shows. 0.3 s of E is too short and saves nothing. 0.8 s
		// leaves: Experience goes from 120 to 150 by the score of 30, and Highscore rises from 20
		// to 30.
		Driver.Run(2f);
		Player.position = new Vector3(6f, 0f, -22f);
		Driver.Run(0.2f);
		Assert.True(car.pressE.activeSelf);
		HoldE(0.3f);
		Driver.Run(1f);
		Assert.Equal(120, PlayerPrefs.GetInt("Experience"));
		HoldE(0.8f);
		Assert.Equal(150, PlayerPrefs.GetInt("Experience"));
		Assert.Equal(30, PlayerPrefs.GetInt("Highscore"));
		Assert.Contains("LeaveCar", One<GetSteamAchiev1>().unlocked);
		Assert.False(One<FirstPersonController>().enabled);
		Assert.True(car.cam.IsPlaying("CarEnter"));
		// After CarEnter the player sits at inA; once gett is set, Escape does not open the pause
		// menu, and the scene changes to MainMenu between 1 and 2 s later.
		Driver.Run(0.6f);
		Assert.Equal(car.inA.position, Player.position);
		Driver.Run(5f);
		Assert.True(car.gett);
		Driver.Press(KeyCode.Escape);
		Driver.Run(1f);
		Assert.False(One<PauseMenu>().isOn);
		Assert.Equal("Main", Driver.ActiveScene);
		Driver.Run(1f);
		Assert.Equal("MainMenu", Driver.ActiveScene);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void WalkingAwayFromTheCarWhileHoldingEDoesNotLeave()
	{
		Load("Main");
		CarLeave car = One<CarLeave>();
		Driver.Run(2f);
		Player.position = new Vector3(6f, 0f, -22f);
		Driver.Run(0.2f);
		// Walking 4 units away in the middle of the hold cancels it: nothing is saved, movement
		// stays enabled, and the loading renderer and mask are hidden.
		Driver.Hold(KeyCode.E);
		Driver.Run(0.3f);
		Player.position = new Vector3(6f, 0f, -18f);
		Driver.Run(1f);
		Driver.Release(KeyCode.E);
		Driver.Step();
		Assert.False(PlayerPrefs.HasKey("Experience"));
		Assert.True(One<FirstPersonController>().enabled);
		Assert.False(car.load1.GetComponent<Renderer>().enabled);
		Assert.False(car.mask.enabled);
	}

	[Fact]
	public void AtTheCarAControllerPressLeavesWithTheControllerLayoutButNotWhilePaused()
	{
		PlayerPrefs.SetInt("Control", 1);
		Load("Main");
		CarLeave car = One<CarLeave>();
		Driver.Run(2f);
		Player.position = new Vector3(6f, 0f, -22f);
		Driver.Run(0.2f);
		// At timeScale 0 the controller press does nothing.
		Time.timeScale = 0f;
		Driver.PressButton("Fire1");
		Driver.Run(0.2f);
		Assert.True(One<FirstPersonController>().enabled);
		Assert.False(PlayerPrefs.HasKey("Experience"));
		Time.timeScale = 1f;
		Load("Main");
		car = One<CarLeave>();
		Player.position = new Vector3(6f, 0f, -22f);
		Driver.Run(0.2f);
		// With no Experience stored, the score of 10 becomes the stored Experience; a second press
		// after the scene has run 6 s leaves for MainMenu.
		car.Ouij.SCORE = 10;
		Driver.PressButton("Fire1");
		Driver.Run(0.2f);
		Assert.Equal(10, PlayerPrefs.GetInt("Experience"));
		Driver.Run(6f);
		Driver.PressButton("Fire1");
		Driver.Run(2f);
		Assert.Equal("MainMenu", Driver.ActiveScene);
	}

	[Fact]
	public void WithoutTheCrowbarTheHatchStaysShut()
	{
		Load("Main");
		// With no crowbar, the hatch stays disabled and breakInCant shows within 0.5 s.
		Driver.Run(0.5f);
		BreakInBasement hatch = One<BreakInBasement>();
		Assert.False(hatch.hatch.enabled);
		Assert.True(hatch.breakInCant.activeSelf);
	}

	[Fact]
	public void TheMineEntranceLoadsTheMineAndItsExitLeadsBack()
	{
		Load("Main");
		// Holding E for 0.6 s at (-25, 0, -23) loads the Mine, where EnterMine starts with getOut
		// set and its prompt hidden.
		Player.position = new Vector3(-25f, 0f, -23f);
		Driver.Run(0.2f);
		HoldE(0.6f);
		Assert.Equal("Mine", Driver.ActiveScene);
		EnterMine exit = One<EnterMine>();
		Assert.True(exit.getOut);
		Driver.Run(0.2f);
		Assert.False(exit.pressE.activeSelf);
		// A second of walking shows the prompt and plays rock footsteps; 0.3 s of E is not enough,
		// while 0.6 s returns to Main.
		Driver.Hold(KeyCode.W);
		Driver.Run(1f);
		Driver.Release(KeyCode.W);
		Driver.Run(0.1f);
		Assert.StartsWith("Rock", Player.GetComponent<AudioSource>().lastOneShot.name);
		Assert.True(exit.pressE.activeSelf);
		HoldE(0.3f);
		Driver.Run(0.5f);
		Assert.Equal("Mine", Driver.ActiveScene);
		HoldE(0.6f);
		Assert.Equal("Main", Driver.ActiveScene);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void GShowsTheDebugTextAndF1ToF5ChooseTheMonsterAndReload()
	{
		Load("Main");
		DebugDebug debug = One<DebugDebug>();
		Assert.False(debug.Ui.enabled);
		// G toggles the debug text; the step between the presses keeps them on separate frames.
		Driver.Press(KeyCode.G);
		Driver.Step();
		Assert.True(debug.Ui.enabled);
		Driver.Step();
		Driver.Press(KeyCode.G);
		Driver.Step();
		Assert.False(debug.Ui.enabled);
		// F2 stores 2 under Shit and reloads the scene, and the new DebugDebug has the leather man
		// out more than 20 units from the player; F5 stores 5 and stays in Main.
		Driver.Press(KeyCode.F2);
		Driver.Step();
		Assert.Equal(2, PlayerPrefs.GetInt("Shit"));
		Assert.NotSame(debug, One<DebugDebug>());
		Driver.Step();
		Assert.True(One<DebugDebug>().Leather.activeSelf);
		Assert.True(Vector3.Distance(One<DebugDebug>().Leather.transform.position, Player.position) > 20f);
		Driver.Press(KeyCode.F5);
		Driver.Run(0.1f);
		Assert.Equal(5, PlayerPrefs.GetInt("Shit"));
		Assert.Equal("Main", Driver.ActiveScene);
	}

	[Fact]
	public void TipsFadeInAndChangeEverySixSeconds()
	{
		Load("Main");
		Tips tips = One<Tips>();
		// The tip fades in within 1.1 s; 6.1 s later it has faded out with the same text, and 1 s
		// after that a different tip is fully shown.
		Assert.Equal(0f, tips.tipText.alpha);
		Driver.Run(1.1f);
		Assert.Equal(1f, tips.tipText.alpha);
		string first = tips.tipText.text;
		Assert.Contains(first, tips.alltips);
		Driver.Run(6.1f);
		Assert.Equal(0f, tips.tipText.alpha);
		Assert.Equal(first, tips.tipText.text);
		Driver.Run(1f);
		Assert.Equal(1f, tips.tipText.alpha);
		Assert.NotEqual(first, tips.tipText.text);
	}

	[Fact]
	public void LeavingThePlayAreaShowsTheWayBack()
	{
		Load("Main");
		AreaStay area = One<AreaStay>();
		Driver.Step();
		Assert.True(area.InArea);
		Assert.Equal(0f, area.text1.alpha);
		// At x 60 the player is outside the area and the way-back text is at 0.8; back at the
		// origin it goes to 0 on the next step.
		Player.position = new Vector3(60f, 0f, 0f);
		Driver.Step();
		Assert.False(area.InArea);
		Assert.Equal(0.8f, area.text1.alpha);
		Player.position = Vector3.zero;
		Driver.Step();
		Assert.Equal(0f, area.text1.alpha);
	}

	[Fact]
	public void TheHeldCandleKeepsItsBurnWhenPutAwayAndTakenOut()
	{
		Load("Main");
		SaveAnimFrame save = One<SaveAnimFrame>();
		// After 3 s lit, savedTime matches the burn time.
		Driver.Press(KeyCode.F);
		Driver.Run(3f);
		float burnt = save.anim["CandleBurn"].normalizedTime;
		Assert.True(burnt > 0f);
		Assert.Equal(burnt, save.savedTime, 3);
		Driver.Press(KeyCode.F);
		Driver.Run(3f);
		// The animation is zeroed while the candle is put away, so the burn restored on taking it
		// out comes from savedTime.
		save.anim["CandleBurn"].normalizedTime = 0f;
		Driver.Press(KeyCode.F);
		Driver.Step();
		Assert.Equal(burnt, save.anim["CandleBurn"].normalizedTime, 3);
	}

	[Fact]
	public void TheLighterCatchesTheFireplaceTwiceInFive()
	{
		Load("Main");
		CandleLight wood = Named("FireplaceWood").GetComponent<CandleLight>();
		int caught = 0;
		// Stopping nope first makes IsPlaying reflect this try, and clearing startFire keeps the
		// 200 tries separate; at two in five about 80 catch, and 60 to 100 is accepted.
		for (int i = 0; i < 200; i++)
		{
			wood.nope.Stop();
			wood.Work();
			if (wood.Fireplace.startFire)
				caught++;
			else
				Assert.True(wood.nope.IsPlaying("nope"));
			wood.Fireplace.startFire = false;
		}
		Assert.InRange(caught, 60, 100);
	}
}
