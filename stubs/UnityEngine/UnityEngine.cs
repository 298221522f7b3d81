// A plain stand-in for the Unity engine (UnityEngine), its UI (UnityEngine.UI) and its ads service
// (UnityEngine.Advertisements); it is not Unity. It holds the members the game's scripts call and the
// few a host needs to play Unity's part; the example program is that host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 up { get { return new Vector2 (0, 1); } }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public class Object {
		public string name;
		/// <summary>Takes a GameObject out of play: it gets no more messages and no physics query finds it.</summary>
		public static void Destroy (Object obj) {
			GameObject.inPlay.Remove (obj as GameObject);
		}
	}

	public class GameObject : Object {
		/// <summary>The objects of the scene in play; the host clears it when it lays out a scene.</summary>
		public static List<GameObject> inPlay = new List<GameObject> ();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			inPlay.Add (this);
		}

		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		/// <summary>Calls the method of that name, private ones included, on each script of this object.</summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ()) {
				MethodInfo m = script.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke (script, m.GetParameters ().Length == 0 ? null : new [] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component {
		public Vector3 position;
		readonly List<Transform> children = new List<Transform> ();
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }
		public void SetParent (Transform parent) { parent.children.Add (this); }
	}

	public class MonoBehaviour : Component { }
	public class Sprite : Object { }
	public class SpriteRenderer : Component { public Sprite sprite; }
	public class Collider2D : Component { public bool isTrigger; }
	public class Collision2D { public GameObject gameObject; }
	public enum ForceMode2D { Impulse }

	public class Rigidbody2D : Component {
		public float mass = 1;
		public Vector2 velocity;
		public void AddForce (Vector2 force, ForceMode2D mode) {
			velocity = new Vector2 (velocity.x + force.x / mass, velocity.y + force.y / mass);
		}
	}

	public static class Physics2D {
		public static Collider2D[] OverlapCircleAll (Vector2 point, float radius) {
			return GameObject.inPlay.Select (g => g.GetComponent<Collider2D> ()).Where (c => c != null && Near (c.transform.position, point, radius)).ToArray ();
		}
		static bool Near (Vector2 a, Vector2 b, float radius) {
			return (a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) <= radius * radius;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public void Play () { Console.WriteLine ("sound: " + clip.name); }
	}

	public static class Input {
		/// <summary>The buttons the host says are down this frame.</summary>
		public static HashSet<string> buttonsDown = new HashSet<string> ();
		public static bool GetButtonDown (string buttonName) { return buttonsDown.Contains (buttonName); }
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine ("log: " + message); }
	}

	/// <summary>Saved values, kept in memory for one run; keys are case-sensitive.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public static int GetInt (string key) { return values.TryGetValue (key, out object v) && v is int i ? i : 0; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static string GetString (string key) { return values.TryGetValue (key, out object v) && v is string s ? s : ""; }
		public static void SetString (string key, string value) { values[key] = value; }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Application {
		/// <summary>The scene a script last asked for; scenes are not written, so the host lays out its own.</summary>
		public static string loadedLevelName;
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Console.WriteLine ("scene: " + name);
		}
		public static void OpenURL (string url) { Console.WriteLine ("open: " + url); }
	}
}

namespace UnityEngine.UI {
	public class Text : Component { public string text = ""; }
}

namespace UnityEngine.Advertisements {
	/// <summary>No network: an ad is ready once initialized, and showing one prints a line.</summary>
	public static class Advertisement {
		public static bool isSupported = true;
		public static int shown;
		static bool ready;
		public static void Initialize (string gameId, bool testMode) { ready = true; }
		public static bool IsReady () { return ready; }
		public static void Show () {
			shown++;
			Console.WriteLine ("ad shown");
		}
	}
}
