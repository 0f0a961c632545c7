// A plain stand-in for the Unity engine, the host that does not run here: the members that the game
// calls, and Engine, the host's part that Unity hides (running frames, dropping the scene).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public class Component
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(routine);
		}
	}

	public class GameObject
	{
		public string name;
		public Vector3 position;
		private bool active = true;
		private List<Component> components = new List<Component>();
		public GameObject(string name)
		{
			this.name = name;
		}
		public bool activeInHierarchy
		{
			get
			{
				return this.active;
			}
		}
		/// <summary>
		/// Activating an inactive object awakes its components the first time and enables them.
		/// </summary>
		public void SetActive(bool value)
		{
			bool enabling = value && !this.active;
			this.active = value;
			if (enabling)
			{
				foreach (Component component in this.components.ToArray())
				{
					Engine.Enable(component);
				}
			}
		}
		public T AddComponent<T>() where T : Component
		{
			return (T)this.AddComponent(typeof(T));
		}
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			this.components.Add(component);
			if (component is MonoBehaviour)
			{
				Engine.behaviours.Add((MonoBehaviour)component);
			}
			if (this.active)
			{
				Engine.Enable(component);
			}
			return component;
		}
		/// <summary>
		/// Calls the method of that name, public or private, on each component that has one.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in this.components.ToArray())
			{
				Engine.Call(component, methodName);
			}
		}
	}

	/// <summary>
	/// Saved values, kept in memory for the run; a missing key, or one of the other type, reads 0 or "".
	/// </summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key)
		{
			object value;
			return PlayerPrefs.values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}
		public static void SetInt(string key, int value)
		{
			PlayerPrefs.values[key] = value;
		}
		public static string GetString(string key)
		{
			object value;
			return PlayerPrefs.values.TryGetValue(key, out value) && value is string ? (string)value : "";
		}
		public static void SetString(string key, string value)
		{
			PlayerPrefs.values[key] = value;
		}
		public static bool HasKey(string key)
		{
			return PlayerPrefs.values.ContainsKey(key);
		}
		/// <summary>
		/// Nothing to write: the values live in memory.
		/// </summary>
		public static void Save()
		{
		}
		public static void DeleteAll()
		{
			PlayerPrefs.values.Clear();
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.down.Contains(key);
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "GamePlay";
		/// <summary>
		/// The scene last asked for; nothing is loaded here.
		/// </summary>
		public static string levelAsked;
		public static void LoadLevel(int index)
		{
			Application.LoadLevel(index == Application.loadedLevel ? Application.loadedLevelName : index.ToString());
		}
		public static void LoadLevel(string name)
		{
			Application.levelAsked = name;
			Console.WriteLine("load scene " + name);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AudioClip
	{
		public string name;
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Component
	{
		public bool mute;
		public void PlayOneShot(AudioClip clip)
		{
			if (!this.mute)
			{
				Console.WriteLine("sound " + clip.name);
			}
		}
	}

	/// <summary>
	/// The host's part: runs frames and drops the scene. Waits count game time, which moves by
	/// FRAME times Time.timeScale each frame, so at timeScale 0 they never finish.
	/// </summary>
	public static class Engine
	{
		public const float FRAME = 0.02f;
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<KeyCode> down = new List<KeyCode>();
		private static List<KeyCode> pressed = new List<KeyCode>();
		private static List<Routine> routines = new List<Routine>();
		private static double now;
		private static int frames;
		private class Routine
		{
			public IEnumerator steps;
			public double wake;
			public int frame;
		}
		/// <summary>
		/// The key is down during the next frame.
		/// </summary>
		public static void Press(KeyCode key)
		{
			Engine.pressed.Add(key);
		}
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Engine.FRAME); i > 0; i--)
			{
				Engine.Frame();
			}
		}
		/// <summary>
		/// Start once for each behaviour not yet started, Update on each active one, then the
		/// coroutines that are due.
		/// </summary>
		public static void Frame()
		{
			Engine.frames++;
			Engine.down.AddRange(Engine.pressed);
			Engine.pressed.Clear();
			Time.deltaTime = Engine.FRAME * Time.timeScale;
			Engine.now += Time.deltaTime;
			foreach (MonoBehaviour behaviour in Engine.behaviours.ToArray())
			{
				if (behaviour.gameObject.activeInHierarchy && !behaviour.started)
				{
					behaviour.started = true;
					Engine.Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in Engine.behaviours.ToArray())
			{
				if (behaviour.gameObject.activeInHierarchy)
				{
					Engine.Call(behaviour, "Update");
				}
			}
			foreach (Routine routine in Engine.routines.ToArray())
			{
				if (routine.wake <= Engine.now && routine.frame < Engine.frames)
				{
					Engine.Step(routine);
				}
			}
			Engine.down.Clear();
		}
		/// <summary>
		/// Runs the routine up to its first yield; null resumes it next frame, WaitForSeconds after
		/// that much game time.
		/// </summary>
		public static void StartCoroutine(IEnumerator steps)
		{
			Routine routine = new Routine();
			routine.steps = steps;
			Engine.Step(routine);
		}
		private static void Step(Routine routine)
		{
			Engine.routines.Remove(routine);
			if (routine.steps.MoveNext())
			{
				WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
				routine.wake = Engine.now + (wait == null ? 0f : wait.seconds);
				routine.frame = Engine.frames;
				Engine.routines.Add(routine);
			}
		}
		/// <summary>
		/// Drops every behaviour, coroutine, timer and key press, for a fresh scene.
		/// </summary>
		public static void Clear()
		{
			Engine.behaviours.Clear();
			Engine.routines.Clear();
			Engine.pressed.Clear();
			Time.timeScale = 1f;
			Application.levelAsked = null;
		}
		internal static void Enable(Component component)
		{
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
			{
				if (!behaviour.awoken)
				{
					behaviour.awoken = true;
					Engine.Call(behaviour, "Awake");
				}
				Engine.Call(behaviour, "OnEnable");
			}
		}
		internal static void Call(object target, string methodName)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
			{
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}
}
