// Stand-in for the Unity engine, which can't be had here: its components, values, input, physics, saved preferences and
// platform, with the members that the game's scripts call. Nothing is drawn or heard; rotations are kept as Euler angles.
// Members marked "stand-in only" are not Unity's: the host sets or reads them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public record struct Vector2(float x, float y);

	public record struct Vector3(float x, float y, float z)
	{
		public Vector3(float x, float y) : this(x, y, 0) { }

		/// <summary>
		/// Any index other than 0 or 1 gives z in this stub, unlike Unity, which throws for indexes
		/// outside 0 to 2.
		/// </summary>
		public float this[int index] => index == 0 ? x : index == 1 ? y : z;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public record struct Quaternion(Vector3 eulerAngles)
	{
		public static Quaternion Euler(float x, float y, float z) => new Quaternion(new Vector3(Wrap(x), Wrap(y), Wrap(z)));

		/// <summary>
		/// Blends each Euler angle on its own, so 350 to 10 goes the long way through 180, unlike
		/// Unity, which takes the shortest rotation.
		/// </summary>
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			Vector3 from = a.eulerAngles, to = b.eulerAngles;
			return Euler(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
		}

		static float Wrap(float angle) => (angle % 360 + 360) % 360;
	}

	public record struct Color(float r, float g, float b, float a)
	{
		public static Color white => new Color(1, 1, 1, 1);

		public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);
	}

	public static class Mathf
	{
		public static float Cos(float f) => (float)Math.Cos(f);

		public static float Sin(float f) => (float)Math.Sin(f);

		public static float MoveTowards(float current, float target, float maxDelta) =>
			Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }

		public Quaternion rotation { get; set; }

		public void Rotate(Vector3 eulers)
		{
			// Adds Euler angles, unlike Unity, which composes rotations in local space. The two
			// agree only when one axis turns.
			Vector3 angles = rotation.eulerAngles;
			rotation = Quaternion.Euler(angles.x + eulers.x, angles.y + eulers.y, angles.z + eulers.z);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public class Camera : Behaviour
	{
		/// <summary>A ray along +z from the camera moved by the point's x and y: one screen unit is one world unit.</summary>
		public Ray ScreenPointToRay(Vector3 position) =>
			new Ray { origin = transform.position + new Vector3(position.x, position.y), direction = new Vector3(0, 0, 1) };
	}

	/// <summary>Its box is the object's position plus or minus size / 2.</summary>
	public class BoxCollider : Component
	{
		public Vector3 size { get; set; }
	}

	public static class Physics
	{
		/// <summary>The nearest active object whose BoxCollider the ray meets within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach (GameObject o in Host.objects)
			{
				BoxCollider box = o.GetComponent<BoxCollider>();
				float distance = box != null && o.active ? Enter(ray, o.transform.position, box.size) : float.PositiveInfinity;
				if (distance <= maxDistance && distance < nearest)
				{
					nearest = distance;
					hitInfo.transform = o.transform;
				}
			}
			return hitInfo.transform != null;
		}

		static float Enter(Ray ray, Vector3 center, Vector3 size)
		{
			// Starting near at 0 lets a ray that begins inside a box hit it at distance 0, unlike
			// Unity, which skips colliders around the ray's origin.
			float near = 0, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float low = center[i] - size[i] / 2, high = center[i] + size[i] / 2, from = ray.origin[i], step = ray.direction[i];
				if (step == 0)
				{
					if (from < low || from > high)
						return float.PositiveInfinity;
					continue;
				}
				near = Math.Max(near, Math.Min((low - from) / step, (high - from) / step));
				far = Math.Min(far, Math.Max((low - from) / step, (high - from) / step));
			}
			return near <= far ? near : float.PositiveInfinity;
		}
	}

	public enum TouchPhase { Began, Ended, Canceled }

	public enum KeyCode { Escape, LeftShift, RightShift }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>The host sets a frame's mouse press, touches and keys; they hold for that frame.</summary>
	public static class Input
	{
		public static bool mouseDown; // stand-in only
		public static Vector3 mousePosition;
		public static readonly List<Touch> touches = new List<Touch>(); // stand-in only
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(); // stand-in only

		/// <summary>
		/// Only button 0 can be down in this stub; Unity also reports the other mouse buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

		public static int touchCount => touches.Count;

		public static Touch GetTouch(int index) => touches[index];

		public static bool GetKey(KeyCode key) => keys.Contains(key);

		internal static void Clear()
		{
			mouseDown = false;
			touches.Clear();
			keys.Clear();
		}
	}

	public class Sprite : Object { }

	public class Texture : Object { }

	public class Shader : Object { }

	public class AudioClip : Object { }

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
	}

	/// <summary>Answers a copy of its UVs, as Unity does, so a change shows only once assigned back.</summary>
	public class Mesh : Object
	{
		Vector2[] uvs = new Vector2[0];

		public Vector2[] uv
		{
			get => (Vector2[])uvs.Clone();
			set => uvs = (Vector2[])value.Clone();
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh { get; set; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public int GetInteger(string name) => integers.GetValueOrDefault(name);

		public void SetInteger(string name, int value) => integers[name] = value;
	}

	/// <summary>A device: nothing sounds.</summary>
	public class AudioSource : Behaviour
	{
		bool played;

		/// <summary>Stand-in only: the clips played with PlayOneShot.</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public float volume { get; set; } = 1;

		public AudioClip clip { get; set; }

		/// <summary>
		/// Stays true after Play until the source is disabled, unlike Unity, where it turns false
		/// when the clip ends.
		/// </summary>
		public bool isPlaying => played && enabled;

		public void Play() => played = true;

		public void PlayOneShot(AudioClip clip) => oneShots.Add(clip);
	}

	/// <summary>Kept in memory: one process is one install.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Values last only for this process, unlike Unity, which saves them across runs.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key) => values.ContainsKey(key);

		public static void DeleteAll() => values.Clear();

		public static void SetString(string key, string value) => values[key] = value;

		public static void SetInt(string key, int value) => values[key] = value;

		public static void SetFloat(string key, float value) => values[key] = value;

		public static string GetString(string key) => Get(key, "");

		public static int GetInt(string key) => Get(key, 0);

		public static float GetFloat(string key) => Get(key, 0f);

		static T Get<T>(string key, T none) => values.TryGetValue(key, out object value) && value is T found ? found : none;
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>Stand-in only: the game asked to quit.</summary>
		public static bool quitRequested;

		public static void Quit() => quitRequested = true;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class SystemInfo
	{
		/// <summary>
		/// A new id is made in each process, unlike Unity, where it stays the same on a device.
		/// </summary>
		public static readonly string deviceUniqueIdentifier = Guid.NewGuid().ToString("N");
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text { get; set; }
	}
}
