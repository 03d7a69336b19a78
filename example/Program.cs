// The start: lays out a scene holding every script, as the editor would, and plays it.
using System.Reflection;
using UnityEngine;
using UnityEngine.Video;

var scene = Scene.Lay();
// Each step runs its action, then one simulated second (64 frames of Time.deltaTime), then prints
// every light's position and radius, the trap's gravity scales and the loaded level name.
void Play(string step, Action action)
{
	action();
	Engine.Run(1);
	var lights = scene.lights.Select(l => $"{l.transform.position:F2} radius {l.radius}");
	var gravity = scene.trap.rigids.Select(r => r.GetComponent<Rigidbody2D>().gravityScale);
	Console.WriteLine($"{step}: lights {string.Join(", ", lights)}; gravity {string.Join(" ", gravity)}; level {Application.loadedLevelName}");
}
Play("Start", () => { });
Play("Increase", scene.buttons.IncreaseLightOrbit);
Play("Decrease", scene.buttons.DecreaseLightOrbit);
Play("Reset", scene.buttons.Reset);
Play("Player walks in", () => scene.trap.gameObject.SendMessage("OnTriggerEnter2D", scene.player));
Play("Video stops", () => scene.video.isPlaying = false);

public record Scene(VideoPlayer video, LightAttractor[] lights, LightController buttons, OrderAttack trap, Collider2D player)
{
	public static Scene Lay()
	{
		Engine.NewScene();
		var intro = new GameObject();
		var video = intro.AddComponent<VideoPlayer>();
		video.isPlaying = true;
		intro.AddComponent<CinematicController>();
		var center = new GameObject();
		var lights = new[] { new Vector3(3, 4, 0), new Vector3(-1, 0, 0) }.Select(position =>
		{
			var attractor = new GameObject { tag = "LightAttack" }.AddComponent<LightAttractor>();
			attractor.transform.position = position;
			attractor.axis = Vector3.UnitZ;
			// The private serialized field is set by reflection, as the editor would wire it; the
			// centre object is never moved, so it stays at the origin.
			typeof(LightAttractor).GetField("gravityPoint", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(attractor, center);
			return attractor;
		}).ToArray();
		var trap = new GameObject().AddComponent<OrderAttack>();
		trap.rigids = new[] { new GameObject(), new GameObject() };
		foreach (var rigid in trap.rigids)
			rigid.AddComponent<Rigidbody2D>().gravityScale = 0;
		var player = new GameObject { tag = "Player" }.AddComponent<Collider2D>();
		return new(video, lights, new GameObject().AddComponent<LightController>(), trap, player);
	}
}
