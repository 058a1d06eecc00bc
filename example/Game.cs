// Plays the engine's part for a person at a terminal: loads the scenes that Scenes builds, runs
// frames and turns typed commands into touches, keyboard text, the back key and the messages that
// the Android side of the app would send.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
	/// <summary>Registers the scenes, points PlayerPrefs at prefsPath (null: beside the program) and loads scene 0.</summary>
	public static void Start(string prefsPath)
	{
		Engine.Reset();
		if (prefsPath != null)
		{
			Engine.PrefsPath = prefsPath;
		}
		Scenes.Register();
		Engine.LoadSceneNow("Loading");
		Engine.Frame();
	}

	/// <summary>The active object of that name, or null.</summary>
	public static GameObject Find(string name)
	{
		return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
	}

	/// <summary>Carries out one typed command; false when it is not understood.</summary>
	public static bool Run(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "tap":
				return Tap(rest);
			case "drag":
				int cut = rest.LastIndexOf(' ');
				return cut > 0 && float.TryParse(rest.Substring(cut + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out float dy)
					&& Drag(rest.Substring(0, cut), dy);
			case "type":
				return Type(words.Length > 1 ? words[1] : "");
			case "back":
				Back();
				return true;
			case "send":
				string[] parts = rest.Split(' ', 3);
				return parts.Length >= 2 && Send(parts[0], parts[1], parts.Length > 2 ? parts[2] : "");
			case "wait":
				if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				{
					return false;
				}
				Wait(seconds);
				return true;
			case "show":
				Console.Write(Show());
				return true;
			case "":
				return true;
		}
		Console.WriteLine("unknown command: " + line);
		return false;
	}

	/// <summary>A press on the object's spot in one frame, the release in the next, then one more frame.</summary>
	public static bool Tap(string name)
	{
		if (!Spot(name, out Vector3 point))
		{
			return false;
		}
		Engine.Press(point);
		Engine.Frame();
		Engine.Release();
		Engine.Frame();
		Engine.Frame();
		return true;
	}

	/// <summary>A press on the object's spot, a move of dy world units over ten frames, the release, one more frame.</summary>
	public static bool Drag(string name, float dy)
	{
		if (!Spot(name, out Vector3 point))
		{
			return false;
		}
		float pixels = dy * UnityEngine.Screen.height / (2 * Camera.main.orthographicSize);
		Engine.Press(point);
		Engine.Frame();
		for (int i = 1; i <= 10; i++)
		{
			Engine.Move(new Vector3(point.x, point.y + pixels * i / 10, 0));
			Engine.Frame();
		}
		Engine.Release();
		Engine.Frame();
		Engine.Frame();
		return true;
	}

	/// <summary>The open keyboard gets the text and is done, then two frames run.</summary>
	public static bool Type(string text)
	{
		if (!Engine.TypeText(text))
		{
			Console.WriteLine("no keyboard is open");
			return false;
		}
		Engine.Frame();
		Engine.Frame();
		return true;
	}

	/// <summary>The Android back key: down in one frame, up in the next, then one more frame.</summary>
	public static void Back()
	{
		Engine.KeyDown(KeyCode.Escape);
		Engine.Frame();
		Engine.KeyUp(KeyCode.Escape);
		Engine.Frame();
		Engine.Frame();
	}

	public static bool Send(string objectName, string method, string arg)
	{
		if (!Engine.SendMessage(objectName, method, arg))
		{
			Console.WriteLine("no active " + objectName + " takes " + method);
			return false;
		}
		Engine.Frame();
		return true;
	}

	public static void Wait(float seconds)
	{
		for (int frames = (int)Math.Round(seconds / Engine.FrameTime); frames > 0 && !Engine.QuitRequested; frames--)
		{
			Engine.Frame();
		}
	}

	/// <summary>The screens that show, their texts, and the names of what a tap there would hit.</summary>
	public static string Show()
	{
		System.Text.StringBuilder text = new System.Text.StringBuilder();
		foreach (GameObject screen in Scenes.screens.Where(s => !s.destroyed && s.activeInHierarchy && OnScreen(s.transform.position)))
		{
			text.AppendLine("[" + screen.name + "]");
			GameObject[] shown = Engine.Objects.Where(o => o.activeInHierarchy && Under(o.transform, screen.transform)).ToArray();
			foreach (GameObject o in shown)
			{
				string words = o.GetComponent<TextMesh>()?.text ?? o.GetComponent<GUIText>()?.text;
				if (!string.IsNullOrEmpty(words) && OnScreen(o.transform.position))
				{
					text.AppendLine("  " + o.name + ": " + words.Replace("\n", " | "));
				}
			}
			string[] tappable = shown.Where(o => Spot(o, out Vector3 point) && Hits(point) == o.transform).Select(o => o.name).ToArray();
			if (tappable.Length > 0)
			{
				text.AppendLine("  tap: " + string.Join(", ", tappable));
			}
		}
		return text.ToString();
	}

	static bool Under(Transform t, Transform root)
	{
		for (; t != null; t = t.parent)
		{
			if (t == root)
			{
				return true;
			}
		}
		return false;
	}

	static bool OnScreen(Vector3 world)
	{
		Vector3 point = Camera.main.WorldToScreenPoint(world);
		return point.x >= 0 && point.x <= UnityEngine.Screen.width && point.y >= 0 && point.y <= UnityEngine.Screen.height;
	}

	static Transform Hits(Vector3 point)
	{
		return Physics.Raycast(Camera.main.ScreenPointToRay(point), out RaycastHit hit) ? hit.transform : null;
	}

	// The screen point of an active, enabled collider's middle, when it is on the screen.
	static bool Spot(GameObject o, out Vector3 point)
	{
		BoxCollider box = o.GetComponent<BoxCollider>();
		point = Camera.main.WorldToScreenPoint(o.transform.position);
		return box != null && box.enabled && OnScreen(o.transform.position);
	}

	static bool Spot(string name, out Vector3 point)
	{
		point = default(Vector3);
		GameObject o = Find(name);
		if (o == null)
		{
			Console.WriteLine("no " + name + " is showing");
			return false;
		}
		point = Camera.main.WorldToScreenPoint(o.transform.position);
		if (!OnScreen(o.transform.position))
		{
			Console.WriteLine(name + " is off the screen");
			return false;
		}
		return true;
	}
}
