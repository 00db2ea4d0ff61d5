// Stand-in for the Unity engine: only the members that the scripts call, plus the few that the
// engine's part (the example and the tests) needs to build a scene and send its messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string name;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		/// <summary>An active object of the current scene by that name, else null.</summary>
		public static GameObject Find(string name) {
			return scene.Find(go => go.activeSelf && go.name == name);
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls the method, public or private, on each script of the object; one that returns
		/// IEnumerator runs through to its end, as the engine runs a coroutine.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (Component component in components.ToList()) {
				MethodInfo method = component.GetType().GetMethod(methodName,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null) continue;
				IEnumerator routine = method.Invoke(component, null) as IEnumerator;
				while (routine != null && routine.MoveNext()) {
					WaitForSeconds wait = routine.Current as WaitForSeconds;
					if (wait != null) Debug.Log("Engine: waits " + wait.seconds + " s");
				}
			}
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class MonoBehaviour : Component {
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute {
		public RequireComponent(Type type) {
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class AudioClip {
		public string name;
		public float length;
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play() {
			Debug.Log("AudioSource: plays " + clip.name);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }
		public static int loadedLevel { get; private set; }

		/// <summary>The scene switch: the current scene's objects are gone.</summary>
		public static void LoadLevel(string name) {
			Debug.Log("Application: loads scene " + name);
			loadedLevelName = name;
			GameObject.scene.Clear();
		}

		public static void LoadLevel(int index) {
			Debug.Log("Application: loads scene #" + index);
			loadedLevel = index;
			GameObject.scene.Clear();
		}

		public static void OpenURL(string url) {
			Debug.Log("Application: opens " + url);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Time {
		/// <summary>Set by the engine's part for each frame.</summary>
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		/// <summary>Stand-in: the key that the engine's part marks as down in this frame.</summary>
		public static KeyCode keyDown;

		public static bool GetKeyDown(KeyCode key) {
			return key == keyDown;
		}
	}

	/// <summary>The game's save, kept for this run.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) {
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll() {
			ints.Clear();
		}
	}
}
