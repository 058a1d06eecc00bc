// Stand-in for the Unity engine, which is not available here: the player loop. It calls the
// scripts' Awake, OnEnable, Start (a coroutine when it returns IEnumerator) and Update by name, as
// Unity does, runs frames of 1/30 s, loads the scenes that the start registers and takes the
// touches, keys, keyboard text and Android messages that the start hands it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 30f;
		// Frames that an asynchronous scene load takes before the new scene comes in.
		const int AsyncLoadFrames = 60;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<string> sceneNames = new List<string>();
		static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
		static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool loading;
		static string pendingScene;
		static AsyncOperation asyncLoad;
		static string asyncScene;
		static int asyncFrames;
		static string prefsPath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		internal static Vector3 mouse;
		internal static bool mouseDown;
		internal static bool mouseUp;
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		/// <summary>The keyboard that the game opened last.</summary>
		public static TouchScreenKeyboard Keyboard { get; internal set; }

		/// <summary>Set once the game calls Application.Quit.</summary>
		public static bool QuitRequested { get; internal set; }

		/// <summary>The plain file that PlayerPrefs keeps; setting it reads that file anew.</summary>
		public static string PrefsPath
		{
			get { return prefsPath; }
			set
			{
				prefsPath = value;
				PlayerPrefs.Reload();
			}
		}

		public static IEnumerable<GameObject> Objects
		{
			get { return objects.Where(o => !o.destroyed); }
		}

		public static void AddScene(string name, Action build)
		{
			sceneNames.Add(name);
			sceneBuilders[name] = build;
		}

		/// <summary>Removes every object, scene and pending load, as before a new run.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
			{
				MarkDestroyed(go);
			}
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			sceneNames.Clear();
			sceneBuilders.Clear();
			pendingScene = null;
			asyncLoad = null;
			Keyboard = null;
			QuitRequested = false;
			keysDown.Clear();
			keysUp.Clear();
			mouseDown = mouseUp = false;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		public static void LoadSceneNow(string name)
		{
			pendingScene = name;
			LoadPendingScene();
		}

		internal static void RequestLoad(string name)
		{
			pendingScene = name;
		}

		internal static AsyncOperation RequestLoadAsync(int index)
		{
			asyncLoad = new AsyncOperation();
			asyncScene = sceneNames[index];
			asyncFrames = 0;
			return asyncLoad;
		}

		public static void Press(Vector3 screenPoint)
		{
			mouse = screenPoint;
			mouseDown = true;
		}

		public static void Move(Vector3 screenPoint)
		{
			mouse = screenPoint;
		}

		public static void Release()
		{
			mouseUp = true;
		}

		public static void KeyDown(KeyCode key)
		{
			keysDown.Add(key);
		}

		public static void KeyUp(KeyCode key)
		{
			keysUp.Add(key);
		}

		/// <summary>The open keyboard gets the text and is done. False when none is open or it is already done.</summary>
		public static bool TypeText(string text)
		{
			if (Keyboard == null || Keyboard.done)
			{
				return false;
			}
			Keyboard.text = text;
			Keyboard.done = true;
			return true;
		}

		/// <summary>
		/// A message as the Android side sends it: to every script on the active object of that name
		/// that has the method, private ones too. False when no active object or method takes it.
		/// </summary>
		public static bool SendMessage(string objectName, string method, string arg)
		{
			bool taken = false;
			foreach (GameObject go in Objects.Where(o => o.name == objectName && o.activeInHierarchy).ToArray())
			{
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
				{
					MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(string) }, null)
						?? b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
					if (m != null)
					{
						taken = true;
						Invoke(b, m, m.GetParameters().Length == 1 ? new object[] { arg ?? "" } : null);
					}
				}
			}
			return taken;
		}

		public static void Frame()
		{
			// A coroutine started in this frame resumes from the next one.
			Coroutine[] running = coroutines.ToArray();
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (b.live && !b.started && !b.destroyed)
				{
					b.started = true;
					object result = Call(b, "Start");
					if (result is IEnumerator routine)
					{
						Coroutine c = new Coroutine { owner = b };
						c.stack.Push(routine);
						coroutines.Add(c);
						Step(c);
					}
				}
			}
			foreach (MonoBehaviour b in behaviours.Where(b => b.live && b.started).ToArray())
			{
				if (b.live && !b.destroyed)
				{
					Call(b, "Update");
				}
			}
			foreach (Coroutine c in running)
			{
				Step(c);
			}
			if (asyncLoad != null)
			{
				asyncFrames++;
				asyncLoad.progress = Math.Min(0.9f, 0.9f * asyncFrames / AsyncLoadFrames);
				if (asyncFrames >= AsyncLoadFrames)
				{
					asyncLoad.progress = 1;
					asyncLoad.isDone = true;
					asyncLoad = null;
					pendingScene = asyncScene;
				}
			}
			FlushDestroyed();
			LoadPendingScene();
			mouseDown = mouseUp = false;
			keysDown.Clear();
			keysUp.Clear();
		}

		static void LoadPendingScene()
		{
			if (pendingScene == null)
			{
				return;
			}
			string name = pendingScene;
			pendingScene = null;
			asyncLoad = null;
			foreach (GameObject go in objects.ToArray())
			{
				if (!Root(go).keepOnLoad)
				{
					MarkDestroyed(go);
				}
			}
			int first = objects.Count;
			loading = true;
			sceneBuilders[name]();
			loading = false;
			foreach (GameObject go in objects.Skip(first).ToArray())
			{
				if (go.transform.parent == null)
				{
					Refresh(go);
				}
			}
			FlushDestroyed();
		}

		static GameObject Root(GameObject go)
		{
			Transform t = go.transform;
			while (t.parent != null)
			{
				t = t.parent;
			}
			return t.gameObject;
		}

		internal static void Destroy(Object obj)
		{
			destroyQueue.Add(obj);
		}

		static void FlushDestroyed()
		{
			foreach (Object obj in destroyQueue.ToArray())
			{
				if (obj is GameObject go)
				{
					go.transform.parent?.children.Remove(go.transform);
					MarkDestroyed(go);
				}
				else if (obj is Component c)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
					Refresh(c.gameObject);
				}
			}
			destroyQueue.Clear();
		}

		static void MarkDestroyed(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray())
			{
				MarkDestroyed(child.gameObject);
			}
			go.destroyed = true;
			foreach (Component c in go.components)
			{
				c.destroyed = true;
				if (c is MonoBehaviour b)
				{
					b.live = false;
					behaviours.Remove(b);
				}
			}
			objects.Remove(go);
			coroutines.RemoveAll(c => c.owner.destroyed);
		}

		/// <summary>
		/// Calls Awake and OnEnable on the scripts of go and its children that have just become
		/// active and enabled, as Unity does on activation; none while a scene is being built.
		/// </summary>
		internal static void Refresh(GameObject go)
		{
			if (loading || go.destroyed)
			{
				return;
			}
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour b && !b.destroyed)
				{
					bool shouldLive = go.activeInHierarchy && b.enabled;
					if (go.activeInHierarchy && !b.awoken)
					{
						b.awoken = true;
						Call(b, "Awake");
					}
					if (shouldLive && !b.live)
					{
						b.live = true;
						Call(b, "OnEnable");
					}
					else if (!shouldLive && b.live)
					{
						b.live = false;
						coroutines.RemoveAll(r => r.owner == b);
					}
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				Refresh(child.gameObject);
			}
		}

		static object Call(MonoBehaviour b, string name)
		{
			(Type, string) key = (b.GetType(), name);
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				methods[key] = m;
			}
			return m == null ? null : Invoke(b, m, null);
		}

		// As in Unity, an exception in a script is logged and the frame goes on.
		static object Invoke(MonoBehaviour b, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
				return null;
			}
		}

		static void Step(Coroutine c)
		{
			if (!c.owner.live)
			{
				coroutines.Remove(c);
				return;
			}
			object waiting = c.waiting;
			if (waiting is WaitForSeconds wait)
			{
				c.waited += Time.deltaTime;
				if (c.waited < wait.seconds)
				{
					return;
				}
			}
			else if (waiting is AsyncOperation operation && !operation.isDone)
			{
				return;
			}
			c.waited = 0;
			while (c.stack.Count > 0)
			{
				IEnumerator routine = c.stack.Peek();
				if (!routine.MoveNext())
				{
					c.stack.Pop();
					continue;
				}
				if (routine.Current is IEnumerator inner)
				{
					c.stack.Push(inner);
					continue;
				}
				c.waiting = routine.Current;
				return;
			}
			coroutines.Remove(c);
		}

		class Coroutine
		{
			public MonoBehaviour owner;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public object waiting;
			public float waited;
		}
	}
}
