// Stand-in for the Unity engine's scripting API (namespace UnityEngine), not the engine itself: only the
// members that the game's scripts, the example host and the other stand-ins call, with Unity's meaning, over
// blank placeholder objects. Player.cs runs the frames; what the scripts change is logged on standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The world the stand-in keeps: the live objects, simulated time, coroutines and tweens.
	/// </summary>
	internal static class Engine
	{
		internal const double Step = 0.02;
		internal static int frame;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Motion> motions = new List<Motion>();
		internal static Action[] levels;
		internal static int pendingLevel = -1;
		internal static bool laying, quit;

		// What a placeholder that lacks an engine part gets when a script first asks for it.
		internal static readonly Dictionary<Type, Type> Parts = new Dictionary<Type, Type>
		{
			[typeof(Renderer)] = typeof(SpriteRenderer), [typeof(SpriteRenderer)] = typeof(SpriteRenderer),
			[typeof(MeshRenderer)] = typeof(MeshRenderer), [typeof(Collider)] = typeof(BoxCollider),
			[typeof(BoxCollider)] = typeof(BoxCollider), [typeof(ParticleSystem)] = typeof(ParticleSystem),
			[typeof(AudioSource)] = typeof(AudioSource), [typeof(AudioListener)] = typeof(AudioListener),
			[typeof(Animator)] = typeof(Animator),
		};

		internal static void Log(string text)
		{
			if (!laying) Console.WriteLine((frame * Step).ToString("0.00", CultureInfo.InvariantCulture) + " " + text);
		}

		internal static int Frames(float seconds)
		{
			return Math.Max(1, (int)Math.Ceiling(seconds / Step - 0.001));
		}

		/// <summary>
		/// Calls a method of any access on each MonoBehaviour of the object; one that returns IEnumerator
		/// starts as a coroutine.
		/// </summary>
		internal static void Send(GameObject go, string method, params object[] args)
		{
			foreach (var behaviour in go.components.OfType<MonoBehaviour>().ToArray()) Call(behaviour, method, args);
		}

		internal static void Call(MonoBehaviour behaviour, string method, params object[] args)
		{
			var found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (behaviour.dead || found == null || found.GetParameters().Length != args.Length) return;
			try
			{
				if (found.Invoke(behaviour, args) is IEnumerator steps) Resume(new Routine { owner = behaviour, steps = steps });
			}
			catch (TargetInvocationException e)
			{
				Fault(behaviour, e.InnerException);
			}
		}

		internal static IEnumerator Later(MonoBehaviour behaviour, string method, float seconds)
		{
			yield return new WaitForSeconds(seconds);
			Call(behaviour, method);
		}

		/// <summary>
		/// Runs a coroutine to its next yield and sets when it resumes.
		/// </summary>
		internal static void Resume(Routine routine)
		{
			routines.Remove(routine);
			try
			{
				if (!routine.steps.MoveNext()) return;
			}
			catch (Exception e)
			{
				Fault(routine.owner, e);
				return;
			}
			routine.due = frame + (routine.steps.Current is WaitForSeconds wait ? Frames(wait.seconds) : 1);
			routines.Add(routine);
		}

		static void Fault(MonoBehaviour behaviour, Exception e)
		{
			Log(behaviour.name + " " + behaviour.GetType().Name + ": " + e.GetType().Name + ": " + e.Message);
		}

		/// <summary>
		/// Moves a value of the object over simulated time; a new motion of the same kind replaces the
		/// running one.
		/// </summary>
		internal static void Tween(GameObject owner, string kind, float seconds, Action<float> step)
		{
			motions.RemoveAll(m => m.owner == owner && m.kind == kind);
			motions.Add(new Motion { owner = owner, kind = kind, start = frame, frames = Frames(seconds), step = step });
		}

		internal static IEnumerable<GameObject> Family(GameObject root)
		{
			return objects.Where(o => Line(o).Contains(root));
		}

		internal static IEnumerable<GameObject> Line(GameObject go)
		{
			for (var t = go.transform; t != null; t = t.parent) yield return t.gameObject;
		}
	}

	internal class Routine
	{
		internal MonoBehaviour owner;
		internal IEnumerator steps;
		internal int due;
	}

	internal class Motion
	{
		internal GameObject owner;
		internal string kind;
		internal int start, frames;
		internal Action<float> step;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// A component, or a game object with its children, leaves at the end of the frame; no message
		/// reaches it after the call.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				foreach (var o in Engine.Family(go)) o.destroyed = true;
			}
			else if (obj is Component component)
			{
				component.destroyed = true;
				Engine.Log(component.name + " loses " + component.GetType().Name);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			if (target == null)
				return;
			var go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
			Engine.Log(go.name + " kept");
		}

		/// <summary>
		/// A copy of a game object with its engine parts, placed at the position (identity rotation only).
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var from = original as GameObject;
			var copy = new GameObject(from.name + "(Clone)");
			copy.components.Clear();
			copy.components.AddRange(from.components.Where(c => !(c is MonoBehaviour)).Select(c => c.CopyTo(copy)));
			copy.transform.position = position;
			copy.transform.eulerAngles = new Vector3();
			Engine.Log(copy.name + " made at " + position);
			return copy as T;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed, kept;
		bool active = true;

		/// <summary>
		/// A new object joins the level being built.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			Add(typeof(Transform), false);
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];

		public bool activeSelf => active;

		public void SetActive(bool value)
		{
			if (active != value) Engine.Log(name + (value ? " active" : " inactive"));
			active = value;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.active && !o.destroyed);
		}

		/// <summary>
		/// The first component assignable to T; a placeholder that lacks an engine part gets a blank one,
		/// enabled, standing for the scene's own. MonoBehaviours are never made up.
		/// </summary>
		public T GetComponent<T>() where T : Component
		{
			var found = components.OfType<T>().FirstOrDefault();
			if (found != null || !Engine.Parts.ContainsKey(typeof(T))) return found;
			return (T)Add(Engine.Parts[typeof(T)], false);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)Add(typeof(T), true);
		}

		public void SendMessage(string methodName)
		{
			Engine.Send(this, methodName);
		}

		Component Add(Type type, bool log)
		{
			foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(require.type.IsInstanceOfType)) Add(require.type, log);
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (log) Engine.Log(name + " gets " + type.Name);
			if (component is MonoBehaviour behaviour && !Engine.laying) Engine.Call(behaviour, "Awake");
			return component;
		}
	}

	public class Component : Object
	{
		internal bool destroyed;

		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal Component CopyTo(GameObject go)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = go;
			return copy;
		}
	}

	/// <summary>
	/// Placeholders lie flat: the local position is the position.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 eulerAngles { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
		public Transform parent { get; set; }

		public Vector3 localPosition
		{
			get => position;
			set => position = value;
		}
	}

	/// <summary>
	/// Every enabled set is logged as "NAME TYPE on|off".
	/// </summary>
	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get => on;
			set
			{
				on = value;
				Engine.Log(name + " " + GetType().Name + (value ? " on" : " off"));
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal bool dead => destroyed || gameObject.destroyed;

		public void Invoke(string methodName, float time)
		{
			Engine.Resume(new Routine { owner = this, steps = Engine.Later(this, methodName, time) });
		}
	}

	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
		internal Vector3? last;

		public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);
	}

	public class Renderer : Behaviour
	{
		public int sortingOrder { get; set; }
	}

	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
	}

	public class MeshRenderer : Renderer
	{
	}

	public class AudioListener : Behaviour
	{
	}

	public class Animator : Behaviour
	{
	}

	public class ParticleSystem : Component
	{
		public void Play() => Engine.Log(name + " particles play");
		public void Stop() => Engine.Log(name + " particles stop");
	}

	public class AudioSource : Component
	{
		public void Play() => Engine.Log(name + " sound plays");
		public void Stop() => Engine.Log(name + " sound stops");
	}

	/// <summary>
	/// A screen point is the world point here.
	/// </summary>
	public class Camera
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public static class Input
	{
		internal static bool down;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) => button == 0 && down;
	}

	public static class Cursor
	{
		public static bool visible { get; set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The level loads at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index) => Engine.pendingLevel = index;

		public static void OpenURL(string url) => Engine.Log("open " + url);

		public static void Quit()
		{
			Engine.quit = true;
			Engine.Log("quit");
		}
	}

	/// <summary>
	/// What a device holds: it outlives every play.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log(Convert.ToString(message, CultureInfo.InvariantCulture));
	}

	public static class Handheld
	{
		public static void Vibrate() => Engine.Log("vibrate");
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type requiredComponent)
		{
			type = requiredComponent;
		}
	}
}
