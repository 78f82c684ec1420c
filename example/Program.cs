// The host's part, which Unity plays on a phone: it builds the four scenes, plays frames of 1/50 s
// and hands the player's clicks, touches, tilt, back key and triggers to the scripts, from typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Scene 0 is built before any command is read, and the loop stops at end of input or once
// Engine.quit is set, which is tested before the next line is read.
Host.Load(0);
for (string line; !Engine.quit && (line = Console.ReadLine()) != null; )
	Host.Run(line);

public static class Host
{
	/// <summary>
	/// Screen fraction used as the position of every GUI object. GetScreenRect scales it by the
	/// screen size, so on 1280 by 720 a rectangle starts at (640, 360) plus its pixelInset.
	/// </summary>
	static readonly Vector3 gui = new(0.5f, 0.5f, 0);
	static GUITexture held;

	// Fields that name their object otherwise; the rest are wired to the object of their own name.
	static readonly Dictionary<string, string> other = new()
	{
		["score"] = "skorrakam", ["ileri1"] = "ileri", ["geri1"] = "geri", ["resumebagla"] = "resume",
		["pausebagla"] = "pause", ["araba1"] = "gelenaraba", ["car1"] = "car",
	};

	/// <summary>
	/// The index of a name in this array is the scene index that Load builds, and LoadLevel by name
	/// looks the name up here.
	/// </summary>
	static Host() => Engine.scenes = new[] { "Splash", "Loading", "Menu", "Game" };

	public static void Load(int index)
	{
		Engine.Load(index);
		Console.WriteLine($"scene {index} {Engine.scenes[index]}");
		if (index == 0)
			Gui("splash").AddComponent<splash>().guiTexture.color = new Color(0, 0, 0, 0.5f);
		else if (index == 1)
			Text("loadingyazi", "Loading").AddComponent<loadingyazi>();
		else if (index == 2)
			Menu();
		else
			Game();
		// This runs after every object of the scene exists. Each public GUITexture field gets its
		// own object's texture. Each GameObject field gets the object of its own name, inactive
		// ones included, or else the one named in other. A GameObject field that matches neither
		// makes the lookup in other throw, so a new field needs an object or an entry there.
		foreach (var o in Engine.objects)
			foreach (var s in o.GetComponents<MonoBehaviour>())
				foreach (var f in s.GetType().GetFields())
					if (f.FieldType == typeof(GUITexture))
						f.SetValue(s, s.guiTexture);
					else if (f.FieldType == typeof(GameObject))
						f.SetValue(s, Named(f.Name, false) ?? Named(other[f.Name], false));
	}

	static void Menu()
	{
		Gui("baslik").AddComponent<baslik>();
		Gui("start").AddComponent<start>();
		Gui("exitt2").AddComponent<exitt2>();
		Gui("siyahgolge1").AddComponent<siyahgolge1>();
		Gui("siyahgolge2").AddComponent<siyahgolge2>();
		Gui("siyahgolge3").AddComponent<siyahgolge3>();
		Text("hskoryazi", "High Score").AddComponent<hskoryazi>();
		Text("hskor", "").AddComponent<hskor>();
		// The six cars start inactive, so Named with its default finds none of them until a script
		// activates one.
		for (int i = 1; i <= 6; i++)
			Add("car" + i, new Vector3(0, 0, 5), false).AddComponent<Renderer>();
		Add("arabayiac", gui).AddComponent<arabayiac>();
		Add("telefoncikis", gui).AddComponent<telefoncikis>();
	}

	static void Game()
	{
		var car = Add("car", new Vector3(0, 0, 0));
		car.AddComponent<Collider>();
		car.AddComponent<kontrol>();
		Add("kamera", new Vector3(0, 4, -10));
		Text("skor", "Score").AddComponent<skor>();
		Text("skorrakam", "").AddComponent<skorrakam>();
		Gui("ileri").AddComponent<ileri>();
		Gui("geri").AddComponent<geri>();
		Gui("pause").AddComponent<pause>();
		Gui("resume", false).AddComponent<resume>();
		Gui("menu", false).AddComponent<menu>();
		Gui("restart", false).AddComponent<restartbuton>();
		Gui("exit", false).AddComponent<exitt>();
		Gui("siyahgolgegenis", false).AddComponent<siyahgolgegenis>();
		Text("gameover", "Game Over", false).AddComponent<gameover>();
		// The traffic template; copies that Instantiate makes of it are named gelenaraba(Clone).
		var araba = Add("gelenaraba", new Vector3(3, 0, 60));
		araba.AddComponent<Renderer>();
		araba.AddComponent<Collider>();
		araba.AddComponent<Arabahız>();
		araba.AddComponent<Arabarenk1>();
		Add("arabayap1", new Vector3(-9, 0, 150)).AddComponent<arabayap1>();
		Add("arabayap2", new Vector3(-3, 0, 150)).AddComponent<arabayap2>();
		Add("arabayap3", new Vector3(3, 0, 150)).AddComponent<arabayap3>();
		Add("arabayap4", new Vector3(9, 0, 150)).AddComponent<arabayap4>();
		Add("arabasilen", new Vector3(0, 0, -20)).AddComponent<Collider>().gameObject.AddComponent<arabasilen>();
		Add("yolsilen", new Vector3(0, 0, -40)).AddComponent<Collider>().gameObject.AddComponent<yolsilen>();
		Add("Place", new Vector3(25, 0, 40)).AddComponent<Collider>();
		Add("Plane", new Vector3(0, 0, 400)).AddComponent<Collider>();
		Add("Terrain", new Vector3(0, -1, 0)).AddComponent<Collider>();
		Add("telefoncikis", gui).AddComponent<telefoncikis>();
	}

