/*
 * Buys items and pack space in the Experience shop of the main menu, with prices showing as
 * changes in the stored Experience, and checks the two-click profile reset.
 */
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
	[Fact]
	public void AFirstPurchaseCostsExperienceAndLaterEquipsAreFree()
	{
		PlayerPrefs.SetInt("Experience", 600);
		Load("MainMenu");
		Experience shop = One<Experience>();
		shop.EquipVideoCamera();
		// The first equip costs 500 (600 down to 100) and takes 20 space; a second call unequips
		// and frees the space, and a third equips again at no charge.
		Assert.Equal(100, PlayerPrefs.GetInt("Experience"));
		Assert.Equal(20, shop.space);
		Assert.Equal("Unequip", shop.videocameraButtonTxt.text);
		shop.EquipVideoCamera();
		Assert.Equal(0, shop.space);
		shop.EquipVideoCamera();
		Assert.Equal(100, PlayerPrefs.GetInt("Experience"));
		Assert.True(shop.videocamera1equipped);
	}

	[Fact]
	public void APurchaseThatExperienceCannotPayIsRefused()
	{
		PlayerPrefs.SetInt("Experience", 400);
		Load("MainMenu");
		Experience shop = One<Experience>();
		shop.EquipVideoCamera();
		shop.AddSpace();
		// 400 is below both prices of 500, so neither the camera nor the space is bought and
		// nothing is spent.
		Assert.False(shop.videocamera1equipped);
		Assert.Equal(0, shop.space);
		Assert.Equal(100, shop.maxSpace);
		Assert.Equal(400, PlayerPrefs.GetInt("Experience"));
	}

	[Fact]
	public void AddSpaceBuysTwentyMoreUpTo240()
	{
		PlayerPrefs.SetInt("Experience", 10000);
		Load("MainMenu");
		Experience shop = One<Experience>();
		for (int i = 0; i < 8; i++)
			shop.AddSpace();
		Assert.Equal(240, shop.maxSpace);
		Assert.Equal(240, PlayerPrefs.GetInt("MaxSpace"));
		// Space starts at 100, so seven buys of 20 reach 240 at 500 each; the eighth is refused at
		// the cap and is not charged.
		Assert.Equal(10000 - 7 * 500, PlayerPrefs.GetInt("Experience"));
	}

	[Fact]
	public void ResetNeedsASecondClickWhileThePromptShows()
	{
		PlayerPrefs.SetInt("Experience", 900);
		PlayerPrefs.SetInt("VideoCam", 1);
		Load("MainMenu");
		Experience shop = One<Experience>();
		shop.ResetProfile();
		// A single click only shows the prompt, which hides itself within 2.5 s and resets
		// nothing; two clicks while it shows clear the profile, and the scene reloads on the next
		// step.
		Assert.True(shop.YesNo.activeSelf);
		Driver.Run(2.5f);
		Assert.False(shop.YesNo.activeSelf);
		Assert.Equal(900, PlayerPrefs.GetInt("Experience"));
		shop.ResetProfile();
		shop.ResetProfile();
		Assert.Equal(0, PlayerPrefs.GetInt("Experience"));
		Assert.Equal(0, PlayerPrefs.GetInt("VideoCam"));
		Driver.Step();
		Assert.NotSame(shop, One<Experience>());
	}
}
