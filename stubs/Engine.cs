// Stand-in for the Unity engine's player loop (Engine, the host's side of it) and for Application,
// Time, Input and Screen: scenes registered by the host, messages sent by reflection, coroutines,
// a fixed frame step, and controls that the host holds for each frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();

		internal static readonly List<Object> doomed = new List<Object>();

		static readonly List<(MonoBehaviour owner, IEnumerator body, double due, int frame)> routines = new List<(MonoBehaviour, IEnumerator, double, int)>();

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static (string name, Action build)[] scenes;

		static List<Component> waiting;

		internal static object nextLevel;

		internal static double time, levelStart;

		static int frame;

		/// <summary>The objects of the loaded scene and those kept from earlier ones.</summary>
		public static IReadOnlyList<GameObject> Objects => objects;

		public static string Level { get; private set; }

		public static bool Quitting { get; internal set; }

		/// <summary>Starts a new game: forgets every object, takes the scenes in build order and loads the first.</summary>
		public static void Boot(params (string name, Action build)[] buildOrder)
		{
			foreach (var g in objects) g.destroyed = true;
			objects.Clear();
			routines.Clear();
			doomed.Clear();
			nextLevel = null;
			Quitting = false;
			time = 0;
			Time.timeScale = 1;
			Screen.width = 1024;
			Screen.height = 768;
			Input.Hold();
			scenes = buildOrder;
			Load(0);
		}

		/// <summary>A prefab stays outside the scene: Find does not see it and it gets no messages.</summary>
		public static GameObject Prefab(GameObject g)
		{
			foreach (var c in g.GetComponentsInChildren()) objects.Remove(c.gameObject);
			return g;
		}

		public static void Frame()
		{
			frame++;
			time += Time.deltaTime;
			foreach (var b in Behaviours(false))
			{
				b.started = true;
				if (Send(b, "Start") is IEnumerator body) Run(b, body);
			}
			foreach (var b in Behaviours(true)) Send(b, "Update");
			foreach (var r in routines.ToList())
				if (r.frame < frame && time >= r.due - 1e-5 && !r.owner.Gone)
				{
					routines.Remove(r);
					Run(r.owner, r.body);
				}
			foreach (var b in Behaviours(true)) Send(b, "LateUpdate");
			foreach (var b in Behaviours(true)) Send(b, "OnGUI");
			foreach (var g in doomed.OfType<GameObject>()) foreach (var c in g.GetComponentsInChildren()) c.gameObject.destroyed = true;
			doomed.Clear();
			objects.RemoveAll(g => g.destroyed);
			routines.RemoveAll(r => r.owner.Gone);
			Input.EndFrame();
			if (nextLevel != null) Load(nextLevel);
		}

		static List<MonoBehaviour> Behaviours(bool started) => objects.SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled && b.started == started).ToList();

		static void Load(object level)
		{
			int index = level is int i ? i : Array.FindIndex(scenes, s => s.name == (string)level);
			nextLevel = null;
			foreach (var g in objects) g.destroyed = !g.transform.root.gameObject.kept;
			objects.RemoveAll(g => g.destroyed);
			routines.RemoveAll(r => r.owner.Gone);
			Level = scenes[index].name;
			levelStart = time;
			waiting = new List<Component>();
			scenes[index].build();
			var created = waiting;
			waiting = null;
			foreach (var c in created) if (objects.Contains(c.gameObject)) Send(c, "Awake");
		}

		/// <summary>Awake runs at once, or once all the objects of a scene that is being built exist.</summary>
		internal static void Created(Component c)
		{
			if (waiting != null) waiting.Add(c);
			else Send(c, "Awake");
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			if (Guard(() => body.MoveNext()) is true) routines.Add((owner, body, time + ((body.Current as WaitForSeconds)?.seconds ?? 0), frame));
		}

		/// <summary>Calls the named method if the object has one.</summary>
		internal static object Send(object target, string message, params object[] args)
		{
			var key = (target.GetType(), message);
			if (!methods.TryGetValue(key, out var method)) methods[key] = method = target.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			return method == null ? null : Guard(() => method.Invoke(target, args));
		}

		/// <summary>As in the engine, a script's exception is logged and the frame goes on.</summary>
		static object Guard(Func<object> call)
		{
			try
			{
				return call();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine((e as TargetInvocationException)?.InnerException ?? e);
				return null;
			}
		}

		internal static IEnumerable<Collider> Colliders() => objects.SelectMany(g => g.components).OfType<Collider>();
	}

	public static class Application
	{
		public static string loadedLevelName => Engine.Level;

		public static void LoadLevel(string name) => Engine.nextLevel = name;

		public static void LoadLevel(int index) => Engine.nextLevel = index;

		public static void Quit() => Engine.Quitting = true;
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime => Engine.Step * timeScale;

		public static float time => (float)Engine.time;

		public static float timeSinceLevelLoad => (float)(Engine.time - Engine.levelStart);
	}

	public enum KeyCode
	{
		Return, Escape, I, LeftAlt, RightAlt, Alpha1, Alpha2, Alpha3
	}

	public static class Input
	{
		static HashSet<string> held = new HashSet<string>(), last = new HashSet<string>();

		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>The host's controls for the frames to come: button or key names, and "axis=value".</summary>
		public static void Hold(params string[] controls)
		{
			held = new HashSet<string>();
			axes.Clear();
			foreach (var c in controls)
			{
				var parts = c.Split('=');
				if (parts.Length == 2) axes[parts[0]] = float.Parse(parts[1], CultureInfo.InvariantCulture);
				else held.Add(c);
			}
		}

		internal static void EndFrame() => last = new HashSet<string>(held);

		public static bool GetButton(string buttonName) => held.Contains(buttonName);

		public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !last.Contains(buttonName);

		public static bool GetButtonUp(string buttonName) => !held.Contains(buttonName) && last.Contains(buttonName);

		public static bool GetKey(KeyCode key) => held.Contains(key.ToString());

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
	}

	public static class Screen
	{
		public static int width, height;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}
}
