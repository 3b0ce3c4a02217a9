// Stand-in for the Unity engine (UnityEngine): Unity can't run here. It holds the members that the scripts
// call, behaving as Unity does where they rely on it; what Unity's player does around them is in Host.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// False for null and for a destroyed object, as in Unity.
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

		/// <summary>
		/// This stub gives just the name, whereas Unity's Object.ToString adds the type in
		/// parentheses.
		/// </summary>
		public override string ToString() => name;

		// Unity removes the object when the current frame or event is done.
		public static void Destroy(Object o) => Host.doomed.Add(o);

		public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).kept = true;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject from = (GameObject)original;
			GameObject copy = new GameObject(from.name + "(Clone)") { layer = from.layer, tag = from.tag };
			copy.SetActive(from.activeSelf);
			// Only the root's own components are copied, shallowly, and children are not, unlike
			// Unity, which clones the whole hierarchy.
			foreach (Component c in from.components.Skip(1)) copy.Attach((Component)c.MemberwiseClone());
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public int layer;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			Host.objects.Add(this);
		}

		internal Component Attach(Component c)
		{
			c.name = name;
			c.gameObject = this;
			components.Add(c);
			Host.Added(c);
			return c;
		}

		public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) => active = value;

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
		}

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Host.objects.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);

		// Calls the method, public or not, on each MonoBehaviour of this object.
		public void SendMessage(string methodName, object value = null)
		{
			// A message that no component handles is dropped silently in this stub, whereas
			// Unity's SendMessage by default logs an error when there is no receiver.
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) Host.Call(b, methodName, value == null ? new object[0] : new[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

		// In hierarchy order, this object first, leaving out inactive objects.
		public T[] GetComponentsInChildren<T>() => Tree(transform).Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();

		static IEnumerable<GameObject> Tree(Transform t) => new[] { t.gameObject }.Concat(t.children.SelectMany(Tree));
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// A new parent keeps the world position and rotation, as in Unity.
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				// The local scale is kept as it was, while Unity also changes it to hold the world
				// scale.
				rotation = r;
			}
		}

		public Transform root => parent == null ? this : parent.root;
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		/// <summary>
		/// This stub matches direct children by name only; Unity's Transform.Find also takes
		/// slash-separated paths to deeper children.
		/// </summary>
		public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);

		Vector3 ToWorld(Vector3 v)
		{
			Vector3 p = localPosition + localRotation * new Vector3(v.x * localScale.x, v.y * localScale.y, v.z * localScale.z);
			return parent == null ? p : parent.ToWorld(p);
		}

		Vector3 ToLocal(Vector3 v)
		{
			Vector3 p = Quaternion.Inverse(localRotation) * ((parent == null ? v : parent.ToLocal(v)) - localPosition);
			return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.ToWorld(localPosition);
			set => localPosition = parent == null ? value : parent.ToLocal(value);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 localEulerAngles => localRotation.eulerAngles;

		public Vector3 up => rotation * Vector3.up;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;

		// The first access gives this renderer its own copy of the shared material.
		public Material material
		{
			get
			{
				if (sharedMaterial == null || sharedMaterial.owner != this) sharedMaterial = new Material(sharedMaterial) { owner = this };
				return sharedMaterial;
			}
		}
	}

	public class Material : Object
	{
		internal Renderer owner;
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Shader shader;

		public Material(Shader shader) { this.shader = shader; }

		public Material(Material source)
		{
			if (source == null) return;
			name = source.name + " (Instance)";
			colors = new Dictionary<string, Color>(source.colors);
			mainTextureOffset = source.mainTextureOffset;
			mainTextureScale = source.mainTextureScale;
			shader = source.shader;
		}

		public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }

		public Color GetColor(string propertyName)
		{
			colors.TryGetValue(propertyName, out Color c);
			return c;
		}

		public void SetColor(string propertyName, Color value) => colors[propertyName] = value;

		public override string ToString() =>
			$"{name} shader={shader} offset={mainTextureOffset} tiling={mainTextureScale} " + string.Join(" ", colors.Select(c => c.Key + "=" + c.Value));
	}

	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a shader in this stub, unlike Unity, which gives null for a shader it
		/// cannot find.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Collider : Component { }

	public class AudioClip : Object { }

	public class SerializeField : Attribute { }

	public class Camera : Behaviour
	{
		float? setAspect;
		public Color backgroundColor;

		public float aspect { get => setAspect ?? (float)pixelWidth / pixelHeight; set => setAspect = value; }
		public int pixelWidth => Host.screenWidth;
		public int pixelHeight => Host.screenHeight;

		public static Camera main => Host.objects.Where(g => g.activeInHierarchy && g.tag == "MainCamera")
			.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public struct LayerMask
	{
		static List<string> layers;

		// The layer names of ProjectSettings/TagManager.asset, copied beside the program.
		public static int NameToLayer(string layerName)
		{
			layers ??= File.ReadLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "TagManager.asset"))
				.SkipWhile(l => l.Trim() != "layers:").Skip(1).TakeWhile(l => l.Trim().StartsWith("-"))
				.Select(l => l.Trim().Substring(1).Trim()).ToList();
			return layers.IndexOf(layerName);
		}
	}

	public static class Resources
	{
		// The project's Resources folders, copied beside the program: a .prefab gives a GameObject kept out of
		// the level, another file an AudioClip, each named after the file; a path with no file gives null.
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string name = Path.GetFileName(path);
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, name + ".*").FirstOrDefault() : null;
			if (file == null) return null;
			// In this stub every non-prefab file loads as an AudioClip and a prefab as a bare
			// object with no components, unlike Unity, which loads the asset as saved.
			if (!file.EndsWith(".prefab")) return new AudioClip { name = name };
			GameObject prefab = new GameObject(name);
			Host.objects.Remove(prefab);
			return prefab;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset = Load(path);
			return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}
	}

	public static class Input
	{
		public static bool anyKeyDown { get; internal set; }
		public static bool isGyroAvailable { get; internal set; }
		public static Gyroscope gyro { get; } = new Gyroscope();
		public static int touchCount { get; internal set; }
	}

	public class Gyroscope
	{
		public bool enabled;
		public Quaternion attitude { get; internal set; } = Quaternion.identity;
		public Vector3 gravity { get; internal set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(string name) => Host.pendingLevel = name;
		public static void Quit() => Host.quitAsked = true;
	}
}
