// Stand-in for the Unity engine, which is not to be had here: only the types and members that the
// game's scripts call, doing plainly what Unity does for them (no physics, no rendering), and, in
// Engine at the end, the few members the host needs to drive them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine;

public class Object
{
	public string name;

	/// <summary>
	/// Removal is immediate in this stub, while Unity destroys at the end of the current frame. A
	/// Component passed here is left in place, while Unity removes it from its object.
	/// </summary>
	public static void Destroy(Object o)
	{
		if (o is GameObject g)
			Engine.objects.Remove(g);
	}

	// The copy is named after the original with "(Clone)" and gets copies of its components.
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
	{
		var o = (GameObject)original;
		var copy = new GameObject(o.name + "(Clone)");
		copy.transform.position = position;
		copy.SetActive(o.activeSelf);
		foreach (var c in o.components)
		{
			var n = (Component)c.MemberwiseClone();
			n.gameObject = copy;
			if (n is Renderer r)
				r.material = new Material { color = r.material.color };
			copy.components.Add(n);
		}
		return copy;
	}
}

public class GameObject : Object
{
	internal readonly List<Component> components = new();

	public GameObject(string name)
	{
		this.name = name;
		Engine.objects.Add(this);
	}

	public Transform transform { get; } = new();
	public bool activeSelf { get; private set; } = true;
	public GameObject gameObject => this;
	public Renderer renderer => GetComponent<Renderer>();
	public GUITexture guiTexture => GetComponent<GUITexture>();
	public GUIText guiText => GetComponent<GUIText>();

	/// <summary>
	/// Only the flag changes in this stub; Unity also calls OnEnable or OnDisable on the object's
	/// scripts.
	/// </summary>
	public void SetActive(bool value) => activeSelf = value;
	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

	public T AddComponent<T>() where T : Component, new()
	{
		var c = new T { gameObject = this };
		components.Add(c);
		return c;
	}
}

public class Component : Object
{
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public Renderer renderer => gameObject.renderer;
	public GUITexture guiTexture => gameObject.guiTexture;
	public GUIText guiText => gameObject.guiText;
}

public class MonoBehaviour : Component { }

public class Collider : Component { }

public class Transform
{
	public Vector3 position;

	public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);
}

public class Renderer : Component
{
	public Material material = new();
}

public class Material
{
	public Color color = new(1, 1, 1, 1);
}

// Sits at its transform's position as a fraction of the screen, moved and sized by pixelInset.
public class GUITexture : Component
{
	public Rect pixelInset;
	public Color color = new(0.5f, 0.5f, 0.5f, 0.5f);

	public Rect GetScreenRect() => new(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
	public bool HitTest(Vector2 point) => GetScreenRect().Contains(point);
}

public class GUIText : Component
{
	public string text;
	public int fontSize;
	public Vector2 pixelOffset;
}

public struct Vector2
{
	public float x, y;

	public Vector2(float x, float y) { this.x = x; this.y = y; }
}

public struct Vector3
{
	public float x, y, z;

	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public override string ToString() => Engine.Text(x, y, z);
}

public struct Rect
{
	public float x, y, width, height;

	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	public override string ToString() => Engine.Text(x, y, width, height);
}

public struct Color
{
	public float r, g, b, a;

	public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	public static Color operator +(Color p, Color q) => new(p.r + q.r, p.g + q.g, p.b + q.b, p.a + q.a);
	public static Color operator -(Color p, Color q) => new(p.r - q.r, p.g - q.g, p.b - q.b, p.a - q.a);
	public override string ToString() => Engine.Text(r, g, b, a);
}

public struct Color32
{
	public byte r, g, b, a;

	public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	public static implicit operator Color(Color32 c) => new(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
}

public struct Quaternion
{
	/// <summary>
	/// identity here has all fields zero, unlike Unity's (0, 0, 0, 1). Instantiate in this stub
	/// ignores the rotation it is given, which Unity applies to the copy.
	/// </summary>
	public static readonly Quaternion identity = new();
}

public static class Random
{
	static readonly System.Random rng = new();

