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
}
