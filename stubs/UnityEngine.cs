// Stand-in for the game engine (namespace UnityEngine); it is not the engine. There is no
// renderer, physics or sound: it keeps the scene's objects, steps them frame by frame on game
// time, and writes sounds, vibration, scene loads and Debug.Log as log lines. It holds only the
// members that the game code, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the stand-in: the scene's objects, the log, and the timers behind Invoke
	/// and coroutines. The example and the tests drive it.
	/// </summary>
	public static class Engine
	{
		/// <summary>Length of one frame in real seconds.</summary>
		public const float Frame = 0.02f;
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly List<string> Log = new List<string>();
		class Timer { public double at; public MonoBehaviour owner; public string name; public Action run; }
		static readonly List<Timer> timers = new List<Timer>();
		static double now;

		public static void Write(string line)
		{
			Log.Add(line);
		}

		/// <summary>Drops the scene's objects and pending timers, as a scene load does.</summary>
		public static void Clear()
		{
			Objects.Clear();
			timers.Clear();
		}

		/// <summary>Calls Awake on every behaviour in the scene, then Start.</summary>
		public static void Begin()
		{
			List<MonoBehaviour> all = Behaviours();
			foreach (MonoBehaviour b in all)
				Call(b, "Awake", false);
			foreach (MonoBehaviour b in all)
				Call(b, "Start", false);
		}

		public static void Wait(float seconds)
		{
			for (int f = (int)Math.Round(seconds / Frame); f > 0; f--)
				Step();
		}

		/// <summary>
		/// One frame: game time moves by the frame times Time.timeScale, Update runs on the active
		/// behaviours, then the Invoke calls and coroutine waits that are due.
		/// </summary>
		public static void Step()
		{
			Time.deltaTime = Frame * Time.timeScale;
			now += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours())
				if (b.enabled && b.gameObject.activeSelf)
					Call(b, "Update", false);
			List<Timer> due = timers.FindAll(t => t.at <= now);
			due.Sort((a, b) => a.at.CompareTo(b.at));
			foreach (Timer t in due)
				if (timers.Remove(t))
					Safe(t.run);
		}

		/// <summary>A tap on the object under the pointer (null: empty ground) for one frame.</summary>
		public static void Tap(GameObject under)
		{
			Input.under = under;
			Input.down = true;
			Step();
			Input.under = null;
			Input.down = false;
		}

		/// <summary>Calls a method without parameters by name; a missing one is an error line if required.</summary>
		public static void Call(MonoBehaviour owner, string name, bool required = true)
		{
			MethodInfo m = owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null)
				Safe(() => m.Invoke(owner, null));
			else if (required)
				Write("error: " + owner.GetType().Name + " has no method " + name);
		}

		internal static void Schedule(MonoBehaviour owner, string name, float delay, Action run)
		{
			timers.Add(new Timer { at = now + delay, owner = owner, name = name, run = run });
		}

		internal static void Cancel(MonoBehaviour owner, string name)
		{
			timers.RemoveAll(t => t.owner == owner && t.name == name);
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				Schedule(owner, null, wait != null ? wait.seconds : 0f, () => Resume(owner, routine));
			}
		}

		/// <summary>As the engine does, an exception in a script is an error line and the run goes on.</summary>
		static void Safe(Action run)
		{
			try
			{
				run();
			}
			catch (Exception e)
			{
				if (e is TargetInvocationException && e.InnerException != null)
					e = e.InnerException;
				Write("error: " + e.GetType().Name + ": " + e.Message);
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in Objects)
				all.AddRange(o.GetComponents<MonoBehaviour>());
			return all;
		}
	}

	public class Object
	{
		public string name;

		/// <summary>Takes a GameObject out of the scene at once.</summary>
		public static void Destroy(Object obj)
		{
			GameObject o = obj as GameObject;
			if (o != null)
			{
				o.SetActive(false);
				Engine.Objects.Remove(o);
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() where T : class
		{
			List<T> all = GetComponents<T>();
			return all.Count > 0 ? all[0] : null;
		}

		internal List<T> GetComponents<T>() where T : class
		{
			List<T> all = new List<T>();
			foreach (Component c in components)
				if (c is T)
					all.Add(c as T);
			return all;
		}

		/// <summary>Like the engine, finds active objects only.</summary>
		public static GameObject Find(string name)
		{
			return Engine.Objects.Find(o => o.active && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.Objects.Find(o => o.active && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, methodName, time, () => Engine.Call(this, methodName));
		}

		public void CancelInvoke(string methodName)
		{
			Engine.Cancel(this, methodName);
		}

		/// <summary>Runs the named IEnumerator method of this behaviour as a coroutine.</summary>
		public void StartCoroutine(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Engine.Resume(this, (IEnumerator)m.Invoke(this, null));
		}
	}

	/// <summary>There are no parents here, so position and localPosition are one.</summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation;
		public Vector3 position { get { return localPosition; } set { localPosition = value; } }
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

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
		}
	}

	/// <summary>Kept as the Euler angles it was made from.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}

		public override string ToString()
		{
			return "Euler" + eulerAngles;
		}
	}

	public class Camera : Behaviour
	{
		public float depth;
		public float farClipPlane = 1000f;

		/// <summary>The camera of the active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				GameObject o = GameObject.FindGameObjectWithTag("MainCamera");
				return o != null ? o.GetComponent<Camera>() : null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray();
		}
	}

	/// <summary>No geometry: a ray goes to whatever the host says is under the pointer.</summary>
	public struct Ray
	{
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>Hits the object under the pointer while it is active and has a Collider.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			GameObject o = Input.under;
			hit = new RaycastHit { collider = o != null && o.activeSelf ? o.GetComponent<Collider>() : null };
			return hit.collider != null;
		}
	}

	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Canvas : Behaviour
	{
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Engine.Write("sound: " + clip.name);
		}

		/// <summary>Plays the source's own sound, logged under its object's name.</summary>
		public void Play()
		{
			Engine.Write("sound: " + gameObject.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Material : Object
	{
	}

	public class Texture : Object
	{
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static GameObject under;
		internal static bool down;

		public static bool GetMouseButtonDown(int button)
		{
			return down && button == 0;
		}
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Engine.Write("vibrate");
		}
	}

	/// <summary>In memory; it lives as long as the process.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Write("log: " + message);
		}
	}

	public static class Application
	{
		public static void LoadLevel(int index)
		{
			Engine.Write("load scene " + index);
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}

namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		public float value;
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}
