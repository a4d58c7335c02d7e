// Host side of the Unity engine stand-in: what the engine itself does around the scripts. It keeps the
// scenes in build order, builds and loads them, wakes behaviours, runs frames of 1/60 s (triggers,
// mouse drag, Start, Update, coroutines, then a requested scene load) and takes the player's input
// from the host: keys, presses, moves over objects, releases.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(Collider mine, Collider other)> contacts = new List<(Collider, Collider)>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static int frame;
		static int? pendingScene;
		static bool building;
		static GameObject held;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
		}

		/// <summary>True once Application.Quit was called.</summary>
		public static bool Quitted { get; internal set; }

		public static string SceneName { get; private set; }

		/// <summary>Every live object, inactive ones too, in the order they were made.</summary>
		public static IEnumerable<GameObject> Objects => objects;

		static double Now => frame / 60.0;

		/// <summary>A fresh run: no scenes, objects, saved ints, input or coroutines, and Random seeded.</summary>
		public static void Reset(int seed)
		{
			foreach (var o in objects)
				o.destroyed = true;
			objects.Clear();
			scenes.Clear();
			routines.Clear();
			contacts.Clear();
			PlayerPrefs.ints.Clear();
			Input.held.Clear();
			Input.mousePosition = default;
			Random.generator = new System.Random(seed);
			frame = 0;
			pendingScene = null;
			held = null;
			Quitted = false;
			SceneName = null;
		}

		/// <summary>Registers the next scene of the build order, by name, with the code that makes its objects.</summary>
		public static void AddScene(string name, Action build) => scenes.Add((name, build));

		/// <summary>
		/// Destroys every root object not kept by DontDestroyOnLoad, builds the scene, then wakes each
		/// active behaviour of it, once all its objects exist.
		/// </summary>
		public static void Load(int index)
		{
			foreach (var o in objects.Where(o => o.transform.parent == null && !o.kept).ToList())
				Destroy(o);
			held = null;
			int first = objects.Count;
			SceneName = scenes[index].name;
			Console.WriteLine($"scene {index} {SceneName}");
			building = true;
			try {
				scenes[index].build();
			} finally {
				building = false;
			}
			foreach (var o in objects.Skip(first).ToList())
				if (o.activeInHierarchy)
					Awaken(o);
		}

		internal static void Request(string name)
		{
			int index = scenes.FindIndex(s => s.name == name);
			if (index < 0)
				throw new ArgumentException("no scene named " + name);
			pendingScene = index;
		}

		internal static void Request(int index) => pendingScene = index;

		/// <summary>One frame: triggers that stay, the held object's drag, Start, Update, coroutines that are due, then a requested load.</summary>
		public static void Step()
		{
			frame++;
			foreach (var (mine, other) in contacts.ToList())
				if (Touching(mine, other)) {
					Send(mine.gameObject, "OnTriggerStay", other);
					Send(other.gameObject, "OnTriggerStay", mine);
				}
			if (held != null && Clickable(held))
				Send(held, "OnMouseDrag");
			var behaviours = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var b in behaviours)
				if (Alive(b) && b.awoken && !b.started && b.enabled) {
					b.started = true;
					Call(b, "Start");
				}
			foreach (var b in behaviours)
				if (Alive(b) && b.started && b.enabled)
					Call(b, "Update");
			foreach (var routine in routines.ToList())
				if (routines.Contains(routine) && Now >= routine.due - 1e-6)
					Advance(routine);
			if (pendingScene is int index) {
				pendingScene = null;
				Load(index);
			}
		}

		public static void Wait(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60); i++)
				Step();
		}

		/// <summary>Holds the key for one frame.</summary>
		public static void HoldKey(KeyCode key)
		{
			Input.held.Add(key);
			Step();
			Input.held.Remove(key);
		}

		/// <summary>Presses the mouse on the object, which needs an active, enabled collider.</summary>
		public static bool Press(GameObject target)
		{
			if (!Clickable(target))
				return false;
			held = target;
			Input.mousePosition = new Vector3(target.transform.position.x, target.transform.position.y, 0f);
			Send(target, "OnMouseDown");
			return true;
		}

		/// <summary>
		/// Moves the held object over the target: its earlier contacts part, then it and each child's
		/// collider touch the target's colliders.
		/// </summary>
		public static bool MoveOver(GameObject target)
		{
			if (held == null)
				return false;
			var mine = Colliders(held);
			Part(mine);
			Input.mousePosition = new Vector3(target.transform.position.x, target.transform.position.y, 0f);
			foreach (var a in mine)
				foreach (var b in target.GetComponents<Collider>())
					if (Touching(a, b)) {
						contacts.Add((a, b));
						Send(a.gameObject, "OnTriggerEnter", b);
						Send(b.gameObject, "OnTriggerEnter", a);
					}
			return true;
		}

		/// <summary>Lets go of the held object; its contacts part after OnMouseUp.</summary>
		public static bool Release()
		{
			if (held == null)
				return false;
			var released = held;
			held = null;
			if (Clickable(released))
				Send(released, "OnMouseUp");
			Part(Colliders(released));
			return true;
		}

		static List<Collider> Colliders(GameObject o) =>
			o.GetComponents<Collider>().Concat(o.transform.children.SelectMany(c => Colliders(c.gameObject))).ToList();

		static void Part(List<Collider> mine)
		{
			foreach (var contact in contacts.Where(c => mine.Contains(c.mine)).ToList()) {
				contacts.Remove(contact);
				Send(contact.mine.gameObject, "OnTriggerExit", contact.other);
				Send(contact.other.gameObject, "OnTriggerExit", contact.mine);
			}
		}

		/// <summary>What the mouse reaches: an active object with an enabled collider.</summary>
		public static bool Clickable(GameObject o) => o.activeInHierarchy && o.GetComponents<Collider>().Any(c => c.enabled);

		static bool Touching(Collider a, Collider b) =>
			!a.destroyed && !b.destroyed && a.enabled && b.enabled && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy;

		static bool Alive(MonoBehaviour b) => !b.destroyed && b.gameObject.activeInHierarchy;

		internal static void Awaken(GameObject o)
		{
			foreach (var b in o.components.OfType<MonoBehaviour>().ToList())
				Awaken(b);
			foreach (var child in o.transform.children.ToList())
				if (child.gameObject.activeInHierarchy)
					Awaken(child.gameObject);
		}

		/// <summary>Awake runs once, when the behaviour first comes alive outside a scene build.</summary>
		internal static void Awaken(MonoBehaviour b)
		{
			if (building || b.awoken || b.destroyed)
				return;
			b.awoken = true;
			Call(b, "Awake");
		}

		/// <summary>The body runs at once up to its first yield.</summary>
		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Advance(routine);
		}

		static void Advance(Routine routine)
		{
			if (routine.body.MoveNext())
				routine.due = Now + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			else
				routines.Remove(routine);
		}

		/// <summary>Ends the coroutines and contacts of what was destroyed or made inactive.</summary>
		internal static void Prune()
		{
			routines.RemoveAll(r => !Alive(r.owner));
			contacts.RemoveAll(c => c.mine.destroyed || c.other.destroyed);
			if (held != null && held.destroyed)
				held = null;
		}

		internal static void Destroy(Object target)
		{
			if (target is GameObject o) {
				o.transform.parent?.children.Remove(o.transform);
				DestroyTree(o);
			} else if (target is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			Prune();
		}

		static void DestroyTree(GameObject o)
		{
			foreach (var child in o.transform.children)
				DestroyTree(child.gameObject);
			o.destroyed = true;
			foreach (var c in o.components)
				c.destroyed = true;
			objects.Remove(o);
		}

		/// <summary>Sends the message to every MonoBehaviour of the object, disabled ones too.</summary>
		internal static bool Send(GameObject o, string name, params object[] args)
		{
			bool received = false;
			foreach (var b in o.components.OfType<MonoBehaviour>().ToList())
				received |= !b.destroyed && Call(b, name, args);
			return received;
		}

		/// <summary>
		/// Calls the method, private ones too, with the argument where it takes one; one that returns
		/// IEnumerator runs as a coroutine.
		/// </summary>
		static bool Call(MonoBehaviour b, string name, params object[] args)
		{
			var method = Method(b.GetType(), name, args.Length);
			if (method == null && args.Length == 1) {
				method = Method(b.GetType(), name, 0);
				args = new object[0];
			}
			if (method == null)
				return false;
			if (method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
				Run(b, routine);
			return true;
		}

		static MethodInfo Method(Type type, string name, int parameters)
		{
			if (!methods.TryGetValue((type, name, parameters), out var found))
				methods[(type, name, parameters)] = found = type
					.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
			return found;
		}
	}
}
