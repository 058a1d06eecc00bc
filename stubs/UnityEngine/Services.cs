// Stand-in for the Unity engine, which is not available here: time, input, saved settings,
// resources, the application, the log, sound, the touch keyboard and the bridge to the Android
// activity, which prints each call instead of reaching a phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime
		{
			get { return Engine.FrameTime * timeScale; }
		}
	}

	public enum KeyCode
	{
		Escape = 27,
		Mouse0 = 323
	}

	/// <summary>Mouse button 0 is the finger and Escape the Android back key; each is true only in its frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition
		{
			get { return Engine.mouse; }
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Engine.mouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && Engine.mouseUp;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key == KeyCode.Mouse0 ? Engine.mouseDown : Engine.keysDown.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return key == KeyCode.Mouse0 ? Engine.mouseUp : Engine.keysUp.Contains(key);
		}
	}

	/// <summary>Kept in one plain file (Engine.PrefsPath), a line a key, so a second run remembers.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					Reload();
				}
				return values;
			}
		}

		internal static void Reload()
		{
			values = new Dictionary<string, object>();
			if (File.Exists(Engine.PrefsPath))
			{
				foreach (string line in File.ReadAllLines(Engine.PrefsPath))
				{
					string[] parts = line.Split(' ');
					string key = Uri.UnescapeDataString(parts[1]);
					string value = Uri.UnescapeDataString(parts[2]);
					values[key] = parts[0] == "int" ? int.Parse(value) : value;
				}
			}
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			File.WriteAllLines(Engine.PrefsPath, values.Select(p => (p.Value is int ? "int " : "string ")
				+ Uri.EscapeDataString(p.Key) + " " + Uri.EscapeDataString(p.Value.ToString())));
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}
	}

	public class TextAsset : Object
	{
		readonly string text;

		internal TextAsset(string name, string text)
		{
			this.name = name;
			this.text = text;
		}

		public override string ToString()
		{
			return text;
		}
	}

	public static class Resources
	{
		/// <summary>A TextAsset of Resources/path.xml beside the program, or null.</summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".xml");
			return File.Exists(file) ? new TextAsset(Path.GetFileName(path), File.ReadAllText(file)) : null;
		}
	}

	public static class Application
	{
		// The game runs as on the phone.
		public static bool isEditor
		{
			get { return false; }
		}

		public static void Quit()
		{
			Engine.QuitRequested = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open url: " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message is null || (message is Object o && o == null) ? "Null" : message.ToString());
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	public class YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			if (AudioListener.volume > 0)
			{
				Console.WriteLine("sound: " + name);
			}
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum TouchScreenKeyboardType
	{
		Default
	}

	/// <summary>The phone's keyboard: the start fills its text and closes it (Engine.TypeText).</summary>
	public class TouchScreenKeyboard
	{
		public static bool hideInput { get; set; }

		public static bool isSupported
		{
			get { return true; }
		}

		public string text { get; set; }
		public bool done { get; internal set; }

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert)
		{
			TouchScreenKeyboard keyboard = new TouchScreenKeyboard { text = text };
			Engine.Keyboard = keyboard;
			return keyboard;
		}
	}

	/// <summary>The Android activity: each call is printed as android: method(args) and answers nothing.</summary>
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className)
		{
		}

		public T GetStatic<T>(string fieldName)
		{
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(fieldName) : default(T);
		}

		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine("android: " + methodName + "(" + string.Join(", ", args.Select(a => a is bool b ? (b ? "true" : "false") : a.ToString())) + ")");
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
