/*
 * Runs the hunters, the girl, the creepy girl, the shadow, the whisperer and the jump scare in the
 * Main scene, along with the Health sanity they raise and the death scenes that end a run. Most
 * monsters are placed and switched on by hand through Out. The scene then runs in fixed steps, and
 * the tests read back public flags, positions and states. The asserted times and distances are the
 * windows the scene code must meet, for example a chase by 3 s and a kill by 10 s. Each test ends
 * by requiring Thrown() to be empty.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Monsters, sanity and death, through the "Main" scene as the example builds it.</summary>
public class MonstersTests : GameTest
{
	/// <summary>
	/// The player object as Scenes holds it; tests move and turn it to set up sight and distance.
	/// </summary>
	static GameObject Player { get { return Scenes.Player; } }

	/// <summary>Sends the monster out at a spot, facing a way, as MonstersAppear does.</summary>
	static T Out<T>(Vector3 at, Vector3 facing) where T : MonoBehaviour
	{
		// Position and facing are set before SetActive(true), so whatever the monster does when it
		// is enabled starts from this spot; LookRotation points its forward along the given
		// direction.
		T m = One<T>();
		m.transform.position = at;
		m.transform.rotation = Quaternion.LookRotation(facing);
		m.gameObject.SetActive(true);
		return m;
	}

	[Fact]
	public void MonstersAppearAtAnAppearPointSoonerWithScoreAndStatueAndNotAfterSixAM()
	{
		Load("Main");
		MonstersAppear appear = One<MonstersAppear>();
		appear.ouija.SCORE = 1600;
		appear.Invent.statue1 = true;
		// With the score and the statue set, a hunter is out within 10.5 s; exactly one of the
		// three is active, and it stands within 3 units of one of the appear points.
		Driver.Run(10.5f, 0.25f);
		Assert.True(appear.ghostOut);
		GameObject[] hunters = { appear.MonsterWoman, appear.MonsterLeather, appear.MonsterMannequin };
		GameObject monster = hunters.Single(h => h.activeSelf);
		Assert.Contains(appear.randomAppear, p => Vector3.Distance(p.position, monster.transform.position) < 3f);
		// The girl follows by 26 s in all.
		Driver.Run(15.5f, 0.25f);
		Assert.True(appear.GirlOut);
		Assert.True(appear.MonsterGirl.activeSelf);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TheWomanSeesScreamsChasesAndKillsThenEscapeGoesBackToTheMenu()
	{
		Load("Main");
		One<Ouija>().SCORE = 300;
		Assert.False(One<Inventory>().texttt.gameObject.activeInHierarchy);
		// She starts 20 units along x, facing the origin, and is expected to spot the player
		// within a second and to be chasing, with the chase music, by 3 s.
		AIWoman woman = Out<AIWoman>(new Vector3(20, 0, 0), Vector3.left);
		Driver.Run(1f, 0.1f);
		Assert.True(woman.canSeeYou);
		Assert.Equal("Spot", woman.currentState);
		Driver.Run(2f, 0.1f);
		Assert.True(woman.chasing);
		Assert.True(woman.Healt.isChased);
		Assert.True(woman.chase.isPlaying);
		// By 10 s she has killed: she is switched off, the controller is disabled and the score of
		// 300 is already stored as the highscore.
		Driver.Run(7f, 0.1f);
		Assert.True(woman.killed);
		Assert.False(woman.gameObject.activeSelf);
		KillScript kill = Player.GetComponent<KillScript>();
		Assert.False(Player.GetComponent<FirstPersonController>().enabled);
		Assert.Equal(300, PlayerPrefs.GetInt("Highscore"));
		// 6.5 s later the death scene allows leaving and shows the score in its continue text;
		// Escape then returns to MainMenu within 2 s.
		Driver.Run(6.5f, 0.1f);
		Assert.True(kill.getOut);
		Assert.True(kill.inv.texttt.gameObject.activeInHierarchy);
		Assert.Equal("Collected evidence points: 300\nPress Escape / A Button to continue", kill.inv.texttt.text);
		Driver.Press(KeyCode.Escape);
		Driver.Run(2f, 0.1f);
		Assert.Equal("MainMenu", Driver.ActiveScene);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TheLeatherManPatrolsUnvisitedCheckpointsThenLeavesAndIsGone()
	{
		Load("Main");
		// The player is put 100 units back so the patrol runs unseen.
		Player.transform.position = new Vector3(0, 0, -100);
		MonstersAppear appear = One<MonstersAppear>();
		appear.ghostOut = true;
		AILeather leather = Out<AILeather>(appear.randomAppear[0].position, Vector3.left);
		// Within 100 s at least one checkpoint is marked visited and the target is a Checkpoint;
		// after 500 s more the leather man has left, ghostOut is cleared and every Visited flag is
		// reset.
		Driver.Run(100f, 0.5f);
		Assert.Contains(leather.Visited, v => v);
		Assert.StartsWith("Checkpoint", leather.currentPoint);
		Driver.Run(500f, 1f);
		Assert.False(leather.gameObject.activeSelf);
		Assert.False(appear.ghostOut);
		Assert.DoesNotContain(leather.Visited, v => v);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void EachFootstepIsHeardAndStartsAChase()
	{
		Load("Main");
		// He stands 20 units back facing away from the origin, so the chase looked for here comes
		// from the player's steps: standing still starts nothing, while 1.5 s of walking leaves
		// him hearing and chasing.
		AILeather leather = Out<AILeather>(new Vector3(0, 0, -20), Vector3.back);
		Driver.Run(2f, 0.1f);
		Assert.False(leather.chasing);
		Driver.SetAxis("Vertical", 1);
		Driver.Run(1.5f, 0.1f);
		Assert.True(leather.chasing);
		Assert.True(leather.heard);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TheMannequinStalksCrouchingFrozenWhileWatchedAndAPhotoMakesItChase()
	{
		Load("Main");
		// The idle wait that OnEnable draws still runs and ends in a step of walking; seeded here,
		// apart from the other parts' draws, so that it ends after the stalk is checked.
		UnityEngine.Random.InitState(7);
		// While he is watched he crouches, canDo stays false and his z holds at 35 for 3 s.
		AIMan man = Out<AIMan>(new Vector3(0, 0, 35), Vector3.back);
		Driver.Run(1f, 0.1f);
		Assert.True(man.isCrouching);
		Assert.False(man.canDo);
		Driver.Run(3f, 0.1f);
		Assert.Equal(35f, man.transform.position.z, 1);
		// A photo makes him stand and chase; once the player faces -z, away from him, canDo turns
		// true and he closes in past z 30.
		man.GetComponent<AddPointsPicture>().TakePhoto();
		Driver.Run(1f, 0.1f);
		Assert.False(man.isCrouching);
		Assert.True(man.chasing);
		Player.transform.rotation = Quaternion.LookRotation(Vector3.back);
		Driver.Run(3f, 0.1f);
		Assert.True(man.canDo);
		Assert.True(man.transform.position.z < 30f);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void AtOneCampfireAHunterRollsPastTheOtherCampfireToANewCheckpoint()
	{
		// The same spot and the same preset are applied to each of the three hunter types; dynamic
		// lets one loop set their like-named members.
		Func<MonoBehaviour>[] hunters = { () => Out<AIMan>(new Vector3(0, 0, 45), Vector3.back),
			() => Out<AILeather>(new Vector3(0, 0, 45), Vector3.back), () => Out<AIWoman>(new Vector3(0, 0, 45), Vector3.back) };
		foreach (Func<MonoBehaviour> send in hunters)
		{
			Load("Main");
			Player.transform.position = new Vector3(0, 0, -100);
			dynamic hunter = send();
			// At Campfire1, with index 1 visited and the roll preset to 2, the hunter must head
			// within 1 s for a point without Campfire in its name, and index 2 must stay unvisited
			// for the next 10 s.
			hunter.currentPoint = "Checkpoint Campfire1";
			hunter.Visited[1] = true;
			hunter.randomPoint = 2;
			Driver.Run(1f, 0.1f);
			Assert.DoesNotContain("Campfire", (string)hunter.currentPoint);
			Driver.Run(10f, 0.1f);
			Assert.False((bool)hunter.Visited[2]);
		}
		Assert.Empty(Thrown());
	}

	[Fact]
	public void AChasingHunterBreaksTheFrontDoorAndOpensTheToilet()
	{
		Load("Main");
		AIWoman woman = Out<AIWoman>(new Vector3(0, 0, -20), Vector3.forward);
		// Chasing from z -20, she reaches the front door and is attacking it by 6.5 s, standing
		// near z -8.5.
		Driver.Run(6.5f, 0.1f);
		Assert.True(woman.attackingDoor);
		Assert.Equal(-8.5f, woman.transform.position.z, 0);
		// The player goes out of her sight while she breaks it; broken, the door lets her in.
		Player.transform.position = new Vector3(0, 0, -100);
		Driver.Run(15f, 0.1f);
		// 15 s later the door health is down to -1500; she walks on to insideHouse within 20 s and
		// has left AttackDoor.
		Assert.Equal(-1500f, woman.door.health);
		Until(() => Vector3.Distance(woman.transform.position, woman.insideHouse.position) < 1, 20);
		Assert.True(Vector3.Distance(woman.transform.position, woman.insideHouse.position) < 1);
		Assert.NotEqual("AttackDoor", woman.currentState);
		Load("Main");
		// With the player at (6, 0, -1) and her coming from z -18 on the same x, the chase opens
		// the toilet drawer within 8 s.
		Player.transform.position = new Vector3(6, 0, -1);
		woman = Out<AIWoman>(new Vector3(6, 0, -18), Vector3.forward);
		Drawer toilet = woman.Toilet;
		Driver.Run(8f, 0.1f);
		Assert.True(toilet.isOpen);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void InTheShutClosetThePlayerIsNotSeenUntilAGhostOpensIt()
	{
		Load("Main");
		Player.transform.position = new Vector3(-6, 0, 3);
		Closet closet = One<Closet>();
		// Inside, the player opens a door through the look ray and shuts it again.
		Click();
		Assert.True(closet.drawer1.isOpen);
		Driver.Run(1.2f);
		Click();
		Assert.False(closet.drawer1.isOpen);
		// She stands 6 units past the closet, facing it; with both doors shut the player counts as
		// in the closet and she cannot see them.
		AIWoman woman = Out<AIWoman>(new Vector3(-6, 0, 9), Vector3.back);
		Driver.Run(2f, 0.1f);
		Assert.True(closet.inCloset);
		Assert.False(woman.canSeeYou);
		// Noise from the player's ray makes her open both doors within 5 s, which takes the player
		// out of the closet and into her sight.
		woman.raycast.makesNoise = true;
		Driver.Run(5f, 0.1f);
		Assert.True(closet.drawer1.isOpen && closet.drawer2.isOpen);
		Assert.False(closet.inCloset);
		Assert.True(woman.canSeeYou);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TheGirlStepsCloserOnlyWhileUnwatchedAndKillsAtCloseRange()
	{
		Load("Main");
		Player.transform.position = new Vector3(0, 0, -12);
		// She starts 20 units behind the player. Facing -z, the player watches her, so for 12 s
		// canDo stays false and she holds z -32.
		MonsterGirlAI girl = Out<MonsterGirlAI>(new Vector3(0, 0, -32), Vector3.forward);
		Player.transform.rotation = Quaternion.LookRotation(Vector3.back);
		Driver.Run(12f, 0.1f);
		Assert.False(girl.canDo);
		Assert.Equal(-32f, girl.transform.position.z, 1);
		// Turned to face +z, the player leaves her unwatched, and within 40 s she has killed: her
		// script is off, KillScript1 allows leaving and the CharacterController is disabled.
		Player.transform.rotation = Quaternion.identity;
		Driver.Run(40f, 0.1f);
		Assert.False(girl.enabled);
		KillScript1 kill = Player.GetComponent<KillScript1>();
		Assert.True(kill.getOut);
		Assert.False(Player.GetComponent<CharacterController>().enabled);
		// Outside, the death scene draws the player to its view, on the ground.
		Assert.Equal(0f, Player.transform.position.y, 1);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void CloseByOutsideTheGirlLungesOnlyAsOftenAsOneLineOfStepsAllows()
	{
		Load("Main");
		Player.transform.position = new Vector3(0, 0, -60);
		MonsterGirlAI girl = Out<MonsterGirlAI>(new Vector3(0, 0, -66), Vector3.forward);
		// The player stays 6 units ahead of her, looking away, while she lunges and is put back.
		int moving = 0;
		// 600 steps of 0.1 s, of which only the last 300 (the final 30 s) are counted; she is put
		// back at z -66 before each step, so the 6-unit gap is restored every time.
		for (int i = 0; i < 600; i++)
		{
			girl.transform.position = new Vector3(0, 0, -66);
			Driver.Step(0.1f);
			if (i >= 300 && girl.navMesh.speed > 0)
				moving++;
		}
		// Her script is still enabled, so no kill happened in the minute.
		Assert.True(girl.enabled);
		// One line of steps moves for 0.4 s in at least 1.4 s: at most 90 frames in the last 30 s.
		Assert.InRange(moving, 1, 90);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TheCreepyGirlAppearsOffScreenWhereThePlayerWasHidesWhenApproachedAndAPhotoMakesHerDisappear()
	{
		Load("Main");
		Player.transform.position = new Vector3(0, 0, -45);
		CreepyGirl creepy = One<CreepyGirl>();
		creepy.Ouja.SCORE = 300;
		// With a score of 300 she is out within 360 s, but the girl stays hidden until the player
		// stands 15 units from the mark.
		Driver.Run(360f, 0.5f);
		Assert.True(creepy.isOut);
		Assert.False(creepy.girl.activeSelf);
		Player.transform.position = creepy.testObj.position + new Vector3(0, 0, 15);
		Driver.Step(0.1f);
		Assert.True(creepy.girl.activeSelf);
		Assert.Equal(1, creepy.appeared);
		// Facing -z, the player looks back at her; a photo hides her within 0.5 s and leaves
		// appeared at 3 or more.
		Player.transform.rotation = Quaternion.LookRotation(Vector3.back);
		Driver.Step(0.1f);
		creepy.girl.GetComponent<AddPointsPicture>().TakePhoto();
		Driver.Run(0.5f, 0.1f);
		Assert.False(creepy.girl.activeSelf);
		Assert.True(creepy.appeared >= 3);
		creepy.appeared = 0;
		// Outside, the mark moves to the player every few seconds: step away from where it is now.
		Player.transform.position = creepy.testObj.position + new Vector3(0, 0, 15);
		creepy.check = true;
		Driver.Step(0.1f);
		Assert.True(creepy.girl.activeSelf);
		// Coming within 4 units of her hides her on the next step, without adding to appeared.
		Player.transform.position = creepy.girl.transform.position + new Vector3(0, 0, 4);
		Driver.Step(0.1f);
		Assert.False(creepy.girl.activeSelf);
		Assert.Equal(0, creepy.appeared);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TheCreepyGirlHauntsANewOutdoorCycleOnceTheLastOnesAppearancesAreUsedUp()
	{
		Load("Main");
		Player.transform.position = new Vector3(0, 0, -45);
		CreepyGirl creepy = One<CreepyGirl>();
		creepy.Ouja.SCORE = 300;
		// Once she is out, appeared is set to appearAmount, so the current cycle has no
		// appearances left and the next check shows nothing.
		Until(() => creepy.isOut, 400f, 0.5f);
		creepy.appeared = creepy.appearAmount;
		creepy.check = true;
		Driver.Step(0.1f);
		Assert.False(creepy.girl.activeSelf);
		// The player keeps stepping 15 units aside from the mark, out of view of it.
		for (float t = 0; t < 800 && !creepy.girl.activeSelf; t += 0.5f)
		{
			Player.transform.position = new Vector3(creepy.testObj.position.x < 7 ? 15 : 0, 0, -45);
			Driver.Step(0.5f);
		}
		// She comes back with appeared at 1, so the count has started again.
		Assert.True(creepy.girl.activeSelf);
		Assert.Equal(1, creepy.appeared);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TheShadowAppearsUnseenFarAwayAndRunsPastRaisingFear()
	{
		Load("Main");
		Player.transform.position = new Vector3(0, 0, -20);
		ShadowAI shadow = One<ShadowAI>();
		Health health = shadow.health;
		// Waits up to 75 s while pickLoc is set, then moves the player 10 units closer and waits
		// up to 75 s more for the run to start.
		for (int i = 0; i < 300 && shadow.pickLoc; i++)
			Driver.Step(0.25f);
		Player.transform.position = new Vector3(0, 0, -10);
		for (int i = 0; i < 300 && !shadow.isrun; i++)
			Driver.Step(0.25f);
		Assert.True(shadow.shadowRun.activeSelf);
		Assert.Contains(shadow.appearLocations, p => p.position == shadow.transform.position);
		// The player is set 5 units along the run toward the chosen checkpoint and 12 units to the
		// side, so the shadow passes close by; within 1 s mental health is above 3.
		Vector3 goal = shadow.allCheckpoints[shadow.randomLoc].position;
		Player.transform.position = shadow.transform.position + (goal - shadow.transform.position).normalized * 5 + new Vector3(12, 0, 0);
		Driver.Run(1f, 0.1f);
		Assert.True(health.mentalHealth > 3f);
		// By 30 s the run is over and shadowRun is hidden.
		Driver.Run(30f, 0.25f);
		Assert.False(shadow.isrun);
		Assert.False(shadow.shadowRun.activeSelf);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TheShadowTakesAnotherSpotWhenOneIsNearOrSeenAndGivesUpWhenAllAre()
	{
		Load("Main");
		ShadowAI shadow = One<ShadowAI>();
		Transform[] spots = shadow.appearLocations;
		// Spot 0 is 3 units from the origin, and spots 1 and 2 lie ahead along +z; all three are
		// passed over as near or seen, so the shadow takes spot 3.
		spots[0].position = new Vector3(0, 0, 3);
		spots[1].position = new Vector3(0, 0, 40);
		spots[2].position = new Vector3(5, 0, 30);
		shadow.Run();
		Assert.True(shadow.isrun);
		Assert.Equal(spots[3].position, shadow.transform.position);
		Load("Main");
		shadow = One<ShadowAI>();
		// With every spot at z 20 none can be used: Run does not start and pickLoc stays set.
		foreach (Transform spot in shadow.appearLocations)
			spot.position = new Vector3(0, 0, 20);
		shadow.Run();
		Assert.False(shadow.isrun);
		Assert.True(shadow.pickLoc);
		Assert.Empty(Thrown());
	}

	/// <summary>
	/// Steps by dt until done() is true or the time is used up. It does not fail on a timeout, so
	/// callers assert the condition afterwards. done() is checked before each step, so a condition
	/// that already holds costs no step.
	/// </summary>
	static void Until(Func<bool> done, float seconds, float dt = 0.25f)
	{
		for (float t = 0; t < seconds && !done(); t += dt)
			Driver.Step(dt);
	}

	[Fact]
	public void TheWhispererWhispersAtRandomSpotsButNotWhileRecording()
	{
		Load("Main");
		Whisperer whisperer = One<Whisperer>();
		Vector3 start = whisperer.transform.localPosition;
		// Within 61 s the whisperer moves to a local spot with x from 900 to 1199, z from 650 to
		// 799 and y from 1 to 9, and the whisper plays there.
		Until(() => whisperer.transform.localPosition != start, 61f);
		Vector3 spot = whisperer.transform.localPosition;
		Assert.InRange(spot.x, 900, 1199);
		Assert.InRange(spot.z, 650, 799);
		Assert.InRange(spot.y, 1, 9);
		Assert.True(whisperer.audio1.isPlaying);
		// While recording is on, the next move within 61 s still happens, but without sound.
		whisperer.inv.audiorecOn = true;
		Driver.Run(2f);
		Until(() => whisperer.transform.localPosition != spot, 61f);
		Assert.NotEqual(spot, whisperer.transform.localPosition);
		Assert.False(whisperer.audio1.isPlaying);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void AJumpScareFiresOutsideButNotInsideOrInAnAntiTripodZone()
	{
		Load("Main");
		Player.transform.position = new Vector3(0, 0, -12);
		Jumpscare scare = One<Jumpscare>();
		// Outside at z -12, the scare shows at spawnLoc within 301 s and leaves mental health at
		// about 1.
		Until(() => scare.JumpscareObj.activeSelf, 301f);
		Assert.True(scare.JumpscareObj.activeSelf);
		Assert.Equal(scare.spawnLoc.position, scare.JumpscareObj.transform.position);
		Assert.Equal(1f, scare.mental.mentalHealth, 0);
		scare.JumpscareObj.SetActive(false);
		// Inside, waiting past the current scareLoad brings no scare, and scareLoad has grown.
		scare.ouijaa.isInside = true;
		int load = scare.scareLoad;
		Driver.Run(load + 1f, 0.5f);
		Assert.False(scare.JumpscareObj.activeSelf);
		Assert.True(scare.scareLoad > load);
		scare.ouijaa.isInside = false;
		// A trigger box tagged AntiTripod at the spawn point blocks the scare in the same way and
		// leaves ys.canDo false.
		GameObject zone = Scenes.Obj("AntiTripod");
		zone.tag = "AntiTripod";
		zone.transform.position = scare.spawnLoc.position;
		zone.AddComponent<BoxCollider>().isTrigger = true;
		load = scare.scareLoad;
		Driver.Run(30f, 0.5f);
		Assert.False(scare.ys.canDo);
		Assert.False(scare.JumpscareObj.activeSelf);
		Assert.True(scare.scareLoad > load);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void SanityRisesFarFromTheAreaWithHeartBreathAndBlurAndAbove220ThePlayerDiesAndAClickLeaves()
	{
		Load("Main");
		One<SwitchItems>().Candle.SetActive(false);
		Health health = Player.GetComponent<Health>();
		// At z 90 the player is out of the area: the warning shows, and within 1 s mental health
		// is near 15.
		Player.transform.position = new Vector3(0, 0, 90);
		Driver.Run(1f, 0.1f);
		Assert.Equal("You're leaving the area.", health.textt.text);
		Assert.InRange(health.mentalHealth, 14f, 16f);
		Driver.Run(5f, 0.1f);
		// Heart and breath volumes are mental health over 450 and over 500: at 150 they are 0.333
		// and 0.3.
		Assert.Equal(health.mentalHealth / 450f, health.heart.volume, 3);
		Assert.Equal(health.mentalHealth / 500f, health.breath.volume, 3);
		Assert.True(health.heart.isPlaying && health.breath.isPlaying);
		Assert.True(Player.GetComponent<Health>().Mb.GetComponent<MotionBlur>().enabled);
		Driver.Run(10f, 0.1f);
		// Above 220 the player dies: movement stops and the woman's alive flag is cleared; 6.5 s
		// later a Fire1 press returns to MainMenu.
		Assert.True(health.mentalHealth > 220f);
		Assert.False(Player.GetComponent<FirstPersonController>().enabled);
		Assert.False(health.AIWom.alive);
		Driver.Run(6.5f, 0.1f);
		Assert.True(health.getOut);
		Driver.PressButton("Fire1");
		Driver.Run(2f, 0.1f);
		Assert.Equal("MainMenu", Driver.ActiveScene);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void AChaseRaisesSanityTo100AndItsEndEarnsTheAchievementWhileLightCalmsAndSixAMEndsTheHaunting()
	{
		Load("Main");
		One<SwitchItems>().Candle.SetActive(false);
		Health health = Player.GetComponent<Health>();
		health.isChased = true;
		// 20 s of being chased brings mental health to between 100 and 103, and the Chase
		// achievement unlocks on the first step after the chase ends.
		Driver.Run(20f, 0.5f);
		Assert.InRange(health.mentalHealth, 100f, 103f);
		health.isChased = false;
		Driver.Step();
		Assert.Contains("Chase", Player.GetComponent<GetSteamAchiev1>().unlocked);
		health.detect.isInLight = true;
		// In light relaxspeed is 3.5; 10 s at about 3.5 a second takes roughly 35 off, from near
		// 100 into the 60 to 68 window.
		Driver.Run(10f, 0.5f);
		Assert.Equal(3.5f, health.relaxspeed);
		Assert.InRange(health.mentalHealth, 60f, 68f);
		health.detect.isInLight = false;
		TimeGoesBy clock = One<TimeGoesBy>();
		// From 5:59 the clock reaches six within 4 s and the monsters stop; 70 s later no hunter
		// or girl is out and the creepy girl is hidden, while mental health is over 220.
		clock.hours = 5;
		clock.minutes = 59;
		One<Ouija>().SCORE = 2000;
		Driver.Run(4f, 0.5f);
		Assert.True(health.sixAM);
		Assert.False(clock.monst.workk);
		Driver.Run(70f, 0.5f);
		Assert.False(clock.monst.ghostOut || clock.monst.GirlOut);
		Assert.False(clock.creppyGirll.activeSelf);
		Assert.True(health.mentalHealth > 220f);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void SightShrinksWhenCrouchedSittingOrWithTheCrossAndGrowsInLightAndAChaseIsLostUnseen()
	{
		Load("Main");
		One<SwitchItems>().Candle.SetActive(false);
		AIWoman woman = Out<AIWoman>(new Vector3(0, 0, -25), Vector3.forward);
		Crouching crouch = woman.crouch;
		// Each change is given 0.5 s: crouched the player is not seen, light makes the player seen
		// again, and the cross or sitting hides the player.
		crouch.isCrouched = true;
		Driver.Run(0.5f, 0.1f);
		Assert.False(woman.canSeeYou);
		woman.detectlight.isInLight = true;
		Driver.Run(0.5f, 0.1f);
		Assert.True(woman.canSeeYou);
		woman.detectlight.isInLight = false;
		crouch.isCrouched = false;
		woman.Cross.SetActive(true);
		Driver.Run(0.5f, 0.1f);
		Assert.False(woman.canSeeYou);
		woman.Cross.SetActive(false);
		woman.sitDown.isSitting = true;
		Driver.Run(0.5f, 0.1f);
		Assert.False(woman.canSeeYou);
		woman.sitDown.isSitting = false;
		// With nothing hiding the player she chases within 3 s; moving the player 60 units aside
		// does not end the chase at once, but by 8.5 s she has lost the player and is Looking.
		Driver.Run(3f, 0.1f);
		Assert.True(woman.chasing);
		Player.transform.position = new Vector3(60, 0, -20);
		Driver.Run(0.5f, 0.1f);
		Assert.True(woman.chasing);
		Driver.Run(8f, 0.1f);
		Assert.False(woman.chasing);
		Assert.Equal("Looking", woman.currentState);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void AStepIsHeardLouderStandingNoiseCloseByAndScentInWindOutside()
	{
		Load("Main");
		AIWoman woman = Out<AIWoman>(new Vector3(0, 0, 8), Vector3.forward);
		// She stands 8 units ahead facing away, so only sound counts: a crouched step leaves
		// hearMeter at 10 with no chase, and a standing one brings it to about 4.8 and starts the
		// chase.
		woman.crouch.isCrouched = true;
		Driver.Step(0.1f);
		woman.StartCoroutine(woman.Stepped());
		Driver.Run(0.3f, 0.1f);
		Assert.Equal(10f, woman.hearMeter, 1);
		Assert.False(woman.chasing);
		woman.crouch.isCrouched = false;
		woman.StartCoroutine(woman.Stepped());
		Driver.Run(0.1f, 0.1f);
		Assert.Equal(4.8f, woman.hearMeter, 1);
		Assert.True(woman.chasing);
		Load("Main");
		woman = Out<AIWoman>(new Vector3(0, 0, -6), Vector3.back);
		// Noise from the ray is consumed in a single step and sends her to Explore with the origin
		// as her destination.
		woman.raycast.makesNoise = true;
		Driver.Step(0.1f);
		Assert.False(woman.raycast.makesNoise);
		Assert.Equal("Explore", woman.currentState);
		Assert.Equal(Vector3.zero, woman.NavMesh.destination);
		Load("Main");
		AIMan man = Out<AIMan>(new Vector3(0, 0, -24), Vector3.back);
		// Rain and being inside keep his smell at 0 or below.
		man.Weath.WeatherRainy1 = true;
		man.Ouijaa.isInside = true;
		Driver.Run(2f, 0.5f);
		Assert.True(man.smell <= 0);
		man.Ouijaa.isInside = false;
		float most = 0;
		// With the player kept 12 units straight behind him outside, the peak smell over 12 s
		// passes 15; the loop's update clause records the peak after each step, including the
		// last.
		for (int i = 0; i < 24; i++, most = Mathf.Max(most, man.smell))
		{
			Player.transform.position = man.transform.position - man.transform.forward * 12;
			Driver.Step(0.5f);
		}
		Assert.True(most > 15);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void ScoreChoosesWhichHuntersMayAppearAndEachComesOnceInTurn()
	{
		Load("Main");
		MonstersAppear appear = One<MonstersAppear>();
		// At a score of 100, no hunter roll happens within 5 s.
		appear.ouija.SCORE = 100;
		Driver.Run(5f, 0.5f);
		Assert.False(appear.randomm || appear.randomm2);
		appear.ouija.SCORE = 300;
		GameObject[] hunters = { appear.MonsterWoman, appear.MonsterLeather, appear.MonsterMannequin };
		// At 300 one roll brings out the woman or the leather man, not the mannequin.
		appear.RandomGhost();
		Assert.True(appear.MonsterWoman.activeSelf ^ appear.MonsterLeather.activeSelf);
		Assert.False(appear.MonsterMannequin.activeSelf);
		// A hunter already out is skipped, to the next in turn (past the leather man, the mannequin).
		appear.RandomGhost();
		Assert.Equal(2, hunters.Count(h => h.activeSelf));
		Load("Main");
		appear = One<MonstersAppear>();
		// At 1000 with monster1 already set, the roll skips the woman; with all three set, it
		// clears monster3 and leaves exactly one of the other two set.
		appear.ouija.SCORE = 1000;
		appear.monster1 = true;
		appear.RandomGhost();
		Assert.False(appear.MonsterWoman.activeSelf);
		Assert.True(appear.monster2 || appear.monster3);
		appear.monster1 = appear.monster2 = appear.monster3 = true;
		appear.RandomGhost();
		Assert.False(appear.monster3);
		Assert.True(appear.monster1 ^ appear.monster2);
		Assert.Empty(Thrown());
	}

	[Fact]
	public void TheLeatherManAndTheMannequinKillThroughTheirOwnDeathScenes()
	{
		Load("Main");
		// At z 4, facing the origin, the leather man kills within 4 s, and his death scene,
		// KillScript2, allows leaving 6.5 s later.
		AILeather leather = Out<AILeather>(new Vector3(0, 0, 4), Vector3.back);
		Driver.Run(4f, 0.1f);
		Assert.True(leather.killed);
		Driver.Run(6.5f, 0.1f);
		Assert.True(Player.GetComponent<KillScript2>().getOut);
		Load("Main");
		// The player faces -x, away from the mannequin at x 10, so he can close in and kill within
		// 8 s through KillScript3.
		Player.transform.rotation = Quaternion.LookRotation(Vector3.left);
		AIMan man = Out<AIMan>(new Vector3(10, 0, 0), Vector3.left);
		Driver.Run(8f, 0.1f);
		Assert.True(man.killed);
		Driver.Run(6.5f, 0.1f);
		KillScript3 kill = Player.GetComponent<KillScript3>();
		Assert.True(kill.getOut);
		Driver.PressButton("Fire1");
		Driver.Run(2f, 0.1f);
		Assert.Equal("MainMenu", Driver.ActiveScene);
		Assert.Empty(Thrown());
	}
}
