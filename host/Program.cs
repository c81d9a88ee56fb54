// The start: plays Unity's part. It loads "Menu", runs frames at a fixed step and reads commands,
// one a line, from standard input (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Turns each text command into input values or script messages, then moves the game on by whole
/// Engine.Frame calls; commands that run no frame, such as show, leave game time where it was.
/// </summary>
public static class Program
{
	/// <summary>
	/// A drag takes GestureFrames + 2 frames (Began, five Moved, Ended); a pinch takes
	/// GestureFrames frames, all Moved.
	/// </summary>
	const int GestureFrames = 5;
	/// <summary>
	/// Computed once, from the screen size read when Program is first used; every drag and pinch
	/// starts from this point.
	/// </summary>
	static readonly Vector2 center = new Vector2(Screen.width / 2, Screen.height / 2);

	public static void Main()
	{
		Load("Menu");
		string line;
		// Ends at the end of input, where ReadLine gives null, or when Do returns false for quit.
		while ((line = Console.ReadLine()) != null && Do(line)) { }
	}

	/// <summary>Makes the scenes known and loads one, as Unity does at start.</summary>
	public static void Load(string scene)
	{
		Engine.Scenes["Menu"] = Scenes.MenuScene;
		Engine.Scenes["Theme_1"] = Scenes.RaceScene;
		// Engine.Frame carries out a pending scene load before Starts and Updates, so the frame
		// that follows builds the scene and starts its scripts.
		SceneManager.LoadScene(scene);
		Engine.Frame();
	}

