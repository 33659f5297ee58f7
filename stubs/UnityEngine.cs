// Stand-in for the Unity engine (namespace UnityEngine): only the members that src/, the other
// stand-ins and the example call. No physics and no rendering; the host (example/) runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> waiting = new List<(MonoBehaviour, IEnumerator, float)>();

		/// <summary>
		/// Runs the routine to its first WaitForSeconds; Time.Advance resumes it once that much
		/// scaled time has passed.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				waiting.Add((this, routine, Time.timeSinceLevelLoad + ((WaitForSeconds)routine.Current).seconds));
		}

		internal static void Resume()
		{
			foreach (var wait in waiting.ToArray()) {
				if (!GameObject.scene.Contains(wait.owner.gameObject))
					waiting.Remove(wait);
				else if (wait.due <= Time.timeSinceLevelLoad) {
					waiting.Remove(wait);
					wait.owner.StartCoroutine(wait.routine);
				}
			}
		}

		public static void Destroy(GameObject obj)
		{
			GameObject.scene.Remove(obj);
		}
	}

	public class GameObject
	{
		/// <summary>
		/// The loaded scene's objects: new ones join it, Application.LoadLevel empties it.
		/// </summary>
		public static readonly List<GameObject> scene = new List<GameObject>();

		readonly List<Component> components = new List<Component>();
		public string name;
		public string tag;
		public readonly Transform transform = new Transform();
		public bool activeSelf { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			activeSelf = true;
			scene.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.Find(c => c is T) as T;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Only active objects of the loaded scene are found.
		/// </summary>
		public static GameObject Find(string name)
		{
			return scene.Find(o => o.activeSelf && o.name == name);
		}

		/// <summary>
		/// Calls the named method, private or public, on each script of this object.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component script in components.ToArray()) {
				MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (script is MonoBehaviour && method != null)
					method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		// Nothing here has a parent, so local and world positions are the same.
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Quaternion rotation { get { return new Quaternion(eulerAngles); } set { eulerAngles = value.euler; } }

		public void LookAt(Transform target)
		{
			float x = target.position.x - position.x, y = target.position.y - position.y, z = target.position.z - position.z;
			eulerAngles = new Vector3(-Degrees(Math.Atan2(y, Math.Sqrt(x * x + z * z))), Degrees(Math.Atan2(x, z)), 0);
		}

		public void Rotate(Vector3 eulers)
		{
			eulerAngles = new Vector3(eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
		}

		static float Degrees(double radians)
		{
			return (float)(radians * 180 / Math.PI);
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

		public static Vector3 right { get { return new Vector3(1, 0, 0); } }

		public static Vector3 operator *(Vector3 v, float f)
		{
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	/// <summary>
	/// Only carries a rotation, as its Euler angles.
	/// </summary>
	public struct Quaternion
	{
		internal readonly Vector3 euler;

		internal Quaternion(Vector3 euler)
		{
			this.euler = euler;
		}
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

	public class Collider : Component {}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class MeshRenderer : Component
	{
		public bool enabled = true;
	}

	public class ParticleSystem : Component {}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float timeSinceLevelLoad { get; internal set; }

		/// <summary>
		/// The host's: moves the clock by dt seconds of scaled time and resumes what waited for it.
		/// </summary>
		public static void Advance(float dt)
		{
			timeSinceLevelLoad += dt * timeScale;
			MonoBehaviour.Resume();
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		/// <summary>
		/// The host's: the key held during the current frame.
		/// </summary>
		public static KeyCode held;

		public static bool GetKey(KeyCode key)
		{
			return key == held;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; private set; }
		public static bool hasQuit { get; private set; }

		/// <summary>
		/// The host's: builds the scene that LoadLevel asks for, the loaded one again included.
		/// </summary>
		public static Action<int> sceneLoader;

		public static void LoadLevel(int index)
		{
			GameObject.scene.Clear();
			loadedLevel = index;
			Time.timeSinceLevelLoad = 0;
			sceneLoader(index);
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			hasQuit = true;
		}
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen
	{
		public static ScreenOrientation orientation;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Mathf
	{
		public static int CeilToInt(float f)
		{
			return (int)Math.Ceiling(f);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}
}
