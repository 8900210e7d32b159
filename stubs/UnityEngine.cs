// Stand-in for the Unity engine (namespace UnityEngine): not Unity's code. A plain engine written
// from the calls the game's scripts make: objects and components, messages by name, coroutines, a
// player loop (Engine), transforms turning about z, trigger contacts, scene loading from the game's
// scene list (src/scenes.txt), PlayerPrefs in a file. It draws nothing and plays no sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => (!a || !b) ? !a && !b : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => base.Equals(o);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>Destroys a GameObject at the end of the frame.</summary>
		public static void Destroy(Object o) => ((GameObject)o).destroyPending = true;
		/// <summary>
		/// Unity also accepts a component here and keeps its GameObject; in this stub a component
		/// fails the cast and throws.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) => ((GameObject)o).kept = true;
		/// <summary>
		/// Only a GameObject can be cloned in this stub; Unity also clones a component with its
		/// object, while here any other type throws.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object => (T)(Object)(original as GameObject).Copy(null);
		public static T FindObjectOfType<T>() where T : Object =>
			Engine.world.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true, kept, destroyPending;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.world.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			// Turning an object off sends no OnDisable here, unlike Unity.
			if (activeSelf == value) return;
			activeSelf = value;
			if (activeInHierarchy) Engine.Wake(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy && c is MonoBehaviour b) Engine.Wake(b);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		/// <summary>
		/// Unity's Find also accepts a path with '/' separators; this stub matches the whole name
		/// only.
		/// </summary>
		public static GameObject Find(string name) => Engine.world.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.world.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();

		/// <summary>Calls the named method, private ones too, on every behaviour of this object, with
		/// value where the method takes one parameter. It throws when no behaviour has the method.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (var b in components.OfType<MonoBehaviour>().ToArray())
			{
				var m = Engine.Method(b.GetType(), methodName, 1) ?? Engine.Method(b.GetType(), methodName, 0);
				if (m == null) continue;
				received = true;
				try { m.Invoke(b, m.GetParameters().Length == 1 ? new[] { value } : null); }
				catch (System.Reflection.TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(e.InnerException); }
			}
			// With Unity's default options, a message with no receiver logs an error; this stub
			// throws instead.
			if (!received) throw new MissingMethodException(name, methodName);
		}

		internal GameObject Copy(Transform parent)
		{
			var g = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, activeSelf = false };
			g.transform.parent = parent;
			g.transform.localPosition = parent == null ? transform.position : transform.localPosition;
			g.transform.localZ = parent == null ? transform.eulerAngles.z : transform.localZ;
			foreach (var c in components.Where(c => c != transform))
			{
				var copy = (Component)c.MemberwiseCopy();
				copy.gameObject = g;
				if (copy is MonoBehaviour b) b.awoken = b.started = false;
				g.components.Add(copy);
			}
			foreach (var child in transform.children.ToArray()) child.gameObject.Copy(g.transform);
			g.SetActive(activeSelf);
			return g;
		}

		internal void Kill()
		{
			destroyed = true;
			Engine.world.Remove(this);
			foreach (var c in components) c.destroyed = true;
			foreach (var child in transform.children.ToArray()) child.gameObject.Kill();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		internal object MemberwiseCopy() => MemberwiseClone();
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get => on;
			set
			{
				if (on == value) return;
				on = value;
				// Disabling sends no OnDisable here, unlike Unity.
				if (value && this is MonoBehaviour b && b.awoken && gameObject.activeInHierarchy) Engine.Send(b, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(c);
			Engine.Step(c);
			return c;
		}
		public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Send(this, methodName));
		public void StopCoroutine(IEnumerator routine) => Engine.coroutines.RemoveAll(c => c.routine == routine);
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal int frame;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Position and z angle relative to the parent; a child moves and turns with it.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		internal float localZ;

		/// <summary>Setting the parent keeps the world position and angle.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				var p = position;
				float z = WorldZ;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				eulerAngles = new Vector3(0, 0, z);
			}
		}

		float ParentZ => parentTransform == null ? 0 : parentTransform.WorldZ;
		float WorldZ => ParentZ + localZ;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + Turn(localPosition, ParentZ);
			set => localPosition = parentTransform == null ? value : Turn(value - parentTransform.position, -ParentZ);
		}

		/// <summary>World angles, kept in 0..360.</summary>
		public Vector3 eulerAngles
		{
			get => new Vector3(0, 0, ((WorldZ % 360) + 360) % 360);
			set => localZ = value.z - ParentZ;
		}

		/// <summary>
		/// Unity's Quaternion holds x, y, z and w; this one only carries the euler angles about z.
		/// </summary>
		public Quaternion rotation => new Quaternion(eulerAngles);

		static Vector3 Turn(Vector3 v, float degrees)
		{
			double r = degrees * Math.PI / 180;
			float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
			return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		internal Quaternion(Vector3 eulerAngles) { this.eulerAngles = eulerAngles; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static float Distance(Vector3 a, Vector3 b)
		{
			var d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
		public static Color black => new Color(0, 0, 0, 1);
		public static Color clear => new Color(0, 0, 0, 0);
		public static Color Lerp(Color x, Color y, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Color(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t);
		}
		public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
		public static float Cos(float f) => (float)Math.Cos(f);

		/// <summary>Smooth value noise in 0..1: lattice values blended with a smoothstep.</summary>
		public static float PerlinNoise(float x, float y)
		{
			// This is value noise, not Unity's gradient noise, so the same inputs give values that
			// differ from Unity's.
			int ix = (int)Math.Floor(x), iy = (int)Math.Floor(y);
			float fx = x - ix, fy = y - iy;
			fx = fx * fx * (3 - 2 * fx);
			fy = fy * fy * (3 - 2 * fy);
			float top = Lerp(Lattice(ix, iy), Lattice(ix + 1, iy), fx);
			float bottom = Lerp(Lattice(ix, iy + 1), Lattice(ix + 1, iy + 1), fx);
			return Lerp(top, bottom, fy);
		}

		static float Lattice(int x, int y)
		{
			uint h = (uint)(x * 374761393 + y * 668265263);
			h = (h ^ (h >> 13)) * 1274126177;
			return (h ^ (h >> 16)) / (float)uint.MaxValue;
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();
		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max) => generator.Next(min, max);
		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Unity reports the real screen size; this stub always gives 1080 by 1920.
		/// </summary>
		public static int width => 1080;
		public static int height => 1920;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.Error.WriteLine(message);
	}

	public class Renderer : Behaviour { }
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
	public class MeshRenderer : Renderer { }
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		/// <summary>
		/// No sound plays, and isPlaying stays true; in Unity it turns false once the clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
	}

	public class Light : Behaviour { public float intensity = 1; }
	public class Camera : Behaviour { }

	public class GUITexture : Behaviour
	{
		public Color color = Color.black;
		public Rect pixelInset;
	}

	/// <summary>A trigger sends OnTriggerEnter and OnTriggerExit, with the other collider, to both
	/// objects when their boxes start and stop overlapping.</summary>
	public class Collider : Behaviour
	{
		public bool isTrigger;
		internal virtual Vector3 extent => default;
	}
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
		internal override Vector3 extent => size;
	}
	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { }

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>The game's art is missing: a blank placeholder named after its path.</summary>
		public static T Load<T>(string path) where T : Object, new()
		{
			// Unity returns null for a path that has no asset; this stub always returns an asset,
			// so a misspelt path goes unnoticed.
			string key = typeof(T).Name + "/" + path;
			if (!loaded.TryGetValue(key, out var asset)) loaded[key] = asset = new T { name = path };
			return (T)asset;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel => Engine.scenes.TryGetValue(loadedLevelName, out int index) ? index : -1;
		/// <summary>Where saves go; a host may point it elsewhere.</summary>
		public static string persistentDataPath { get; set; } =
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "escape-game");

		/// <summary>Loads at the end of the frame; a name missing from the scene list loads nothing.</summary>
		public static void LoadLevel(string name)
		{
			if (Engine.scenes.ContainsKey(name)) Engine.levelToLoad = name;
			else Debug.LogError("Scene '" + name + "' is not in the scene list");
		}

		public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
	}

	public static class PlayerPrefs
	{
		static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
		public static bool HasKey(string key) => KeyFile.Read(File).ContainsKey(key);
		public static int GetInt(string key) => KeyFile.Read(File).TryGetValue(key, out var value) ? int.Parse(value[0]) : 0;
		public static void SetInt(string key, int value) => KeyFile.Set(File, key, new[] { value.ToString() });
		public static void DeleteKey(string key) => KeyFile.Set(File, key, null);
	}

	/// <summary>A file of keys, one line each: the key, then its values, tab-separated.</summary>
	internal static class KeyFile
	{
		internal static Dictionary<string, string[]> Read(string file) => !System.IO.File.Exists(file)
			? new Dictionary<string, string[]>()
			: System.IO.File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p.Skip(1).ToArray());

		/// <summary>Sets the key's values, or removes the key when values is null.</summary>
		internal static void Set(string file, string key, string[] values)
		{
			var all = Read(file);
			if (values == null) all.Remove(key);
			else all[key] = values;
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			System.IO.File.WriteAllLines(file, all.Select(p => string.Join("\t", new[] { p.Key }.Concat(p.Value))));
		}
	}

	public class WWW
	{
		/// <summary>Escapes for a URL; a space becomes '+'.</summary>
		public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
	}

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class SerializeField : Attribute { }
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour { }
}
