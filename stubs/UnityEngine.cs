// Stand-in for Unity, not Unity itself: what src/ calls, and Engine, a frame loop.
global using Vector3 = System.Numerics.Vector3;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }

public static class Vector3Members
{
	extension(Vector3 vector)
	{
		public Vector3 normalized => Vector3.Normalize(vector);
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) =>
			current == target ? target : Vector3.Lerp(current, target, MathF.Min(1, maxDistanceDelta / Vector3.Distance(current, target)));
	}
}

public class Transform
{
	public Vector3 position;
	public void RotateAround(Vector3 point, Vector3 axis, float angle) => position = point +
		Vector3.Transform(position - point, System.Numerics.Quaternion.CreateFromAxisAngle(axis.normalized, angle * MathF.PI / 180));
}

public class GameObject
{
	internal static readonly List<GameObject> all = [];
	internal readonly List<Component> components = [];
	public string tag;
	public Transform transform = new();
	public GameObject() => all.Add(this);
	public T AddComponent<T>() where T : Component, new()
	{
		var component = new T { gameObject = this };
		components.Add(component);
		return component;
	}
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(o => o.tag == tag).ToArray();
	public void SendMessage(string methodName, object value) =>
		components.OfType<MonoBehaviour>().ToList().ForEach(script => Engine.Call(script, methodName, value));
}

public class Component
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class MonoBehaviour : Component
{
	public void InvokeRepeating(string methodName, float time, float repeatRate)
	{
		var due = Engine.time + time;
		Engine.invokes.Add(() =>
		{
			for (; due <= Engine.time; due += repeatRate)
				Engine.Call(this, methodName);
		});
	}
}

public class Collider2D : Component { }

public class Rigidbody2D : Component { public float gravityScale = 1; }

public static class Time
{
	// Frames of 1/64 s, a step that float sums exactly.
	public static float deltaTime = 1f / 64;
}

public static class Debug
{
	public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
	public static string loadedLevelName;
	/// <summary>
	/// Only records the name and replaces no objects, unlike Unity, which loads the new level and
	/// destroys the old scene's objects.
	/// </summary>
	public static void LoadLevel(string name) => loadedLevelName = name;
}

public static class Engine
{
	internal static readonly List<Action> invokes = [];
	static readonly HashSet<MonoBehaviour> started = [];
	internal static float time;

	public static void NewScene()
	{
		GameObject.all.Clear();
		invokes.Clear();
		Application.loadedLevelName = null;
	}

	public static void Run(float seconds)
	{
		for (var end = time + seconds; time < end;)
		{
			var scripts = GameObject.all.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			scripts.Where(started.Add).ToList().ForEach(script => Call(script, "Start"));
			scripts.ForEach(script => Call(script, "Update"));
			time += Time.deltaTime;
			invokes.ToList().ForEach(invoke => invoke());
		}
	}

	/// <summary>
	/// Only non-public instance methods are found, so a public Start, Update or message method is
	/// silently skipped, unlike Unity, which calls them whatever their access.
	/// </summary>
	internal static void Call(MonoBehaviour script, string method, params object[] args) =>
		script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, args);
}
