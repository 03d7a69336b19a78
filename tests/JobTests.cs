using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static like Unity's: one class, so the tests never run at once.
public class JobTests
{
	[Fact]
	public void IntroLoadsLevel1OnceTheVideoStops()
	{
		var scene = Scene.Lay();
		Engine.Run(3);
		Assert.Null(Application.loadedLevelName);
		scene.video.isPlaying = false;
		Engine.Run(1);
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void LightOrbitsAtItsRadiusAndEasesToANewOne()
	{
		var light = Scene.Lay().lights[0];
		Engine.Run(1);
		// The light starts at angle atan2(4,3) from the centre; after one second it is expected
		// 80° further round, at radius 2 instead of its starting 5.
		var angle = Math.Atan2(4, 3) + 80 * Math.PI / 180;
		Assert.Equal(2 * Math.Cos(angle), light.transform.position.X, 3);
		Assert.Equal(2 * Math.Sin(angle), light.transform.position.Y, 3);
		light.radius = 3;
		Engine.Run(Time.deltaTime);
		// One 1/64 s frame after the radius becomes 3, the distance is expected to be 2 + 10/64, a
		// rate of 10 units per second.
		Assert.Equal(2 + 10f / 64, light.transform.position.Length(), 3);
	}

	[Fact]
	public void OrbitButtonsStopAtTheLimitsAndResetShrinksEachFrame()
	{
		var scene = Scene.Lay();
		var light = scene.lights[0];
		Engine.Run(Time.deltaTime);
		for (var i = 0; i < 5; i++)
			scene.buttons.IncreaseLightOrbit();
		// Five presses end at 6, the upper limit the test name refers to.
		Assert.Equal(6, light.radius);
		scene.buttons.Reset();
		Engine.Run(1);
		Assert.Equal(1, light.radius);
		scene.buttons.IncreaseLightOrbit();
		Engine.Run(1);
		Assert.Equal(2, light.radius);
	}

	[Fact]
	public void TrapDropsOneObjectASecondOnlyForThePlayer()
	{
		var scene = Scene.Lay();
		float[] Gravity() => scene.trap.rigids.Select(r => r.GetComponent<Rigidbody2D>().gravityScale).ToArray();
		// A collider without the Player tag must leave both gravity scales at 0.
		scene.trap.gameObject.SendMessage("OnTriggerEnter2D", new GameObject().AddComponent<Collider2D>());
		Engine.Run(3);
		Assert.Equal(new float[] { 0, 0 }, Gravity());
		scene.trap.gameObject.SendMessage("OnTriggerEnter2D", scene.player);
		Engine.Run(1);
		Assert.Equal(new float[] { 1, 0 }, Gravity());
		Engine.Run(3);
		Assert.Equal(new float[] { 1, 1 }, Gravity());
	}
}
