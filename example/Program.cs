/*
 * Main loads the level through Start, then hands each input line to Run, which splits the line
 * into words and dispatches on the first word. Commands that run game code go through Host.Event
 * or Host.Step, so any destroy or level load they request happens after them, while set writes its
 * value directly. Objects are found by name, inactive ones included, and classes by name in the
 * Game assembly. Arguments are parsed by the type of the member they go to, and an unreadable line
 * is reported before reading goes on.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// The start: plays Unity's part for the game's scripts. It loads the level of Level.cs, then takes the
// events that Unity, NGUI, EasyTouch, the physics and the Inspector would send as typed commands, one a
// line (README.md lists them), until the input ends or the game quits.
public static class Program
{
	const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

	public static void Main()
	{
		Start();
		string line;
		while (!Host.quitAsked && (line = Console.ReadLine()) != null) Run(line);
		if (Host.quitAsked) Console.WriteLine("The game quit.");
	}

	// A phone's start: it has a gyroscope, at rest.
	public static void Start()
	{
		Host.SetGyro(true, Quaternion.identity, Vector3.zero);
		Host.AddLevel(Level.Name, Level.Build);
		Host.LoadLevel(Level.Name);
	}

	public static void Run(string line)
	{
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (a.Length == 0 ? "" : a[0])
			{
				case "": break;
				case "frame": Host.Step(int.Parse(a[1])); break;
				case "click": Send(a[1], "OnClick", null); break;
				// If the other object has no Collider, the message carries null, which SendMessage
				// sends with no argument, so only a parameterless handler would match.
				case "enter": Send(a[1], "OnTriggerEnter", Find(a[2]).GetComponent<Collider>()); break;
				case "stay": Send(a[1], "OnTriggerStay", Find(a[2]).GetComponent<Collider>()); break;
				case "exit": Send(a[1], "OnTriggerExit", Find(a[2]).GetComponent<Collider>()); break;
				case "touchup": Send(a[1], "On_TouchUp", new Gesture()); break;
				case "key": Host.PressKey(); break;
				case "gyro": Host.SetGyro(true, Quaternion.Euler(Float(a[1]), Float(a[2]), Float(a[3])), Input.gyro.gravity); break;
				case "touches": Host.SetTouches(int.Parse(a[1])); break;
				case "screen": Host.SetScreen(int.Parse(a[1]), int.Parse(a[2])); break;
				case "set": Set(a); break;
				case "call": Call(a); break;
				case "show": Show(a[1]); break;
				default: throw new ArgumentException("unknown command " + a[0]);
			}
		}
		catch (TargetInvocationException e)
		{
			Debug.LogError(e.InnerException);
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException || e is OverflowException)
		{
			Console.WriteLine("Can't read \"" + line + "\": " + (e is IndexOutOfRangeException ? "an argument is missing" : e.Message));
		}
	}

	static GameObject Find(string name) =>
		Host.Objects.FirstOrDefault(g => g.name == name) ?? throw new ArgumentException("no object " + name);

	// A component by its class name, or the object itself for GameObject.
	static object Part(GameObject g, string component) => component == "GameObject" ? g
		: g.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == component) ?? throw new ArgumentException("no " + component + " on " + g.name);

	static void Send(string name, string message, object value)
	{
		GameObject g = Find(name);
		// An inactive object is refused, so a click on a hidden dialog's button is reported
		// instead of run.
		if (!g.activeInHierarchy) throw new ArgumentException(name + " is not active");
		Host.Event(() => g.SendMessage(message, value));
	}

	// set NAME COMPONENT MEMBER VALUE, or set TYPE MEMBER VALUE.
	static void Set(string[] a)
	{
		// Five words name an object and component, e.g. set Car GameObject layer 3; four words
		// name a class, e.g. set GameConfig nGyro true, or set GameSave sound false, which goes
		// through GameSave.instance.
		object owner = a.Length == 5 ? Part(Find(a[1]), a[2]) : Owner(a[1], a[2]);
		string member = a[a.Length - 2], text = a[a.Length - 1];
		Type type = owner as Type ?? owner.GetType();
		object target = owner is Type ? null : owner;
		MemberInfo m = type.GetMember(member, Members).FirstOrDefault() ?? throw new ArgumentException("no member " + member);
		if (m is FieldInfo f) f.SetValue(target, Parse(text, f.FieldType));
		else if (m is PropertyInfo p) p.SetValue(target, Parse(text, p.PropertyType));
	}

	// call NAME COMPONENT METHOD [VALUE], or call TYPE METHOD [VALUE].
	static void Call(string[] a)
	{
		GameObject g = Host.Objects.FirstOrDefault(o => o.name == a[1]);
		// The object form needs at least four words and a component of that name on the found
		// object; otherwise a[1] is read as a class, so a class sharing a name with an object is
		// still reachable.
		bool onObject = g != null && a.Length > 3 && (a[2] == "GameObject" || g.GetComponents<Component>().Any(c => c.GetType().Name == a[2]));
		object owner = onObject ? Part(g, a[2]) : Owner(a[1], a[2]);
		string[] args = a.Skip(onObject ? 4 : 3).ToArray();
		string name = a[onObject ? 3 : 2];
		Type type = owner as Type ?? owner.GetType();
		MethodInfo m = type.GetMethods(Members).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length)
			?? throw new ArgumentException("no method " + name + " with " + args.Length + " arguments");
		object[] values = m.GetParameters().Select((p, i) => Parse(args[i], p.ParameterType)).ToArray();
		// For example, call Tools ReLoadGame sets the pending level, and Event loads it right
		// after the method returns.
		Host.Event(() =>
		{
			object result = m.Invoke(owner is Type ? null : owner, values);
			if (m.ReturnType != typeof(void)) Console.WriteLine(Text(result));
		});
	}

	// The class itself when it has the member as a static, else what its static instance gives.
	static object Owner(string typeName, string member)
	{
		Type type = TypeOf(typeName);
		// Only public statics are looked for first; failing that, the instance property or field
		// is used, and for GameSave reading it creates the save.
		return type.GetMember(member, BindingFlags.Public | BindingFlags.Static).Length > 0 ? type
			: Instance(type) ?? throw new ArgumentException("no member " + member + " in " + typeName);
	}

	static Type TypeOf(string name) =>
		Type.GetType(name + ", Game") ?? Type.GetType("UnityEngine." + name + ", Game") ?? throw new ArgumentException("no object or class " + name);

	static object Instance(Type type) => type.GetProperty("instance", BindingFlags.Public | BindingFlags.Static)?.GetValue(null)
		?? type.GetField("instance", BindingFlags.Public | BindingFlags.Static)?.GetValue(null);

	static object Parse(string text, Type type)
	{
		if (type == typeof(Vector3))
		{
			// Written as 1,2.5,0 with no spaces; fewer than three parts gives
			// IndexOutOfRangeException, reported as a missing argument.
			float[] v = text.Split(',').Select(Float).ToArray();
			return new Vector3(v[0], v[1], v[2]);
		}
		return type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	static float Float(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	// show NAME: the object and its components; show TYPE: the class's statics and its instance's members.
	static void Show(string name)
	{
		GameObject g = Host.Objects.FirstOrDefault(o => o.name == name);
		if (g == null)
		{
			Type type = TypeOf(name);
			Console.WriteLine(name + Values(null, type, BindingFlags.Public | BindingFlags.Static));
			object instance = Instance(type);
			if (instance != null) Console.WriteLine("  instance " + instance.GetType().Name + Values(instance, instance.GetType(), BindingFlags.Public | BindingFlags.Instance));
			return;
		}
		Transform t = g.transform;
		Console.WriteLine($"{g.name} active={g.activeSelf} layer={g.layer} tag={g.tag} position={t.position} rotation={t.rotation.eulerAngles} scale={t.localScale}");
		// The Transform is always the first component, and its values are already in the header
		// line; DeclaredOnly drops inherited members such as name and enabled.
		foreach (Component c in g.GetComponents<Component>().Skip(1))
			Console.WriteLine("  " + c.GetType().Name + Values(c, c.GetType(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly));
	}

	// Reading Renderer.material would give the renderer its own copy, so sharedMaterial stands for it.
	static string Values(object target, Type type, BindingFlags flags) => string.Concat(type.GetMembers(flags)
		.Where(m => m is FieldInfo || m is PropertyInfo p && p.GetIndexParameters().Length == 0 && !(target is Renderer && p.Name == "material"))
		.Select(m => " " + m.Name + "=" + Text(m is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)m).GetValue(target))));

	/// <summary>
	/// Strings are left out of the IEnumerable case so they print whole, arrays print as [Water0,
	/// Water1, Water2], and destroyed objects print as null.
	/// </summary>
	static string Text(object value) => value == null ? "null"
		: value is IEnumerable e && !(value is string) ? "[" + string.Join(", ", e.Cast<object>().Select(Text)) + "]"
		: value is UnityEngine.Object o && !o ? "null"
		: Convert.ToString(value, CultureInfo.InvariantCulture);
}
