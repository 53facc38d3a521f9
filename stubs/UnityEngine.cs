// Stand-in for the Unity engine, which can't be had here: its objects, components and frame loop, with the members that the
// game's scripts call. Members marked "stand-in only" are not Unity's: they let the host (example/, the tests) play Unity's
// part: build scenes, run frames and read what the scripts did.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static implicit operator bool(Object o) => o is not null;

		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b);

		public static bool operator !=(Object a, Object b) => !ReferenceEquals(a, b);

		public override bool Equals(object other) => ReferenceEquals(this, other);

		public override int GetHashCode() => base.GetHashCode();
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform { get; }

		public bool active { get; set; } = true;

		public void SetActive(bool value) => active = value;

		/// <summary>Runs the component's Awake at once.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		/// <summary>Calls the method on each MonoBehaviour that has one, passing value where it takes a parameter.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public Component GetComponent(string type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		readonly List<(double due, string method)> invokes = new List<(double, string)>();
		readonly List<Routine> routines = new List<Routine>();

		/// <summary>Calls the named method after that much frame time; a class without it gets an error logged, as in Unity.</summary>
		public void Invoke(string methodName, float time)
		{
			if (Method(methodName) == null)
				Debug.Log("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
			else
				invokes.Add((Time.clock + time, methodName));
		}

		/// <summary>Runs the routine to its first yield at once; the frame loop resumes it.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Routine started = new Routine { steps = routine };
			if (started.Step())
				routines.Add(started);
		}

		public static void print(object message) => Debug.Log(message);

		internal MethodInfo Method(string name) =>
			GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

		/// <summary>Calls the named method where this class has one, passing value where it takes a parameter.</summary>
		internal void Call(string name, object value = null)
		{
			MethodInfo method = Method(name);
			method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
		}

		/// <summary>Runs the Invokes that are due and resumes the routines whose wait has passed.</summary>
		internal void Tick()
		{
			foreach ((double due, string method) invoke in invokes.Where(i => i.due <= Time.clock).ToList())
			{
				invokes.Remove(invoke);
				Call(invoke.method);
			}
			foreach (Routine routine in routines.ToList())
				if (routine.frame < Time.frameCount && routine.resumeAt <= Time.clock && !routine.Step())
					routines.Remove(routine);
		}

		sealed class Routine
		{
			public IEnumerator steps;
			public int frame;
			public double resumeAt;

			public bool Step()
			{
				frame = Time.frameCount;
				if (!steps.MoveNext())
					return false;
				resumeAt = Time.clock + (steps.Current is WaitForSeconds wait ? wait.seconds : 0);
				return true;
			}
		}
	}

	/// <summary>Stand-in only: the host's side of the engine: scene builders, the loaded scene and the frame loop.</summary>
	public static class Host
	{
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static string pending;

		/// <summary>The loaded scene's objects.</summary>
		public static List<GameObject> objects = new List<GameObject>();

		public static string sceneName { get; private set; }

		public static void Register(string scene, Action build) => builders[scene] = build;

		/// <summary>Drops the current scene's objects and builds the named one with its registered builder (none: empty).</summary>
		public static void Load(string scene)
		{
			pending = null;
			objects = new List<GameObject>();
			sceneName = scene;
			if (builders.TryGetValue(scene, out Action build))
				build();
		}

		/// <summary>One frame: Start where due, Update, due Invokes and coroutines, OnGUI, then a scene asked for loads.</summary>
		public static void RunFrame(float seconds)
		{
			Time.frameCount++;
			Time.deltaTime = seconds;
			Time.clock += seconds;
			Each(b =>
			{
				if (!b.started)
				{
					b.started = true;
					b.Call("Start");
				}
			});
			Each(b => b.Call("Update"));
			Each(b => b.Tick());
			Each(b => b.Call("OnGUI"));
			Input.Clear();
			if (pending != null)
				Load(pending);
		}

		static void Each(Action<MonoBehaviour> act)
		{
			foreach (MonoBehaviour behaviour in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
				if (behaviour.gameObject.active && behaviour.enabled)
					act(behaviour);
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		internal static double clock;
		internal static int frameCount;

		public static float deltaTime { get; internal set; }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The scene replaces the current one at the end of the frame.</summary>
		public static void LoadScene(string sceneName) => Host.pending = sceneName;
	}
}