	/// <summary>
	/// The GameObject constructor appends the object to Engine.objects. So the order of these calls
	/// is the order in which frames call scripts and in which Named finds objects.
	/// </summary>
	static GameObject Add(string name, Vector3 at, bool active = true)
	{
		var o = new GameObject(name);
		o.transform.position = at;
		o.SetActive(active);
		return o;
	}

	static GameObject Gui(string name, bool active = true)
	{
		var o = Add(name, gui, active);
		o.AddComponent<GUITexture>();
		return o;
	}

	static GameObject Text(string name, string text, bool active = true)
	{
		var o = Add(name, gui, active);
		o.AddComponent<GUIText>().text = text;
		return o;
	}

	// The first object of that name in the scene, active unless said otherwise.
	public static GameObject Named(string name, bool active = true) => Engine.objects.Find(o => o.name == name && (o.activeSelf || !active));

	public static void Run(string line)
	{
		// Two empty words are appended so that w[1] and w[2] exist for short commands. For
		// example, release gives release and two empty words. An empty line gives an empty first
		// word and falls through to the unknown message.
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Append("").Append("").ToArray();
		if (w[0] == "frames" && int.TryParse(w[1], out int n))
			for (int i = 0; i < n && !Engine.quit; i++)
				Frame();
		else if (w[0] == "click" && Named(w[1]) is GameObject o)
		{
			Engine.Send(o, "OnMouseDown");
			Engine.Send(o, "OnMouseUp");
		}
		else if (w[0] == "hold" && Named(w[1])?.guiTexture is GUITexture g)
			held = g;
		else if (w[0] == "release")
		{
			held = null;
			// A finger lifted anywhere: one Ended touch, which Frame clears after the next frame.
			Input.touches = new[] { new Touch { phase = TouchPhase.Ended } };
		}
		else if (w[0] == "tilt" && float.TryParse(w[1], CultureInfo.InvariantCulture, out float x))
			Input.acceleration = new Vector3(x, 0, 0);
		else if (w[0] == "back")
			Input.keyDown = KeyCode.Escape;
		else if (w[0] == "hit" && Named(w[1])?.GetComponent<Collider>() is Collider a && Named(w[2])?.GetComponent<Collider>() is Collider b)
		{
			Engine.Send(a.gameObject, "OnTriggerEnter", b);
			Engine.Send(b.gameObject, "OnTriggerEnter", a);
		}
		else if (w[0] == "show")
			Show();
		else
			Console.WriteLine("unknown command or name: " + line);
		// A level asked for by this command is loaded at once, so the next command already runs in
		// the new scene, as with click start followed by frames.
		Carry();
		if (Engine.quit)
			Console.WriteLine("quit");
	}

	// One frame; a held finger rests on the centre of its button, a lifted finger and the back key
	// last for that frame only.
	static void Frame()
	{
		if (held != null)
		{
			// For example, a rectangle at (600, 300) sized 80 by 40 puts the touch at (640, 320).
			// It is rewritten each frame, replacing any touch left over.
			var r = held.GetScreenRect();
			Input.touches = new[] { new Touch { phase = TouchPhase.Stationary, position = new Vector2(r.x + r.width / 2, r.y + r.height / 2) } };
		}
		Engine.Frame(1 / 50f);
		if (Input.touches.Any(t => t.phase == TouchPhase.Ended))
			Input.touches = new Touch[0];
		Input.keyDown = KeyCode.None;
		Carry();
	}

	static void Carry()
	{
		// level is -1 unless a script asked for a scene since the last Load, which resets it; a
		// quit wins over a pending scene.
		if (Engine.level >= 0 && !Engine.quit)
			Load(Engine.level);
	}

	static void Show()
	{
		Console.WriteLine($"scene {Application.loadedLevel} {Engine.scenes[Application.loadedLevel]}");
		foreach (var o in Engine.objects.Where(o => o.activeSelf))
		{
			var s = o.name + " " + o.transform.position;
			if (o.guiText != null)
				s += $" text \"{o.guiText.text}\"";
			if (o.guiTexture != null)
				s += $" rect {o.guiTexture.GetScreenRect()} color {o.guiTexture.color}";
			if (o.renderer != null)
				s += $" color {o.renderer.material.color}";
			Console.WriteLine(s);
		}
	}
}
