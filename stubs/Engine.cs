// Stand-in for the Unity engine's player loop: not Unity's code. The host (the example, the tests)
// builds a scene's objects, then calls Run to play frames; src/ never calls it.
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
		internal static readonly List<GameObject> world = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static string levelToLoad;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static int frame;
		static double clock;
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		/// <summary>Build index of each scene of the game's scene list, by name.</summary>
		internal static readonly Dictionary<string, int> scenes = new StreamReader(
				typeof(Engine).Assembly.GetManifestResourceStream("scenes.txt")).ReadToEnd()
			.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
			.Select(l => l.Split(' ')).ToDictionary(p => p[1], p => int.Parse(p[0]));

		internal class Invocation
		{
			internal MonoBehaviour owner;
			internal string method;
			internal float next, rate;
		}

		/// <summary>Empties the world, as at a restart, with the named scene taken as loaded.</summary>
		public static void Reset(string scene)
		{
			foreach (var g in world.ToArray()) g.Kill();
			coroutines.Clear();
			invokes.Clear();
			touching.Clear();
			levelToLoad = null;
			clock = 0;
			Time.time = 0;
			Application.loadedLevelName = scene;
		}

		/// <summary>Plays the given number of frames, each frameLength seconds long.</summary>
		public static void Run(int frames, float frameLength = 1f / 60)
		{
			for (int i = 0; i < frames; i++)
			{
				frame++;
				clock += frameLength;
				Time.time = (float)clock;
				Time.deltaTime = frameLength;
				DestroyPending();
				foreach (var b in Behaviours().Where(b => !b.started))
				{
					b.started = true;
					if (Send(b, "Start") is IEnumerator routine) b.StartCoroutine(routine);
				}
				// Unity runs FixedUpdate on its own fixed time step, zero or more times in a
				// frame; this stub calls it exactly once per frame, whatever frameLength is.
				foreach (var b in Behaviours().Where(b => b.started)) Send(b, "FixedUpdate");
				Contacts();
				foreach (var b in Behaviours().Where(b => b.started)) Send(b, "Update");
				foreach (var call in invokes.ToArray())
					for (; call.owner && Time.time >= call.next; call.next += call.rate) Send(call.owner, call.method);
				invokes.RemoveAll(call => !call.owner);
				foreach (var c in coroutines.ToArray()) if (c.frame != frame) Step(c);
				DestroyPending();
				if (levelToLoad != null) Load();
			}
		}

		/// <summary>Awoken behaviours that are live now; each is checked again as it is called.</summary>
		static IEnumerable<MonoBehaviour> Behaviours() =>
			world.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray())
				.Where(b => b.awoken).ToList()
				.Where(b => b && b.enabled && b.gameObject.activeInHierarchy);

		internal static void Wake(GameObject g)
		{
			foreach (var b in g.components.OfType<MonoBehaviour>().ToArray()) Wake(b);
			foreach (var child in g.transform.children.ToArray()) if (child.gameObject.activeSelf) Wake(child.gameObject);
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Send(b, "Awake");
			}
			if (b && b.enabled && b.gameObject.activeInHierarchy) Send(b, "OnEnable");
		}

		internal static void Step(Coroutine c)
		{
			c.frame = frame;
			if (!c.owner || !c.owner.gameObject.activeInHierarchy)
			{
				coroutines.Remove(c);
				return;
			}
			if (Time.time < c.resumeAt) return;
			bool more = false;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Console.Error.WriteLine(e); }
			if (!more) coroutines.Remove(c);
			else c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}

		static void Contacts()
		{
			var colliders = world.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>())
				.Where(c => c.enabled).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					Vector3 pa = a.transform.position, pb = b.transform.position, sa = a.extent, sb = b.extent;
					// Unity sends trigger messages only when one of the pair has a Rigidbody, and
					// also sends OnTriggerStay. Here any overlapping pair with a trigger counts,
					// the boxes are compared on x and y only, and no Stay message is sent.
					if (!(a.isTrigger || b.isTrigger) || Math.Abs(pa.x - pb.x) * 2 >= sa.x + sb.x || Math.Abs(pa.y - pb.y) * 2 >= sa.y + sb.y) continue;
					now.Add((a, b));
					if (!touching.Contains((a, b))) Tell(a, b, "OnTriggerEnter");
				}
			foreach (var (a, b) in touching) if (a && b && !now.Contains((a, b))) Tell(a, b, "OnTriggerExit");
			touching = now;
		}

		static void Tell(Collider a, Collider b, string message)
		{
			foreach (var m in a.gameObject.components.OfType<MonoBehaviour>().ToArray()) Send(m, message, b);
			foreach (var m in b.gameObject.components.OfType<MonoBehaviour>().ToArray()) Send(m, message, a);
		}

		static void DestroyPending()
		{
			foreach (var g in world.Where(g => g.destroyPending).ToArray()) g.Kill();
		}

		/// <summary>Destroys every object not kept by DontDestroyOnLoad, then tells the kept ones.</summary>
		static void Load()
		{
			string name = levelToLoad;
			levelToLoad = null;
			// Unlike a Unity scene load, nothing of the new scene is built here. Only objects
			// outside DontDestroyOnLoad are destroyed and the name changes, so the host must build
			// the next scene's objects.
			foreach (var g in world.ToArray())
			{
				var root = g.transform;
				while (root.parent != null) root = root.parent;
				if (!root.gameObject.kept) g.Kill();
			}
			Application.loadedLevelName = name;
			foreach (var b in Behaviours()) Send(b, "OnLevelWasLoaded", scenes[name]);
		}

		/// <summary>Calls a message, private ones too; an exception is logged, as the engine does.</summary>
		internal static object Send(MonoBehaviour b, string message, params object[] args)
		{
			var m = Method(b.GetType(), message, args.Length);
			if (m == null) return null;
			try { return m.Invoke(b, args); }
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(b.GetType().Name + "." + message + ": " + e.InnerException);
				return null;
			}
		}

		internal static MethodInfo Method(Type type, string name, int parameters)
		{
			var key = (type, name, parameters);
			if (methods.TryGetValue(key, out var found)) return found;
			for (var t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
			return methods[key] = found;
		}
	}
}
