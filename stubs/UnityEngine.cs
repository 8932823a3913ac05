// Plain stand-in of the Unity engine: the members the game calls, and the host's frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public string name;
}

public record struct Vector3(float x, float y, float z);

public record struct Color(float r, float g, float b, float a);

public class Transform
{
	public Vector3 position;
}

public class Font : Object
{
}

public class Material
{
	public Color color;
}

public class Renderer
{
	public Material material = new();
}

public class AudioSource
{
	public bool isPlaying;

	public void Play() => isPlaying = true;
}

public class GameObject : Object
{
	public Transform transform = new();
	public AudioSource audio = new();
	public List<Component> components = new();

	public GameObject(string name)
	{
		this.name = name;
		Application.scene.Add(this);
	}

	public T AddComponent<T>() where T : Component, new()
	{
		T c = new T { name = name, gameObject = this };
		components.Add(c);
		return c;
	}

	public void SendMessage(string method)
	{
		foreach (Component c in components.ToArray())
			c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
	}
}

public class Component : Object
{
	public GameObject gameObject;
	/// <summary>
	/// Each component gets its own Renderer here, unlike Unity, where renderer is the game object's
	/// single shared Renderer or null.
	/// </summary>
	public Renderer renderer = new();
}

public class Camera : Component
{
	public static Camera[] allCameras => Application.scene.SelectMany(o => o.components.OfType<Camera>()).ToArray();
}

public class TextMesh : Component
{
	public Font font;
	public string text;
}

public class Coroutine(IEnumerator routine)
{
	private Coroutine waiting;
	private bool done;

	internal bool step()
	{
		if (waiting == null || waiting.done)
		{
			done = !routine.MoveNext();
			waiting = routine.Current as Coroutine;
		}
		return done;
	}
}

public class MonoBehaviour : Component
{
	public Coroutine StartCoroutine(IEnumerator routine)
	{
		Coroutine c = new Coroutine(routine);
		if (!c.step())
			Application.running.Add(c);
		return c;
	}
}

public enum KeyCode
{
	None,
	Escape
}

public static class Input
{
	internal static KeyCode held;

	public static bool GetKeyDown(KeyCode key) => key == held;
}

public static class Time
{
	/// <summary>
	/// Fixed at one thirtieth of a second here, unlike Unity, where it is each frame's real
	/// duration.
	/// </summary>
	public static float deltaTime = 1 / 30f;
}

public static class Random
{
	private static System.Random random = new System.Random();

	public static int seed { set => random = new System.Random(value); }

	public static int Range(int min, int max) => random.Next(min, max);
}

public static class Debug
{
	public static void LogWarning(object message) => System.Console.Error.WriteLine(message);
}

public static class PlayerPrefs
{
	private static Dictionary<string, int> ints = new();

	public static void SetInt(string key, int value) => ints[key] = value;

	public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);
}

public static class Application
{
	public static string loadedLevelName;
	public static List<GameObject> scene = new();
	internal static List<Coroutine> running = new();

	public static void SendToScene(string method)
	{
		foreach (GameObject o in scene.ToArray())
			o.SendMessage(method);
	}

	/// <summary>
	/// Builds nothing here: it sends OnDestroy, empties the scene, drops coroutines and records the
	/// name, unlike Unity, which loads the level's objects.
	/// </summary>
	public static void LoadLevel(string level)
	{
		SendToScene("OnDestroy");
		scene.Clear();
		running.Clear();
		loadedLevelName = level;
	}

	// The host's frame, with key held down; true while coroutines still wait.
	public static bool RunFrame(KeyCode key = KeyCode.None)
	{
		Input.held = key;
		SendToScene("Update");
		Input.held = KeyCode.None;
		foreach (Coroutine c in running.ToArray())
			if (c.step())
				running.Remove(c);
		return running.Count > 0;
	}
}