	public static int Range(int min, int max) => rng.Next(min, max);
}

public static class Time
{
	public static float deltaTime, timeScale = 1;
}

public static class Screen
{
	public static int width = 1280, height = 720, sleepTimeout;
}

public static class SleepTimeout
{
	public const int NeverSleep = -1;
}

public enum TouchPhase { Moved, Stationary, Ended }

public enum KeyCode { None = 0, Escape = 27 }

public struct Touch
{
	public TouchPhase phase;
	public Vector2 position;
}

public static class Input
{
	public static Touch[] touches = { };
	public static Vector3 acceleration;
	public static KeyCode keyDown;

	public static bool GetKeyDown(KeyCode key) => key == keyDown;
}

public static class Application
{
	public static int loadedLevel;

	public static void LoadLevel(string name) => Engine.level = Array.IndexOf(Engine.scenes, name);
	public static void LoadLevel(int index) => Engine.level = index;
	public static void Quit() => Engine.quit = true;
}

// Int values kept in PlayerPrefs.txt in the working directory, one key=value a line.
public static class PlayerPrefs
{
	const string file = "PlayerPrefs.txt";

	public static int GetInt(string key) => Read().GetValueOrDefault(key);

	public static void SetInt(string key, int value)
	{
		var all = Read();
		all[key] = value;
		File.WriteAllLines(file, all.Select(p => p.Key + "=" + p.Value));
	}

	static Dictionary<string, int> Read() => !File.Exists(file) ? new() : File.ReadLines(file)
		.Select(l => l.Split('=')).Where(p => p.Length == 2).ToDictionary(p => p[0].Trim(), p => int.Parse(p[1]));
}

public class WaitForSeconds
{
	internal readonly float seconds;

	public WaitForSeconds(float seconds) => this.seconds = seconds;
}

// What the host drives: the loaded scene's objects, one frame, a message sent by name,
// and the level and quit that the scripts asked for, which the host carries out after the frame.
public static class Engine
{
	public static string[] scenes = { };
	public static readonly List<GameObject> objects = new();
	public static int level = -1;
	public static bool quit;
	static readonly HashSet<MonoBehaviour> awake = new(), started = new();
	static readonly List<(MonoBehaviour s, IEnumerator e, double until)> routines = new();
	static double clock;

	// Empties the scene; the host then makes the objects of scene index.
	public static void Load(int index)
	{
		objects.Clear();
		awake.Clear();
		started.Clear();
		routines.Clear();
		Application.loadedLevel = index;
		level = -1;
	}

	// Awake and Start come once, before a script's first Update; coroutines resume on scaled time.
	public static void Frame(float length)
	{
		Time.deltaTime = length * Time.timeScale;
		clock += Time.deltaTime;
		Each(s => { if (awake.Add(s)) Call(s, "Awake"); });
		Each(s => { if (started.Add(s)) Call(s, "Start"); });
		Each(s => { if (started.Contains(s)) Call(s, "Update"); });
		foreach (var r in routines.ToList())
			if (r.until <= clock && routines.Remove(r) && objects.Contains(r.s.gameObject))
				Resume(r.s, r.e);
	}

	public static void Send(GameObject o, string message, params object[] args)
	{
		foreach (var s in o.GetComponents<MonoBehaviour>())
			if (objects.Contains(o))
				Call(s, message, args);
	}

	static void Each(Action<MonoBehaviour> act)
	{
		foreach (var o in objects.ToList())
			foreach (var s in o.GetComponents<MonoBehaviour>())
				if (o.activeSelf && objects.Contains(o))
					act(s);
	}

	static void Call(MonoBehaviour s, string message, params object[] args)
	{
		// GetMethod with a name finds public methods only, so a script's private Awake, Start,
		// Update or message is not called here, though Unity calls private ones as well.
		if (s.GetType().GetMethod(message)?.Invoke(s, args) is IEnumerator e)
			Resume(s, e);
	}

	static void Resume(MonoBehaviour s, IEnumerator e)
	{
		if (e.MoveNext())
			routines.Add((s, e, clock + ((e.Current as WaitForSeconds)?.seconds ?? 0)));
	}

	internal static string Text(params float[] v) => "(" + string.Join(", ", v.Select(f => f.ToString("0.##", CultureInfo.InvariantCulture))) + ")";
}
