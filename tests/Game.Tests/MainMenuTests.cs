/*
 * Drives the main menu scene through MainMenu1 and its Experience component, and reads the results
 * back from PlayerPrefs, QualitySettings and the active scene. The tests cover first-launch
 * defaults, saved options, moving between pages with Escape, and the intro that leads into the
 * Main scene.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void FirstLaunchWritesDefaultsAndLoadsThemIntoTheSliders()
	{
		Load("MainMenu");
		MainMenu1 menu = One<MainMenu1>();
		// On a first launch the scene writes the Launch flag and a detail distance of 45, and the
		// slider shows that same stored 45.
		Assert.Equal(1, PlayerPrefs.GetInt("Launch"));
		Assert.Equal(45, PlayerPrefs.GetInt("DetailDist"));
		Assert.Equal(45f, menu.detailDistanceSlider.value);
		Assert.Equal(1f, menu.VsyncSlider.value);
		Assert.Equal(1f, menu.detailDensitySlider.value);
		Assert.Equal(0f, menu.ControlSlider.value);
		Assert.Equal("Current: Very High", menu.current.text);
	}

	[Fact]
	public void SavedSettingsAreAppliedAndTheControllerPromptsShow()
	{
		Load("MainMenu");
		MainMenu1 menu = One<MainMenu1>();
		menu.VsyncSlider.value = 0;
		menu.ControlSlider.value = 1;
		// 70.6 is stored as 70, not 71, so the distance is truncated to an int rather than
		// rounded.
		menu.detailDistanceSlider.value = 70.6f;
		menu.SaveIt();
		Assert.Equal(0, QualitySettings.vSyncCount);
		Assert.Equal(1, PlayerPrefs.GetInt("Control"));
		Assert.Equal(70, PlayerPrefs.GetInt("DetailDist"));
		Assert.True(menu.xboxC[0].activeSelf);
		menu.SetLow();
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.Equal("Current: Low", menu.current.text);
		// Reloading the scene reads the saved vsync of 0 back into its slider.
		Load("MainMenu");
		Assert.Equal(0f, One<MainMenu1>().VsyncSlider.value);
	}

	[Fact]
	public void EscapeOpensTheQuitPromptFromTheMainPageAndGoesBackFromASubPage()
	{
		Load("MainMenu");
		MainMenu1 menu = One<MainMenu1>();
		menu.Options();
		Assert.True(menu.options.activeSelf);
		Driver.Press(KeyCode.Escape);
		Driver.Step();
		Assert.False(menu.options.activeSelf);
		Assert.True(menu.main1.activeSelf);
		// The extra step puts the second Escape on a frame of its own, apart from the first.
		Driver.Step();
		Driver.Press(KeyCode.Escape);
		Driver.Step();
		Assert.True(menu.areUSure.activeSelf);
		menu.FadeOutQuit();
		// The quit is requested between 1.5 s and 2.5 s after FadeOutQuit, so the fade runs before
		// the quit.
		Driver.Run(1.5f);
		Assert.False(Driver.QuitRequested);
		Driver.Run(1f);
		Assert.True(Driver.QuitRequested);
	}

	[Fact]
	public void SkippingTheIntroSavesTheLoadoutAndLoadsTheGame()
	{
		Load("MainMenu");
		MainMenu1 menu = One<MainMenu1>();
		menu.experience.EquipCamera();
		menu.IntroLoad();
		Driver.Run(1f);
		// A second into the intro the menu scene is still active; Escape skips the rest, and
		// within 0.2 s the loadout is saved and Main is loaded.
		Assert.Equal("MainMenu", Driver.ActiveScene);
		Driver.Press(KeyCode.Escape);
		Driver.Run(0.2f);
		Assert.Equal(1, PlayerPrefs.GetInt("Camera1Equipped"));
		Assert.Equal(0, PlayerPrefs.GetInt("Lighter1Equipped"));
		Assert.Equal("Main", Driver.ActiveScene);
	}

	[Fact]
	public void TheIntroEndsByItselfAfter71SecondsAndAControllerPressSkipsIt()
	{
		Load("MainMenu");
		One<MainMenu1>().IntroLoad();
		// In half-second steps the intro is still running at 70 s and has loaded Main by 72 s.
		Driver.Run(70f, 0.5f);
		Assert.Equal("MainMenu", Driver.ActiveScene);
		Driver.Run(2f, 0.5f);
		Assert.Equal("Main", Driver.ActiveScene);
		Load("MainMenu");
		One<MainMenu1>().IntroLoad();
		Driver.PressButton("Fire1");
		Driver.Run(0.2f);
		Assert.Equal("Main", Driver.ActiveScene);
	}
}