	/// <summary>Runs one command; false for quit.</summary>
	public static bool Do(string line)
	{
		// Quoted text stays one argument without its quotes, so tap "PAUSE PAGE" Close gives tap,
		// PAUSE PAGE and Close; an empty pair of quotes gives an empty argument.
		string[] a = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
		try
		{
			switch (a.Length == 0 ? "" : a[0])
			{
				case "": break;
				case "quit": return false;
				// A missing argument raises IndexOutOfRangeException and a non-number raises
				// FormatException; both are printed by the catch below.
				case "tap": Tap(a[1], a[2], a.Length > 3 ? int.Parse(a[3]) : (int?)null); break;
				case "wait": Wait(Number(a[1])); break;
				case "drag": Drag(Number(a[1]), Number(a[2])); break;
				case "pinch": Pinch(Number(a[1])); break;
				case "key":
					// The key is down for exactly one frame, so a script that checks it sees one
					// press.
					Input.keyDown = Enum.Parse<KeyCode>(a[1]);
					Engine.Frame();
					Input.keyDown = KeyCode.None;
					break;
				case "enter": Contact(a[1], a[2], true); break;
				case "hit": Contact(a[1], a[2], false); break;
				case "show": Console.Write(Show()); break;
				default: Console.WriteLine("unknown command: " + a[0]); break;
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
		{
			Console.WriteLine(e.Message);
		}
		return true;
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same whatever the machine's locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static GameObject Find(string name)
	{
		return GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);
	}

	/// <summary>A button press: the method of the object's script, then one frame.</summary>
	static void Tap(string objectName, string method, int? number)
	{
		// With no number given, null goes as the argument; the frame runs even when no script took
		// the message.
		if (!Find(objectName).SendMessage(method, number)) Console.WriteLine("no script of " + objectName + " has " + method);
		Engine.Frame();
	}

	public static void Wait(float seconds)
	{
		// The frame count does not depend on Time.timeScale: wait 1 runs 1 / 0.02 = 50 frames.
		for (int i = 0; i < Math.Round(seconds / Engine.Step); i++) Engine.Frame();
	}

	/// <summary>Tells the scripts of both objects of a trigger contact or a collision, as Unity does, when both colliders are on.</summary>
	static void Contact(string first, string second, bool trigger)
	{
		GameObject a = Find(first), b = Find(second);
		Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
		if (!ca || !cb || !ca.enabled || !cb.enabled)
		{
			Console.WriteLine("no contact: both need a collider that is on");
			return;
		}
		// A trigger contact hands each side the other's collider; a collision hands each side a
		// new Collision.
		a.SendMessage(trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? cb : (object)new Collision());
		b.SendMessage(trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? ca : (object)new Collision());
		Engine.Frame();
	}

	/// <summary>One finger from the middle of the screen, over a few frames, then lifted.</summary>
	static void Drag(float dx, float dy)
	{
		// With dx = 100 the finger sits at x offsets 0, 20, 40, 60, 80, 100 and 100: Began, five
		// Moved, then Ended where it stopped.
		for (int i = 0; i <= GestureFrames + 1; i++)
		{
			float k = Math.Min(i, GestureFrames) / (float)GestureFrames;
			var at = new Vector2(center.x + dx * k, center.y + dy * k);
			Input.mousePosition = at;
			Input.touches = new[] { new Touch { position = at, phase = i == 0 ? TouchPhase.Began : i > GestureFrames ? TouchPhase.Ended : TouchPhase.Moved } };
			Engine.Frame();
		}
		// Emptied afterwards so the next frames see no finger.
		Input.touches = new Touch[0];
	}

	/// <summary>Two fingers closing by that many pixels (opening when negative), then lifted.</summary>
	static void Pinch(float pixels)
	{
		// With pixels = 100, step is 10 and gap goes 300, 280, …, 200; with -100 it goes 200, 220,
		// …, 300, so the closing gap never ends under 200.
		float step = pixels / GestureFrames / 2, gap = 200 + Math.Max(pixels, 0);
		for (int i = 1; i <= GestureFrames; i++)
		{
			gap -= 2 * step;
			Input.touches = new[] {
				new Touch { position = new Vector2(center.x - gap / 2, center.y), deltaPosition = new Vector2(step, 0), phase = TouchPhase.Moved },
				new Touch { position = new Vector2(center.x + gap / 2, center.y), deltaPosition = new Vector2(-step, 0), phase = TouchPhase.Moved } };
			Engine.Frame();
		}
		Input.touches = new Touch[0];
	}

	/// <summary>The screen: the scene, then the active objects with what they show.</summary>
	public static string Show()
	{
		var s = new StringBuilder();
		Camera camera = Camera.main;
		s.AppendLine("scene " + Application.loadedLevelName + "  volume " + AudioListener.volume + "  sky " + (RenderSettings.skybox ? RenderSettings.skybox.name : "-")
			+ "  fov " + (camera ? camera.fieldOfView.ToString("0.#") : "-") + "  timeScale " + Time.timeScale);
		// Only active roots; the ToList snapshot is taken before any output is built.
		foreach (GameObject root in Engine.Objects.Where(g => g.transform.parent == null && g.activeSelf).ToList())
			Show(s, root.transform, "");
		return s.ToString();
	}

	/// <summary>
	/// Writes one line per object, adding only what differs from a plain object, then recurses into
	/// active children two spaces deeper.
	/// </summary>
	static void Show(StringBuilder s, Transform t, string indent)
	{
		GameObject go = t.gameObject;
		s.Append(indent).Append(go.name);
		if (t.position != Vector3.zero) s.Append(" at ").Append(t.position);
		if (t.eulerAngles != Vector3.zero) s.Append(" turned ").Append(t.eulerAngles);
		Text text = go.GetComponent<Text>();
		if (text) s.Append(" \"").Append(text.text).Append('"');
		TextMesh mesh = go.GetComponent<TextMesh>();
		if (mesh) s.Append(" \"").Append(mesh.text).Append('"');
		Image image = go.GetComponent<Image>();
		if (image) s.Append(" fill ").Append(image.fillAmount.ToString("0.##")).Append(image.sprite ? " sprite " + image.sprite.name : "");
		AudioSource audio = go.GetComponent<AudioSource>();
		if (audio && audio.isPlaying) s.Append(" playing");
		Renderer renderer = go.GetComponent<Renderer>();
		if (renderer && !renderer.enabled) s.Append(" hidden");
		Collider collider = go.GetComponent<Collider>();
		if (collider && !collider.enabled) s.Append(" collider off");
		RCC_CarControllerV3 car = go.GetComponent<RCC_CarControllerV3>();
		if (car) s.Append(" top speed ").Append(car.maxspeed).Append(" boost ").Append(car.boostInput);
		RCC_AICarController ai = go.GetComponent<RCC_AICarController>();
		// held means the AI driver component is switched off.
		if (ai) s.Append(" top speed ").Append(ai.maximumSpeed).Append(ai.enabled ? "" : " held");
		hoMove mover = go.GetComponent<hoMove>();
		if (mover && mover.moving) s.Append(" moving");
		RCC_MobileButtons buttons = go.GetComponent<RCC_MobileButtons>();
		if (buttons) s.Append(" controller ").Append(buttons.controller);
		s.AppendLine();
		for (int i = 0; i < t.childCount; i++)
			if (t.GetChild(i).gameObject.activeSelf) Show(s, t.GetChild(i), indent + "  ");
	}
}
