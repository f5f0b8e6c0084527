// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): only the members the
// game's scripts call, plus Engine, which holds the scenes and runs frames as the Unity player
// would. No physics and no rendering: contacts are delivered by calls, impulses only add velocity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed, kept;

		public static implicit operator bool (Object o) => o != null && !o.destroyed;

		public static void DontDestroyOnLoad (Object target) => Owner (target).kept = true;

		/// <summary>
		/// Unlike Unity, destroying a component here destroys its whole GameObject, and a parent's
		/// children are not destroyed with it.
		/// </summary>
		public static void DestroyImmediate (Object target)
		{
			var o = Owner (target);
			o.destroyed = true;
			o.components.ForEach (c => c.destroyed = true);
			Engine.objects.Remove (o);
		}

		static GameObject Owner (Object target) => target as GameObject ?? ((Component)target).gameObject;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value) => activeSelf = value;

		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T { gameObject = this, name = name };
			components.Add (c);
			if (c is MonoBehaviour m && activeInHierarchy) {
				Engine.Send (m, "Awake");
			}
			return c;
		}

		public T GetComponent<T> () where T : class => components.OfType<T> ().FirstOrDefault ();
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public T GetComponent<T> () where T : class => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine) => Engine.StartCoroutine (this, routine);

		public static void print (object message) => Console.WriteLine (message);
	}

	public class Transform : Component
	{
		public Vector3 position, eulerAngles;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent;
		readonly List<Transform> children = new List<Transform> ();

		/// <summary>
		/// Here localPosition is the same field as position and ignores the parent. In Unity it is
		/// relative to the parent.
		/// </summary>
		public Vector3 localPosition { get => position; set => position = value; }

		public Quaternion localRotation { get => Quaternion.Euler (eulerAngles); set => eulerAngles = value.eulerAngles; }

		/// <summary>
		/// Only the y angle is used, so pitch and roll do not tilt forward here, unlike Unity's
		/// Transform.forward.
		/// </summary>
		public Vector3 forward => new Vector3 (MathF.Sin (eulerAngles.y * MathF.PI / 180), 0, MathF.Cos (eulerAngles.y * MathF.PI / 180));

		public Transform GetChild (int index) => children [index];

		/// <summary>
		/// Unlike Unity, the old parent keeps this child in its list, and a null parent throws
		/// instead of detaching.
		/// </summary>
		public void SetParent (Transform newParent)
		{
			parent = newParent;
			newParent.children.Add (this);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public void Normalize ()
		{
			float length = MathF.Sqrt (x * x + y * y);
			x = length > 1e-5f ? x / length : 0;
			y = length > 1e-5f ? y / length : 0;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3 (0, 1, 0);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);

		/// <summary>
		/// Unity prints a Vector3 in parentheses, with spaces and a fixed number of decimals. This
		/// stub gives up to three decimals with no brackets or spaces.
		/// </summary>
		public override string ToString () => FormattableString.Invariant ($"{x:0.###},{y:0.###},{z:0.###}");
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler (Vector3 euler) => new Quaternion { eulerAngles = new Vector3 (Wrap (euler.x), Wrap (euler.y), Wrap (euler.z)) };

		static float Wrap (float angle) => (angle % 360 + 360) % 360;
	}

	public static class Mathf
	{
		public static float Round (float f) => (float)Math.Round (f);

		public static int CeilToInt (float f) => (int)Math.Ceiling (f);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) => random.Next (min, max);
	}

	/// <summary>Saved settings, kept in memory for the run of the program.</summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object> ();

		public static int GetInt (string key) => saved.TryGetValue (key, out var v) && v is int i ? i : 0;

		public static float GetFloat (string key) => saved.TryGetValue (key, out var v) && v is float f ? f : 0;

		public static void SetInt (string key, int value) => saved [key] = value;

		public static void SetFloat (string key, float value) => saved [key] = value;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public enum KeyCode { None, Escape }

	/// <summary>The host sets the pointer and key state before a frame; it holds for that frame.</summary>
	public static class Input
	{
		public static bool mouseDown, mouseUp;
		public static KeyCode keyDown;
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown (int button) => button == 0 && mouseDown;

		public static bool GetMouseButtonUp (int button) => button == 0 && mouseUp;

		/// <summary>
		/// Only one key can be down per frame here, whereas Unity tracks each key separately.
		/// </summary>
		public static bool GetKeyDown (KeyCode key) => key == keyDown;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);
	}

	public enum ForceMode { Impulse }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;

		public void AddForce (Vector3 force, ForceMode mode)
		{
			if (!isKinematic) {
				// The impulse is added as velocity with mass taken as 1. Unity divides an impulse
				// by the body's mass.
				velocity = velocity + force;
			}
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public void SetInteger (string name, int value) => ints [name] = value;

		public int GetInteger (string name) => ints.TryGetValue (name, out var v) ? v : 0;
	}

	public class AudioClip : Object
	{
		public AudioClip (string name) => this.name = name;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;

		public void Play () => Console.WriteLine ("[AudioSource] Play " + clip?.name);
	}

	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Camera : Behaviour
	{
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public enum TextAnchor { UpperLeft }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public static class GUI
	{
		/// <summary>Nothing is drawn; the last label's text is kept for the host to show.</summary>
		public static string lastLabel;

		public static void Label (Rect position, string text, GUIStyle style) => lastLabel = text;
	}

	public static class Screen
	{
		/// <summary>
		/// This is a fixed portrait size, whereas Unity reports the device's actual screen.
		/// </summary>
		public static int width = 720, height = 1280;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public static class Application
	{
		/// <summary>Set by Quit; the host stops on it (tests run in-process).</summary>
		public static bool isQuitting;

		public static void OpenURL (string url) => Console.WriteLine ("[Application] OpenURL " + url);

		public static void Quit ()
		{
			Console.WriteLine ("[Application] Quit");
			isQuitting = true;
		}
	}

	/// <summary>
	/// The player loop: scenes by build index, frames, physics steps, coroutines and contacts.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static string scene;
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static string pending;
		static double now, physicsTime;
		static int frame;
		const float FixedStep = 0.02f;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
			public int frame;
		}

		/// <summary>Clears every scene, object and saved value, as a new start of the program.</summary>
		public static void Reset ()
		{
			objects.ToList ().ForEach (Object.DestroyImmediate);
			scenes.Clear ();
			routines.Clear ();
			pending = scene = null;
			now = physicsTime = frame = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Physics.gravity = new Vector3 (0, -9.81f, 0);
			PlayerPrefs.saved.Clear ();
			GUI.lastLabel = null;
			Application.isQuitting = false;
			Facebook.Unity.FB.IsLoggedIn = false;
			GooglePlayGames.PlayGamesPlatform.Instance = new GooglePlayGames.PlayGamesPlatform ();
		}

		public static void AddScene (string name, Action build) => scenes.Add ((name, build));

		internal static string SceneName (int buildIndex) => scenes [buildIndex].name;

		internal static void RequestLoad (string name) => pending = name;

		/// <summary>Destroys every object not kept by DontDestroyOnLoad and builds the scene.</summary>
		public static void Load (string name)
		{
			objects.Where (o => !o.kept).ToList ().ForEach (Object.DestroyImmediate);
			scene = name;
			scenes.First (s => s.name == name).build ();
		}

		/// <summary>
		/// One frame. The input events (taps, contacts) come after Start and the physics steps and
		/// before Update, where Unity's UI and physics deliver them.
		/// </summary>
		public static void Frame (float seconds, Action input = null)
		{
			frame++;
			foreach (var m in Scripts ().Where (m => !m.started)) {
				m.started = true;
				Send (m, "Start");
			}
			for (physicsTime += seconds * Time.timeScale; physicsTime >= FixedStep - 1e-6; physicsTime -= FixedStep) {
				Time.deltaTime = FixedStep;
				Each ("FixedUpdate");
			}
			input?.Invoke ();
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			Each ("Update");
			foreach (var r in routines.ToList ()) {
				if (!Live (r.owner)) {
					routines.Remove (r);
				} else if (r.frame < frame && now >= r.resumeAt - 1e-6) {
					Advance (r);
				}
			}
			Each ("OnGUI");
			Input.mouseDown = Input.mouseUp = false;
			Input.keyDown = KeyCode.None;
			if (pending != null) {
				string next = pending;
				pending = null;
				Load (next);
			}
		}

		/// <summary>Delivers a contact message to the scripts of both objects, each about the other.</summary>
		public static void Contact (GameObject a, GameObject b, string message)
		{
			foreach (var (self, other) in new [] { (a, b), (b, a) }) {
				object about = message.StartsWith ("OnCollision") ? new Collision { gameObject = other } : other.GetComponent<Collider> ();
				foreach (var m in self.components.OfType<MonoBehaviour> ().ToList ()) {
					Send (m, message, about);
				}
			}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) => Advance (new Routine { owner = owner, body = body });

		static void Advance (Routine r)
		{
			routines.Remove (r);
			if (r.body.MoveNext ()) {
				r.resumeAt = now + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
				r.frame = frame;
				routines.Add (r);
			}
		}

		static bool Live (MonoBehaviour m) => m && m.gameObject.activeInHierarchy;

		static List<MonoBehaviour> Scripts () => objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (m => m.enabled).ToList ();

		static void Each (string message)
		{
			foreach (var m in Scripts ().Where (m => m.started)) {
				if (Live (m)) {
					Send (m, message);
				}
			}
		}

		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();

		internal static void Send (MonoBehaviour m, string message, object argument = null)
		{
			var key = (m.GetType (), message);
			if (!messages.TryGetValue (key, out var method)) {
				messages [key] = method = m.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			method?.Invoke (m, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 0 ? null : new [] { argument }, null);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Takes effect at the end of the frame, as in Unity.</summary>
		public static void LoadScene (string sceneName)
		{
			Console.WriteLine ("[SceneManager] LoadScene " + sceneName);
			Engine.RequestLoad (sceneName);
		}

		public static void LoadScene (int sceneBuildIndex) => LoadScene (Engine.SceneName (sceneBuildIndex));
	}
}
