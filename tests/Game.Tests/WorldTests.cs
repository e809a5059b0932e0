using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class WorldTests : GameTest
{
	readonly ITestOutputHelper output;
	public WorldTests(ITestOutputHelper output) { this.output = output; }

	void Dump()
	{
		foreach (var e in Driver.Exceptions.GroupBy(e => e.GetType().Name + " " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()))
			output.WriteLine(e.Count() + " x " + e.Key);
	}

	static Transform Player { get { return GameObject.FindWithTag("Player").transform; } }
	static float Yaw(Transform t) { float y = t.eulerAngles.y % 360f; return y > 180f ? y - 360f : y; }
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
		Driver.Hold(KeyCode.W);
		Driver.Run(1f);
		Assert.InRange(Player.position.z, 2.3f, 2.7f);
		Assert.True(bob.anim.IsPlaying("Walk"));
		Assert.StartsWith("Grass", feet.lastOneShot.name);
		Driver.Hold(KeyCode.LeftShift);
		Driver.Run(1f);
		Assert.InRange(Player.position.z, 7.8f, 8.2f);
		Assert.True(bob.anim.IsPlaying("Run"));
		Driver.Release(KeyCode.LeftShift);
		Driver.Run(2f);
		Assert.StartsWith("Wood", feet.lastOneShot.name);
		Driver.Release(KeyCode.W);
		Driver.Press(KeyCode.LeftControl);
		Driver.Run(0.5f);
		Assert.True(crouch.isCrouched);
		Assert.Equal(2f, fpc.m_WalkSpeed);
		Assert.Equal(0.1f, feet.volume);
		Assert.True(bob.anim.IsPlaying("Idle"));
		Dump();
		Assert.Empty(Driver.Exceptions);
	}

	[Fact]
	public void RunningLongWindsThePlayerForEightSeconds()
	{
		Load("Main");
		FirstPersonController fpc = One<FirstPersonController>();
		Crouching crouch = One<Crouching>();
		Driver.Hold(KeyCode.W);
		Driver.Hold(KeyCode.LeftShift);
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
		Dump();
		Assert.Empty(Driver.Exceptions);
	}

	[Fact]
	public void HoldingADOrSLooksAsideAndTheMouseStillTurnsTheView()
	{
		Load("Main");
		Transform view = Camera.main.transform;
		Driver.Hold(KeyCode.A);
		Driver.Run(0.2f);
		Assert.Equal(-70f, Yaw(view), 1);
		Driver.Hold(KeyCode.D);
		Driver.Run(0.2f);
		Assert.Equal(-70f, Yaw(view), 1);
		Driver.Release(KeyCode.D);
		Driver.Release(KeyCode.A);
		Driver.Run(0.2f);
		Assert.Equal(0f, Yaw(view), 1);
		Driver.SetAxis("Mouse X", 1f);
		Driver.Step();
		Driver.SetAxis("Mouse X", 0f);
		Driver.Run(0.2f);
		Assert.Equal(2f, Yaw(view), 1);
		Driver.Hold(KeyCode.S);
		Driver.Run(0.2f);
		Assert.Equal(-178f, Yaw(view), 1);
		Dump();
		Assert.Empty(Driver.Exceptions);
	}

	[Fact]
	public void RunningThroughABushRustlesAndWalkingDoesNot()
	{
		Load("Main");
		Player.position = new Vector3(-10f, 0f, -3f);
		Driver.Hold(KeyCode.W);
		Driver.Run(2f);
		Assert.DoesNotContain(Enumerable.Range(1, 3), i => Named("BushSound" + i).GetComponent<AudioSource>().isPlaying);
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
		Driver.Press(KeyCode.LeftControl);
		Driver.Run(1.5f);
		Assert.True(crouch.isCrouched);
		Driver.Hold(KeyCode.W);
		Driver.Hold(KeyCode.LeftShift);
		Driver.Run(0.2f);
		Assert.False(crouch.isCrouched);
		Assert.Equal(5.5f, One<FirstPersonController>().m_RunSpeed);
	}

	[Theory]
	[InlineData(-25f, "Road")]
	[InlineData(12f, "Wood2")]
	[InlineData(28f, "Mat")]
	public void EachGroundHasItsFootsteps(float z, string surface)
	{
		Load("Main");
		Player.position = new Vector3(0f, 0f, z - 1f);
		Driver.Hold(KeyCode.W);
		Driver.Run(0.82f);
		Assert.Equal(surface + "0", Player.GetComponent<AudioSource>().lastOneShot.name);
		Assert.All(One<FirstPersonController>().m_FootstepSounds, c => Assert.StartsWith(surface, c.name));
	}

	[Fact]
	public void EscapePausesContinueResumesAndTheMenuSavesOptionsAndLeaves()
	{
		Load("Main");
		PauseMenu menu = One<PauseMenu>();
		Driver.Run(2f);
		Driver.Press(KeyCode.Escape);
		Driver.Step();
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0.4f, AudioListener.volume);
		Assert.True(menu.MenuCanv.activeSelf);
		Assert.False(menu.otherCanv[0].activeSelf);
		Assert.True(Camera.main.GetComponent<CameraFilterPack_TV_Old_Movie>().enabled);
		Driver.Step();
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
		Vector3 at = Player.position;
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
		menu.SetLow();
		Assert.Equal(0, PlayerPrefs.GetInt("Sync"));
		Assert.Equal(0, QualitySettings.vSyncCount);
		Assert.Equal(30, PlayerPrefs.GetInt("DetailDist"));
		Assert.Equal(0.2f, menu.terrain.detailObjectDensity);
		Assert.Equal("Current: Low", menu.current.text);
		Driver.Step();
		Driver.Press(KeyCode.Escape);
		Driver.Step();
		Assert.True(menu.main1.activeSelf);
		Assert.False(menu.options.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		menu.MainMen();
		Driver.Step();
		Assert.Equal("MainMenu", Driver.ActiveScene);
		Driver.Step();
		Assert.Equal(1f, Time.timeScale);
		Dump();
		Assert.Empty(Driver.Exceptions);
	}

	[Fact]
	public void EscapeClosesTheMenuAndOnlyOpensItAgainAfterAQuarterSecond()
	{
		Load("Main");
		PauseMenu menu = One<PauseMenu>();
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
		Driver.Run(2f);
		menu.Pressed();
		Driver.Step();
		Assert.False(menu.isOn);
		PlayerPrefs.SetInt("Control", 1);
		Load("Main");
		menu = One<PauseMenu>();
		Assert.True(menu.XBOX.activeSelf);
		Driver.Run(2f);
		Driver.Press(KeyCode.Escape);
		Driver.Step();
		Assert.False(menu.isOn);
		menu.Pressed();
		Driver.Step();
		Assert.True(menu.isOn);
		Assert.Equal(0f, Time.timeScale);
	}
}
