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
	static GameObject Tagged(string tag)
	{
		return GameObject.FindGameObjectsWithTag(tag).First(g => g.transform.position.y > -100f);
	}

	/// <summary>Stands the player 1.5 units before the thing, looking straight at it, for a frame.</summary>
	static void Face(GameObject thing)
	{
		Scenes.Player.transform.position = thing.transform.position + new Vector3(0f, -0.8f, -1.5f);
		Scenes.Player.transform.rotation = Quaternion.identity;
		Scenes.View.transform.localRotation = Quaternion.identity;
		Driver.Step();
	}

	static void Click()
	{
		Driver.Click();
		Driver.Step();
	}

	static void NoFaults()
	{
		Assert.Empty(Driver.Exceptions.Select(e => e.ToString()).Distinct());
	}

	[Fact]
	public void ClickingADoorOpensItAndMakesNoiseHalfASecondLater()
	{
		Load("Main");
		RayCast ray = One<RayCast>();
		GameObject door = GameObject.Find("Door");
		Face(door);
		Assert.True(ray.IconOpen.enabled);
		Click();
		Assert.True(door.GetComponent<Door>().isOpen);
		Assert.True(door.GetComponent<Animation>().IsPlaying("DoorOpen1"));
		Assert.False(ray.makesNoise);
		Driver.Run(0.6f);
		Assert.True(ray.makesNoise);
		Driver.Run(0.8f);
		Assert.False(ray.makesNoise);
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
		Click();
		Assert.False(locked.GetComponent<Door>().isOpen);
		Assert.True(locked.GetComponent<Animation>().IsPlaying("DoorLocked"));
		PlayerPrefs.SetInt("Lockpick1Equipped", 1);
		Load("Main");
		locked = GameObject.Find("LockedDoor");
		Face(locked);
		Driver.PressButton("Fire1");
		Driver.Step();
		Assert.True(locked.GetComponent<Door>().isOpen);
		Assert.Equal("Used lockpick", locked.GetComponent<Door>().lockpickThing.text);
		Assert.False(One<ifPressed>().Click);
		// The drawer next to it opens once for one press, not on every frame after it.
		Face(GameObject.Find("Drawer"));
		Driver.PressButton("Fire1");
		Driver.Run(2f);
		Assert.True(One<Drawer>().isOpen);
		NoFaults();
	}

	[Fact]
	public void ANoteIsReadCloseUpAndTheRightButtonPutsItBack()
	{
		Load("Main");
		gc note = GameObject.Find("Note").GetComponent<gc>();
		Face(note.gameObject);
		Assert.True(One<RayCast>().IconInspect.enabled);
		Click();
		Assert.True(note.hasIt);
		Assert.True(note.itemCam.enabled);
		Assert.True(note.NoteItem.activeSelf);
		Assert.Equal(note.noteBody, note.textR.text);
		Assert.False(One<FirstPersonController>().enabled);
		Assert.False(One<SwitchItems>().canInteract);
		Driver.Run(0.5f);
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
		PickQuestion q = One<PickQuestion>();
		Face(q.gameObject);
		Click();
		Assert.Equal("Question added to list", q.text.text);
		Assert.Equal(3, One<SwitchQuestions>().collectedItems[0]);
		Assert.Equal(1, PlayerPrefs.GetInt("note3"));
		Assert.Equal(-1000f, q.transform.position.y);
		Load("Main");
		Assert.Equal(-1000f, One<PickQuestion>().transform.position.y);
		Assert.Equal(3, One<SwitchQuestions>().collectedItems[0]);
		NoFaults();
	}

	[Fact]
	public void PickupsCountUpAndRocksStopAtFive()
	{
		Load("Main");
		SwitchItems sw = One<SwitchItems>();
		Inventory inv = One<Inventory>();
		foreach (string name in new[] { "Battery", "Metal", "Wood", "Artifact" })
		{
			Face(GameObject.Find(name));
			Assert.True(One<RayCast>().IconTake.enabled);
			Click();
			Driver.Step();
			Assert.Null(GameObject.Find(name));
		}
		Assert.Equal(1, sw.batteryAmount);
		Assert.Equal((1, 1, 1), (inv.metalP, inv.woodyP, inv.artifactA));
		GameObject rock = GameObject.Find("Rock");
		sw.rockAmount = 5;
		Face(rock);
		Click();
		Driver.Step();
		Assert.False(One<RayCast>().IconTake.enabled);
		Assert.NotNull(GameObject.Find("Rock"));
		sw.rockAmount = 4;
		Click();
		Driver.Step();
		Assert.Null(GameObject.Find("Rock"));
		Assert.Equal("5/5", sw.rockAmountTxt.text);
		NoFaults();
	}

	[Fact]
	public void ABackpackIsSearchedOnceAndTheSheetOpensAndCloses()
	{
		Load("Main");
		Inventory inv = One<Inventory>();
		BackPack found = One<BackPack>();
		Face(found.gameObject);
		UnityEngine.Random.InitState(3);
		Click();
		int wood = inv.woodyP, metal = inv.metalP, batteries = One<SwitchItems>().batteryAmount;
		Assert.Equal((wood > 0 ? "\n+" + wood + " wood pieces" : "") + (metal > 0 ? "\n+" + metal + " metal pieces" : "") + (batteries > 0 ? "\n+" + batteries + " batteries" : ""), found.text.text);
		Assert.True(wood + metal + batteries > 0);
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
		for (int seed = 0; ; seed++)
		{
			UnityEngine.Random.InitState(seed);
			if (UnityEngine.Random.Range(0, 4) + UnityEngine.Random.Range(0, 4) + UnityEngine.Random.Range(0, 3) > 0)
				continue;
			UnityEngine.Random.InitState(seed);
			break;
		}
		Driver.Step();
		found.StartCoroutine(found.Take());
		Assert.Equal("\nNothing found", found.text.text);
	}

	[Fact]
	public void TheFanSwitchesTheLighterLightsACandleAndTheCrowbarOpensTheHatch()
	{
		PlayerPrefs.SetInt("Lighter1Equipped", 1);
		PlayerPrefs.SetInt("Crowbar1Equipped", 1);
		Load("Main");
		Inventory inv = One<Inventory>();
		RayCast ray = One<RayCast>();
		Face(Tagged("Fan"));
		Assert.True(ray.IconChange.enabled);
		Click();
		Assert.False(Tagged("Fan").GetComponent<Fan>().isOpen);
		GameObject candle = Tagged("CandleL");
		Face(candle);
		Assert.True(ray.IconCandle.enabled);
		Click();
		Assert.True(candle.GetComponent<CandleLight>().isWorking);
		Assert.InRange(inv.LighterGas, 88f, 92.5f);
		Face(candle);
		Assert.False(ray.IconCandle.enabled);
		inv.LighterGas = 7f;
		candle.GetComponent<CandleLight>().isWorking = false;
		Face(candle);
		Click();
		Assert.False(candle.GetComponent<CandleLight>().isWorking);
		GameObject hatch = Tagged("Hatch");
		Face(hatch);
		Assert.True(ray.IconCrowbar.enabled);
		Click();
		Assert.True(ray.openedOnce);
		Assert.False(One<SwitchItems>().canInteract);
		Driver.Run(4f, 0.1f);
		Assert.True(One<SwitchItems>().canInteract);
		Assert.Contains("Cellar", One<GetSteamAchiev1>().unlocked);
		Face(Tagged("DoorOut"));
		Assert.True(ray.IconOpen.enabled);
		Click();
		Driver.Run(2.5f, 0.1f);
		Assert.True(One<SwitchItems>().canInteract);
		Assert.False(One<BreakInBasement>().basement.activeSelf);
		NoFaults();
	}
}
