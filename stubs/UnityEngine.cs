// Stand-in for the Unity engine, which cannot run here: only the members that the scripts, the
// example and the tests call, with a frame loop (Engine.Frame), coroutines and SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object FindObjectOfType(Type type) {
			return GameObject.Active().SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
		}
		/// <summary>
		/// Removes the object from the scene at once and ignores a component passed here, unlike
		/// Unity, which also destroys components and waits until the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) {
			GameObject.scene.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new();
		internal List<Component> components = new();
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}
		internal static List<GameObject> Active() {
			return scene.FindAll(o => o.activeSelf);
		}
		public static GameObject Find(string name) {
			return Active().Find(o => o.name == name);
		}
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}
		public void SetActive(bool value) {
			activeSelf = value;
		}
		/// <summary>
		/// A method that no script on the object has is skipped silently, while Unity's SendMessage
		/// logs an error by default.
		/// </summary>
		public void SendMessage(string method, object value) {
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(b, method, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }

		// own component first, then the children's, depth first in hierarchy order
		public T[] GetComponentsInChildren<T>() where T : Component {
			// Only the object's first matching component is taken, and inactive children are
			// included, whereas Unity returns all of them and skips inactive children by default.
			return gameObject.components.OfType<T>().Take(1).Concat(GameObject.scene
				.Where(o => o.transform.parent == transform)
				.SelectMany(o => o.transform.GetComponentsInChildren<T>())).ToArray();
		}
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles;
		public Transform parent;
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine(IEnumerator routine) {
			Engine.Resume(this, routine);
		}
	}

	public class TextMesh : Component { public string text; }
	public class Renderer : Component { public bool enabled = true; public Material material = new Material(); }
	public class Material { public Texture mainTexture; }
	public class Texture : Object { }
	public class Rigidbody : Component { public float drag; }
	public class Collider : Component { }
	public class Collision { public GameObject gameObject; public Vector3 relativeVelocity; }

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return (float) Math.Sqrt(sqrMagnitude); } }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
		public override string ToString() { return $"({x:F2}, {y:F2}, {z:F2})"; }
	}

	public static class Mathf {
		public static int FloorToInt(float f) { return (int) Math.Floor(f); }
	}

	public static class Time {
		public static float time, deltaTime;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new();

		static T Get<T>(string key, T none) { return prefs.TryGetValue(key, out object v) ? (T) v : none; }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetString(string key, string value) { prefs[key] = value; }
	}

	public static class Engine {
		static HashSet<MonoBehaviour> started = new();
		static List<(MonoBehaviour owner, IEnumerator steps, float at)> routines = new();

		public static void Reset() {
			GameObject.scene.Clear();
			started.Clear();
			routines.Clear();
			Time.time = 0;
		}
		// one frame: Start once before the first Update, Update on active objects, then the coroutines due
		public static void Frame(float seconds) {
			Time.deltaTime = seconds;
			Time.time += seconds;
			List<MonoBehaviour> scripts = GameObject.Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in scripts.Where(started.Add).ToList())
				Call(b, "Start", null);
			foreach (MonoBehaviour b in scripts)
				Call(b, "Update", null);
			foreach (var r in routines.Where(r => r.at <= Time.time).ToList()) {
				routines.Remove(r);
				// Only a destroyed owner stops a coroutine here; Unity also stops it when the
				// object is deactivated.
				if (GameObject.scene.Contains(r.owner.gameObject))
					Resume(r.owner, r.steps);
			}
		}
		internal static void Resume(MonoBehaviour owner, IEnumerator steps) {
			if (steps.MoveNext())
				routines.Add((owner, steps, Time.time + ((steps.Current as WaitForSeconds)?.seconds ?? 0)));
		}
		internal static void Call(MonoBehaviour b, string method, object value) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m != null)
				m.Invoke(b, m.GetParameters().Length == 0 ? null : new object[] { value });
		}
	}
}
