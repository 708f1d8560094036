// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement and
// UnityEngine.SocialPlatforms), which is not on these machines: a plain scene of GameObjects and
// their components, frames, coroutines, box-collider triggers, OnDestroy, and a record of what the
// game asked of the engine. Engine, LocalUser.SignOut and the GameObject prefab flag are the host's
// side only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// A null or destroyed object tests false.
		public static implicit operator bool (Object exists) {
			return !ReferenceEquals (exists, null) && !exists.destroyed;
		}

		public static Object Instantiate (Object original) {
			// Copies only GameObjects, unlike Unity, which also clones components and other
			// assets.
			return ((GameObject)original).Copy (null);
		}

		// Takes effect at the end of the frame.
		public static void Destroy (Object obj) {
			// Only GameObjects can be destroyed here, unlike Unity, where a single component can
			// be destroyed.
			Engine.doomed.Add ((GameObject)obj);
		}

		public static T FindObjectOfType<T> () where T : Object {
			return Engine.scene.SelectMany (g => g.components).OfType<T> ().FirstOrDefault ();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		// inScene false makes a prefab: kept outside the scene, no find returns it, it gets no Update.
		public GameObject (string name, bool inScene = true) {
			this.name = name;
			transform = new Transform { gameObject = this };
			if (inScene)
				Engine.scene.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.scene.FirstOrDefault (g => g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.scene.Where (g => g.tag == tag).ToArray ();
		}

		internal GameObject Copy (Transform parent) {
			// The copy keeps the original's name, unlike Unity, which adds "(Clone)" to it.
			GameObject copy = new GameObject (name) { tag = tag };
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			if (parent)
				copy.transform.parent = parent;
			foreach (Component component in components) {
				Component clone = component.Clone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy (copy.transform);
			return copy;
		}

		internal void Kill () {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ())
				Engine.Call (behaviour, "OnDestroy");
			destroyed = true;
			Engine.scene.Remove (this);
			foreach (Component component in components)
				component.destroyed = true;
			foreach (Transform child in transform.children)
				child.gameObject.Kill ();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		internal Component Clone () {
			return (Component)MemberwiseClone ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform = value;
				// Unlike Unity, moving a parent here does not move its children, and a null parent
				// is not accepted.
				value.children.Add (this);
			}
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		// Runs to the first yield now, then on in later frames.
		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume (new Engine.Routine { owner = this, steps = routine });
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler (Vector3 euler) {
			// Only keeps the angles, each taken modulo 360, where Unity builds a rotation from
			// them.
			return new Quaternion { eulerAngles = new Vector3 (euler.x % 360, euler.y % 360, euler.z % 360) };
		}
	}

	public static class Random {
		static System.Random source = new System.Random ();

		public static void InitState (int seed) {
			source = new System.Random (seed);
		}

		// Excludes max; gives min when max <= min.
		public static int Range (int min, int max) {
			return max <= min ? min : source.Next (min, max);
		}

		// Includes max.
		public static float Range (float min, float max) {
			return min + (max - min) * (source.Next (16777217) / 16777216f);
		}
	}

	public static class Mathf {
		public static float Floor (float f) {
			return (float)Math.Floor (f);
		}
	}

	public static class Time {
		public static float time;
		public static float deltaTime;
	}

	public static class Input {
		public static bool GetMouseButton (int button) {
			return button == 0 && Engine.touching;
		}

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && Engine.touchBegan;
		}
	}

	public static class Screen {
		/// <summary>
		/// A fixed width, where Unity gives the device's screen width in pixels.
		/// </summary>
		public static int width = 1080;
	}

	public static class Application {
		public static void Quit () {
			// Records the request and keeps running, unlike Unity, which quits the player.
			Engine.Record ("quit");
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class AudioSource : Component {
		public void Play () {
			Engine.Record ("sound " + gameObject.name);
		}
	}

	public class Animator : Component {
		/// <summary>
		/// Only holds the value; no animation plays here.
		/// </summary>
		public float speed = 1;
	}

	public class Sprite : Object { }

	public class Collider2D : Component { }

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);
	}

	// Play Games' leaderboard: scores are kept here while the player is signed in.
	public static class Social {
		public static Dictionary<string, List<long>> scores = new Dictionary<string, List<long>> ();

		public static void ReportScore (long score, string board, Action<bool> callback) {
			bool signedIn = SocialPlatforms.LocalUser.authenticated;
			if (signedIn) {
				if (!scores.ContainsKey (board))
					scores [board] = new List<long> ();
				scores [board].Add (score);
			}
			callback (signedIn);
		}

		public static void ShowLeaderboardUI () {
			Engine.Record ("leaderboard " + string.Join ("; ", scores.Select (s => s.Key + ": " + string.Join (", ", s.Value.OrderByDescending (v => v)))));
		}
	}

	/// <summary>
	/// The host's side: holds the scene and the touch, steps frames, and records what the game asked
	/// of the engine and its plug-ins.
	/// </summary>
	public static class Engine {
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wakeAt;
			public int frame;
		}

		public static List<GameObject> scene = new List<GameObject> ();
		public static List<string> events = new List<string> ();
		public static bool touching;
		internal static bool touchBegan;
		internal static List<GameObject> doomed = new List<GameObject> ();
		static List<Routine> routines = new List<Routine> ();
		static HashSet<(Collider2D, Collider2D)> overlaps = new HashSet<(Collider2D, Collider2D)> ();
		static bool wasTouching;
		static int frame;
		static double clock;

		public static void Record (string what) {
			events.Add (what);
		}

		// A fresh start: empty scene, clock at 0, and the stand-ins' state cleared.
		public static void Reset () {
			scene.Clear ();
			events.Clear ();
			doomed.Clear ();
			routines.Clear ();
			overlaps.Clear ();
			touching = wasTouching = touchBegan = false;
			frame = 0;
			clock = 0;
			Time.time = Time.deltaTime = 0;
			Social.scores.Clear ();
			SocialPlatforms.LocalUser.authenticated = true;
			TheNextFlow.UnityPlugins.MobileNativePopups.dialog = null;
			GoogleMobileAds.Api.RewardBasedVideoAd.instance = null;
		}

		internal static void Resume (Routine routine) {
			routine.frame = frame;
			if (!routine.steps.MoveNext ()) {
				routines.Remove (routine);
				return;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.wakeAt = Time.time + (wait == null ? 0 : wait.seconds);
			if (!routines.Contains (routine))
				routines.Add (routine);
		}

		public static void Step (float deltaTime) {
			// Destroys asked for between frames, as by a button, belong to the frame before.
			Sweep ();
			frame++;
			clock += deltaTime;
			Time.time = (float)clock;
			Time.deltaTime = deltaTime;
			touchBegan = touching && !wasTouching;
			wasTouching = touching;

			foreach (MonoBehaviour behaviour in Behaviours ().Where (b => !b.started)) {
				behaviour.started = true;
				Call (behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in Behaviours ().Where (b => b.started))
				Call (behaviour, "Update");

			foreach (Routine routine in routines.ToArray ()) {
				if (!routine.owner)
					routines.Remove (routine);
				else if (routine.frame < frame && Time.time >= routine.wakeAt)
					Resume (routine);
			}

			// Any two overlapping boxes fire OnTriggerEnter2D on both objects, but only in the
			// frame the overlap begins. Unity instead needs isTrigger and a Rigidbody2D.
			List<BoxCollider2D> boxes = scene.SelectMany (g => g.components.OfType<BoxCollider2D> ()).ToList ();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					if (!Overlap (boxes [i], boxes [j]))
						continue;
					now.Add ((boxes [i], boxes [j]));
					if (!overlaps.Contains ((boxes [i], boxes [j]))) {
						Trigger (boxes [i], boxes [j]);
						Trigger (boxes [j], boxes [i]);
					}
				}
			}
			overlaps = now;
			Sweep ();
		}

		static void Sweep () {
			foreach (GameObject gone in doomed.ToArray ())
				gone?.Kill ();
			doomed.Clear ();
		}

		static List<MonoBehaviour> Behaviours () {
			return scene.SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
		}

		// Unity scripts declare these private, so they are found by reflection.
		internal static void Call (MonoBehaviour behaviour, string method, params object[] args) {
			MethodInfo found = behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null)
				found.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		static void Trigger (Collider2D collider, Collider2D other) {
			foreach (MonoBehaviour behaviour in collider.gameObject.components.OfType<MonoBehaviour> ())
				Call (behaviour, "OnTriggerEnter2D", other);
		}

		// Box colliders of size times localScale, centred on the position.
		static bool Overlap (BoxCollider2D a, BoxCollider2D b) {
			Transform s = a.transform, t = b.transform;
			// Ignores rotation and collider offset, which Unity takes into account.
			return Math.Abs (s.position.x - t.position.x) * 2 < a.size.x * Math.Abs (s.localScale.x) + b.size.x * Math.Abs (t.localScale.x)
				&& Math.Abs (s.position.y - t.position.y) * 2 < a.size.y * Math.Abs (s.localScale.y) + b.size.y * Math.Abs (t.localScale.y);
		}
	}
}

namespace UnityEngine.SocialPlatforms {
	// Play Games' signed-in player; SignOut is the player signing out, the host's side only.
	public static class LocalUser {
		public static bool authenticated = true;

		public static void SignOut () {
			authenticated = false;
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite;
	}

	public class Text : Component {
		public string text = "";
	}

	public class Button : Component { }
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (string sceneName) {
			// Records the scene name instead of loading it, unlike Unity.
			Engine.Record ("scene " + sceneName);
		}
	}
}
