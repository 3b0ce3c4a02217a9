// Host-side members of the Unity stand-in: what Unity's player does around the scripts (loading a level,
// stepping frames, sending messages, feeding the input and the screen size). No script calls these; the
// example host and the tests do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		const float FrameTime = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		internal static string pendingLevel;
		internal static int screenWidth = 1920, screenHeight = 1080;
		static bool loading, keyDown;
		public static bool quitAsked;

		public static IEnumerable<GameObject> Objects => objects;

		public static void AddLevel(string name, Action build) => levels[name] = build;

		// Destroys every object not kept by DontDestroyOnLoad, builds the level, then wakes its active objects,
		// so that what the builder set is there in Awake, as after reading a scene.
		public static void LoadLevel(string name)
		{
			foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) DestroyNow(g);
			loading = true;
			levels[name]();
			loading = false;
			Application.loadedLevelName = name;
			foreach (MonoBehaviour b in Behaviours()) Wake(b);
		}

		// Runs one event (a message, a call); a destroy or a level load that it asks for takes place after it.
		public static void Event(Action action)
		{
			try
			{
				action();
			}
			finally
			{
				foreach (Object o in doomed.ToList()) DestroyNow(o);
				doomed.Clear();
				string level = pendingLevel;
				pendingLevel = null;
				if (level != null) LoadLevel(level);
			}
		}

		public static void Step(int frames)
		{
			for (int i = 0; i < frames && !quitAsked; i++)
			{
				Time.deltaTime = FrameTime * Time.timeScale;
				Time.time += Time.deltaTime;
				Input.anyKeyDown = keyDown;
				keyDown = false;
				Event(() =>
				{
					List<MonoBehaviour> all = Behaviours();
					foreach (MonoBehaviour b in all.Where(Runs)) Wake(b);
					foreach (MonoBehaviour b in all.Where(b => Runs(b) && !b.started))
					{
						b.started = true;
						Call(b, "Start");
					}
					foreach (MonoBehaviour b in all.Where(Runs)) Call(b, "Update");
					foreach (MonoBehaviour b in all.Where(Runs)) Call(b, "LateUpdate");
				});
				Input.anyKeyDown = false;
			}
		}

		public static void PressKey() => keyDown = true;

		public static void SetGyro(bool available, Quaternion attitude, Vector3 gravity)
		{
			Input.isGyroAvailable = available;
			Input.gyro.attitude = attitude;
			Input.gyro.gravity = gravity;
		}

		public static void SetTouches(int count) => Input.touchCount = count;

		public static void SetScreen(int width, int height)
		{
			screenWidth = width;
			screenHeight = height;
		}

		static List<MonoBehaviour> Behaviours() =>
			objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();

		static bool Runs(MonoBehaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;

		// Awake runs at once for a component added outside a load, when its object is active.
		internal static void Added(Component c)
		{
			if (!loading && c is MonoBehaviour b && c.gameObject.activeInHierarchy) Wake(b);
		}

		static void Wake(MonoBehaviour b)
		{
			if (b.awoken) return;
			b.awoken = true;
			Call(b, "Awake");
		}

		// Calls a script's method by name, public or not; what it throws is logged and the game goes on.
		internal static void Call(MonoBehaviour b, string method, object[] args = null)
		{
			args ??= new object[0];
			MethodInfo m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
			try
			{
				m?.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
		}

		static void DestroyNow(Object o)
		{
			o.destroyed = true;
			if (o is Component c) c.gameObject.components.Remove(c);
			if (!(o is GameObject g)) return;
			foreach (Transform child in g.transform.children.ToList()) DestroyNow(child.gameObject);
			g.transform.parent?.children.Remove(g.transform);
			g.components.ForEach(x => x.destroyed = true);
			objects.Remove(g);
		}
	}
}
