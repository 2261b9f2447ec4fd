// Stand-in for the Unity engine (UnityEngine), not the engine itself: a plain host that keeps the
// game's objects and components, runs its frames (Awake, OnEnable, Start, Update, coroutines,
// Invoke, tweens, Rigidbody2D velocity, OnBecameInvisible, delayed destroys, scene loads) and
// prints what a device would show or play. Engine is the host's side of it: scene builders,
// frames, input and the PlayerPrefs file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00})", x, y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles { get; set; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000})", r, g, b, a);
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform => collider.transform;
	}

	public struct Touch
	{
		public Vector2 position { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Ended, Canceled }
	public enum KeyCode { None, Escape }

	public class SerializeField : Attribute { }

	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public class YieldInstruction { }
	public class Coroutine : YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// Null or destroyed objects compare equal to null and test false, as in the engine.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string objectName;
		public virtual string name { get => objectName; set => objectName = value; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;

		public static void Destroy(Object obj, float t = 0) => Engine.Destroy(obj, t);
		/// <summary>
		/// Only GameObjects can be copied here; a component throws an InvalidCastException. Unity's
		/// Instantiate also clones a component together with its object.
		/// </summary>
		public static Object Instantiate(Object original) => Engine.Instantiate((GameObject)original);
		public static void DontDestroyOnLoad(Object target)
		{
			Transform t = target is Component c ? c.transform : ((GameObject)target).transform;
			while (t.parent != null) t = t.parent;
			t.gameObject.keep = true;
		}
		public static T FindObjectOfType<T>() where T : Object => Engine.Components().OfType<T>().FirstOrDefault();
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		public Transform transform { get; }
		public bool activeSelf { get; internal set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy) Engine.Wake(c);
			return c;
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);

		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy) Engine.Activated(this, value);
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public void SendMessage(string methodName, object value = null) => Engine.Send(this, methodName, value, true);
	}

	public class Component : Object
	{
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);

		internal Component CopyTo(GameObject to)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = to;
			c.awoken = c.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field here: switching it calls neither OnEnable nor OnDisable, unlike
		/// Unity. While it is off, Start and Update are skipped.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Call(this, methodName, null));
		public void Invoke(string methodName, float time) => Engine.invokes.Add(new Engine.Timer { owner = this, method = methodName, time = time, rate = -1 });
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.invokes.Add(new Engine.Timer { owner = this, method = methodName, time = time, rate = repeatRate });
		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
		public static void print(object message) => Debug.Log(message);
	}

	/// <summary>
	/// World position is the parent's position plus the local one; parent scale and rotation are
	/// not applied.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				SetParent(value);
				position = world;
			}
		}

		internal void SetParent(Transform value)
		{
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);
		public void Rotate(Vector3 eulers) => localRotation.eulerAngles = localRotation.eulerAngles + eulers;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	/// <summary>
	/// Only velocity moves the body here; no gravity or collisions act and isKinematic is ignored.
	/// In Unity a non-kinematic body also falls under gravity.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
	}

	public class Sprite : Object
	{
		public Bounds bounds { get; }
		/// <summary>A blank placeholder sprite of the given size in world units.</summary>
		public Sprite(float width, float height) { bounds = new Bounds(Vector3.zero, new Vector3(width, height, 0)); }
	}

	public class SpriteRenderer : Component
	{
		internal bool? visible;
		public Sprite sprite;
		public Bounds bounds
		{
			get
			{
				Vector3 s = sprite.bounds.size, k = transform.localScale;
				return new Bounds(transform.position, new Vector3(Math.Abs(s.x * k.x), Math.Abs(s.y * k.y), 0));
			}
		}
	}

	public class Canvas : Behaviour { }
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play() => PlayOneShot(clip);
		public void PlayOneShot(AudioClip clip)
		{
			if (!AudioListener.pause) Engine.Log("sound " + (clip == null ? "(none)" : clip.name) + " on " + name);
		}
	}

	public class AudioListener
	{
		public static bool pause;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		/// <summary>
		/// This takes the first enabled camera whatever its tag, where Unity takes the camera
		/// tagged MainCamera.
		/// </summary>
		public static Camera main => Engine.Components().OfType<Camera>().FirstOrDefault(c => c.enabled);

		internal float halfWidth => orthographicSize * Screen.width / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 at = transform.position;
			return new Vector3(at.x + (position.x / Screen.width - 0.5f) * 2 * halfWidth,
				at.y + (position.y / Screen.height - 0.5f) * 2 * orthographicSize, at.z + position.z);
		}

		public Ray ScreenPointToRay(Vector3 position) => new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), new Vector3(0, 0, 1));
	}

	public class Physics
	{
		/// <summary>
		/// Hits the first enabled box collider whose x/y box (position, size times scale) holds the
		/// ray's origin.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			// Colliders are taken in object order, ignoring z and the ray's direction, unlike
			// Unity, which reports the nearest hit along the ray.
			foreach (BoxCollider c in Engine.Components().OfType<BoxCollider>().Where(c => c.enabled))
			{
				Vector3 at = c.transform.position, k = c.transform.localScale;
				if (Math.Abs(ray.origin.x - at.x) <= Math.Abs(c.size.x * k.x) / 2 && Math.Abs(ray.origin.y - at.y) <= Math.Abs(c.size.y * k.y) / 2)
				{
					hitInfo.collider = c;
					return true;
				}
			}
			return false;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	/// <summary>
	/// What the host has set for the current frame only.
	/// </summary>
	public static class Input
	{
		internal static KeyCode key;
		internal static bool fire, mouseUp;
		internal static readonly List<Touch> touchList = new List<Touch>();
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyDown(KeyCode code) => code == key;
		public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && fire;
		public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
		public static int touchCount => touchList.Count;
		public static Touch[] touches => touchList.ToArray();
	}

	public static class Random
	{
		internal static System.Random generator = new System.Random();
		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log(message?.ToString());
		public static void LogError(object message) => Engine.Log("error: " + message);
	}

	public class WWW
	{
		public static string EscapeURL(string s) => Uri.EscapeDataString(s);
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Engine.pendingScene = name;
		public static void LoadLevel(int index) => Engine.pendingScene = Engine.scenes[index].Key;
		public static void OpenURL(string url) => Engine.Log("open " + url);

		public static void Quit()
		{
			Engine.Broadcast("OnApplicationQuit", null);
			Engine.quit = true;
			Engine.Log("quit");
		}
	}

	/// <summary>
	/// Kept in memory; when the host names a file, read from it then and written by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		internal static string file;

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetString(string key, string value) => values[key] = value;

		public static void Save()
		{
			if (file != null)
				File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value.GetType().Name + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}

		internal static void Load(string path)
		{
			file = path;
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (string[] p in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(p => p.Length == 3))
				values[p[0]] = p[1] == "Int32" ? int.Parse(p[2], CultureInfo.InvariantCulture) : p[1] == "Single" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
		}
	}

	/// <summary>
	/// The host's side of the stand-in: scenes in build order, frames, input and reset.
	/// </summary>
	public static class Engine
	{
		internal class Timer { public MonoBehaviour owner; public string method; public float time, rate; }
		class Routine { public MonoBehaviour owner; public IEnumerator body; public float wait; }

		public static Action<string> Log = Console.WriteLine;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static readonly List<Timer> invokes = new List<Timer>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, float>> delayed = new List<KeyValuePair<Object, float>>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static string pendingScene;
		internal static bool building, quit;

		public static string scene { get; private set; }
		public static bool hasQuit => quit;

		public static string PrefsFile { get => PlayerPrefs.file; set => PlayerPrefs.Load(value); }

		public static void AddScene(string name, Action build) => scenes.Add(new KeyValuePair<string, Action>(name, build));

		/// <summary>Loads a scene at once, by build index.</summary>
		public static void Load(int index)
		{
			Application.LoadLevel(index);
			LoadPending();
		}

		/// <summary>An active object by name, else an inactive one.</summary>
		public static GameObject Find(string name) => GameObject.Find(name) ?? objects.FirstOrDefault(g => g.name == name);

		/// <summary>Takes an object out of the scene, to be copied by Instantiate.</summary>
		public static GameObject Prefab(GameObject go)
		{
			foreach (GameObject g in Hierarchy(go)) objects.Remove(g);
			return go;
		}

		public static void Key(KeyCode code) => Input.key = code;
		public static void Tap() => Input.fire = Input.mouseUp = true;
		public static void Touch(float x, float y, TouchPhase phase)
		{
			Input.touchList.Add(new Touch { position = new Vector2(x, y), phase = phase });
			Input.mousePosition = new Vector3(x, y, 0);
		}
		public static void Drag(GameObject go, float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Send(go, "OnMouseDrag", null, true);
		}

		/// <summary>The device sends the app to the background (true) or brings it back (false).</summary>
		public static void Pause(bool paused) => Broadcast("OnApplicationPause", paused);

		/// <summary>An app event, sent to every active object that has a receiver.</summary>
		internal static void Broadcast(string method, object value)
		{
			foreach (GameObject g in objects.Where(g => g.activeInHierarchy).ToList())
				Send(g, method, value, false);
		}

		/// <summary>Sends a message as a button would; false when the object has no receiver.</summary>
		public static bool Send(GameObject go, string method, object value, bool required)
		{
			var receivers = go.components.OfType<MonoBehaviour>().Where(c => Method(c.GetType(), method) != null).ToList();
			foreach (MonoBehaviour c in receivers) Call(c, method, value);
			if (receivers.Count == 0 && required) Log("SendMessage " + method + " has no receiver on " + go.name + "!");
			return receivers.Count > 0;
		}

		public static void Run(float seconds, float frameTime = 1 / 60f)
		{
			for (float t = 0; t < seconds - 1e-4f && !quit; t += frameTime) Frame(frameTime);
		}

		public static void Frame(float frameTime = 1 / 60f)
		{
			Time.deltaTime = frameTime * Time.timeScale;
			float dt = Time.deltaTime;
			var live = Components().OfType<MonoBehaviour>().Where(c => c.enabled).ToList();
			foreach (MonoBehaviour c in live.Where(c => !c.started && !c.destroyed))
			{
				c.started = true;
				Call(c, "Start", null);
			}
			foreach (MonoBehaviour c in live.Where(c => c.started && !c.destroyed && c.gameObject.activeInHierarchy))
				Call(c, "Update", null);

			foreach (Routine r in routines.ToList())
			{
				if (r.owner == null || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
				if (r.wait > 0 && (r.wait -= dt) > 0) continue;
				if (!Advance(r)) routines.Remove(r);
			}
			foreach (Timer i in invokes.ToList())
			{
				if (i.owner == null) { invokes.Remove(i); continue; }
				if ((i.time -= dt) > 0) continue;
				if (i.rate < 0) invokes.Remove(i); else i.time += i.rate;
				Call(i.owner, i.method, null);
			}
			DG.Tweening.DOTween.Step(dt);
			Advertisements.Advertisement.Step(frameTime);

			foreach (Rigidbody2D body in Components().OfType<Rigidbody2D>().ToList())
				body.transform.position = body.transform.position + (Vector3)body.velocity * dt;
			Camera cam = Camera.main;
			foreach (SpriteRenderer r in cam == null ? new List<SpriteRenderer>() : Components().OfType<SpriteRenderer>().ToList())
			{
				Bounds b = r.bounds;
				Vector3 at = cam.transform.position;
				bool seen = Math.Abs(b.center.x - at.x) < cam.halfWidth + b.size.x / 2 && Math.Abs(b.center.y - at.y) < cam.orthographicSize + b.size.y / 2;
				if (r.visible == true && !seen) Send(r.gameObject, "OnBecameInvisible", null, false);
				r.visible = seen;
			}

			for (int k = delayed.Count - 1; k >= 0; k--)
			{
				var d = delayed[k];
				delayed[k] = new KeyValuePair<Object, float>(d.Key, d.Value - dt);
				if (d.Value - dt <= 0) { delayed.RemoveAt(k); doomed.Add(d.Key); }
			}
			Flush();
			Input.key = KeyCode.None;
			Input.fire = Input.mouseUp = false;
			Input.touchList.Clear();
			LoadPending();
		}

		/// <summary>
		/// Tests start each from an empty world: no objects, scenes, prefs, timers or tweens.
		/// </summary>
		public static void Reset(int seed = 0)
		{
			foreach (GameObject g in objects.ToList()) Kill(g);
			objects.Clear();
			scenes.Clear();
			invokes.Clear();
			routines.Clear();
			delayed.Clear();
			doomed.Clear();
			PlayerPrefs.values.Clear();
			PlayerPrefs.file = null;
			pendingScene = scene = null;
			quit = false;
			Time.timeScale = 1;
			AudioListener.pause = false;
			Random.generator = new System.Random(seed);
			DG.Tweening.DOTween.KillAll();
			Advertisements.Advertisement.Reset();
			Soomla.Store.SoomlaStore.Reset();
		}

		internal static IEnumerable<Component> Components() => objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.ToList()).Where(c => !c.destroyed);

		static IEnumerable<GameObject> Hierarchy(GameObject go) => new[] { go }.Concat(go.transform.children.ToList().SelectMany(c => Hierarchy(c.gameObject)));

		static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + "." + name;
			if (methods.TryGetValue(key, out MethodInfo m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
			return methods[key] = m;
		}

		/// <summary>
		/// Calls a script's method by name; like the engine, an exception in it is printed and the
		/// frame goes on.
		/// </summary>
		internal static object Call(Component c, string name, object value)
		{
			MethodInfo m = Method(c.GetType(), name);
			if (m == null) return null;
			object[] args = m.GetParameters().Select(p => value ?? (p.HasDefaultValue ? p.DefaultValue : null)).ToArray();
			try { return m.Invoke(c, args); }
			catch (TargetInvocationException e) { Log("exception in " + c.GetType().Name + "." + name + ": " + e.InnerException); return null; }
		}

		internal static void Wake(Component c)
		{
			if (building) return;
			if (!c.awoken) { c.awoken = true; Call(c, "Awake", null); }
			if (c is Behaviour b && b.enabled && !c.destroyed) Call(c, "OnEnable", null);
		}

		internal static void Activated(GameObject go, bool on)
		{
			foreach (GameObject g in Hierarchy(go).Where(g => g == go || (on ? g.activeInHierarchy : g.activeSelf)).ToList())
				foreach (Component c in g.components.ToList())
					if (on) Wake(c);
					else if (c.awoken && !building) Call(c, "OnDisable", null);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Advance(r)) routines.Add(r);
			return new Coroutine();
		}

		static bool Advance(Routine r)
		{
			try
			{
				if (!r.body.MoveNext()) return false;
			}
			catch (Exception e) { Log("exception in coroutine of " + r.owner.GetType().Name + ": " + e); return false; }
			// Any yield other than WaitForSeconds waits one frame here, whereas Unity waits for a
			// yielded Coroutine to finish.
			r.wait = r.body.Current is WaitForSeconds w ? w.seconds : 0;
			return true;
		}

		internal static void Destroy(Object obj, float t)
		{
			if (t > 0) delayed.Add(new KeyValuePair<Object, float>(obj, t));
			else doomed.Add(obj);
		}

		static void Flush()
		{
			foreach (Object o in doomed.ToList())
				if (o is GameObject g) Kill(g);
				else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			doomed.Clear();
		}

		static void Kill(GameObject go)
		{
			go.transform.SetParent(null);
			foreach (GameObject g in Hierarchy(go))
			{
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
				objects.Remove(g);
			}
		}

		internal static GameObject Instantiate(GameObject original)
		{
			GameObject copy = Copy(original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = original.transform.position;
			if (copy.activeInHierarchy) Activated(copy, true);
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent)
		{
			var g = new GameObject(original.name) { activeSelf = original.activeSelf };
			Transform from = original.transform, to = g.transform;
			to.SetParent(parent);
			to.localPosition = from.localPosition;
			to.localScale = from.localScale;
			to.localRotation = from.localRotation;
			// Copies are shallow: references to objects inside the original hierarchy still point
			// at the original, and arrays and lists are shared. Unity's Instantiate points such
			// references at the new copy.
			g.components.AddRange(original.components.Where(c => c != from).Select(c => c.CopyTo(g)));
			foreach (Transform child in from.children) Copy(child.gameObject, to);
			return g;
		}

		static void LoadPending()
		{
			string name = pendingScene;
			pendingScene = null;
			if (name == null) return;
			Action build = scenes.FirstOrDefault(s => s.Key == name).Value;
			if (build == null) { Log("scene " + name + " could not be loaded: it is not in the build"); return; }
			foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.keep).ToList()) Kill(g);
			int first = objects.Count;
			building = true;
			try { build(); }
			finally { building = false; }
			scene = name;
			Log("scene " + name);
			foreach (GameObject g in objects.Skip(first).Where(g => g.activeInHierarchy).ToList())
				foreach (Component c in g.components.ToList()) Wake(c);
			Flush();
		}

		/// <summary>Prints a text's change, once the scene is built.</summary>
		internal static string Text(Component c, string old, string value)
		{
			if (value != old && !building) Log(c.name + ": " + value);
			return value;
		}
	}
}
