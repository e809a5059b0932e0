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
}
