// Stand-in for the Unity engine (namespace UnityEngine), not a rebuild: objects, components and
// the frame loop that the game's scripts call, with no rendering, physics or sound. The host (the
// example and the tests) builds the scene and runs frames with Host.Frame.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		internal virtual bool Destroyed => destroyed;

		public static implicit operator bool(Object o) => (object)o != null && !o.Destroyed;
		public static bool operator ==(Object a, Object b) => (object)a == null || (object)b == null ? !a == !b : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);

		/// <summary>
		/// Instantiate casts its argument to GameObject, so a component passed here throws, unlike
		/// Unity, which clones the component's whole object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var copy = ((GameObject)original).Copy();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Enter();
			return copy;
		}
		/// <summary>
		/// Destroy only queues the object, and the mark is set in the Host.Frame whose time reaches
		/// the delay, unlike Unity, which destroys at the end of the current frame.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) => Host.toDestroy.Add((obj, Time.time + t));
		public static void DontDestroyOnLoad(Object obj) => ((GameObject)obj).kept = true;
		internal Object Clone() => (Object)MemberwiseClone();
	}

	public sealed class GameObject : Object {
		internal static readonly List<GameObject> scene = new();
		readonly List<Component> components = new();
		bool inScene;
		internal bool kept;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name) : this(name, true) {}
		GameObject(string name, bool enters) {
			this.name = name;
			transform = Attach(new Transform());
			if (enters) Enter();
		}
		/// <summary>A prefab: kept out of the scene, for Instantiate to copy.</summary>
		public static GameObject Prefab(string name) => new GameObject(name, false);
		/// <summary>
		/// A tag that is not defined gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g && g.activeSelf && g.tag == tag).ToArray();
		public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

		internal GameObject Copy() {
			var copy = new GameObject(name + "(Clone)", false) { tag = tag, activeSelf = activeSelf };
			foreach (var c in components.Where(c => c is not Transform)) {
				var clone = (Component)c.Clone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour b) b.started = false;
				copy.components.Add(clone);
			}
			return copy;
		}
		internal void Enter() {
			inScene = true;
			scene.Add(this);
			foreach (var c in components.ToList()) Wake(c);
		}
		void Wake(Component c) {
			// Awake runs here even on an inactive object, unlike Unity, which waits until the
			// object is activated.
			if (!inScene || c is not MonoBehaviour) return;
			c.Call("Awake");
			if (activeSelf) c.Call("OnEnable");
		}
		T Attach<T>(T c) where T : Component {
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T AddComponent<T>() where T : Component, new() {
			var c = Attach(new T());
			Wake(c);
			return c;
		}
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		internal List<MonoBehaviour> Behaviours => components.OfType<MonoBehaviour>().ToList();

		/// <summary>
		/// Turning an object off calls no OnDisable here, unlike Unity.
		/// </summary>
		public void SetActive(bool value) {
			bool enabling = value && !activeSelf;
			activeSelf = value;
			if (enabling && inScene) foreach (var b in Behaviours) b.Call("OnEnable");
		}
		public void SendMessage(string methodName, object value = null) {
			if (activeSelf) foreach (var b in Behaviours) b.Call(methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		internal override bool Destroyed => destroyed || gameObject.destroyed;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);

		/// <summary>Calls a method of this name, private ones too, as the engine's messages do.</summary>
		internal void Call(string method, object value = null) {
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Time.time + time));
	}

	/// <summary>The engine's own loop, for the host: one call runs one frame.</summary>
	public static class Host {
		internal static readonly List<(Object obj, float when)> toDestroy = new();
		internal static readonly List<(MonoBehaviour b, string method, float when)> invokes = new();
		internal static bool loading;

		public static void Frame(float seconds) {
			if (loading) Clear(false);
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			var behaviours = GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.Behaviours).ToList();
			foreach (var b in behaviours.Where(b => !b.started)) {
				b.started = true;
				b.Call("Start");
			}
			foreach (var b in behaviours) if (b && b.gameObject.activeSelf) b.Call("Update");
			foreach (var i in invokes.Where(i => i.when <= Time.time).ToList()) {
				invokes.Remove(i);
				if (i.b) i.b.Call(i.method);
			}
			foreach (var d in toDestroy.Where(d => d.when <= Time.time).ToList()) {
				toDestroy.Remove(d);
				d.obj.destroyed = true;
			}
			GameObject.scene.RemoveAll(g => !g);
			Input.buttonsDown.Clear();
			Input.mouseButtonsDown.Clear();
		}

		/// <summary>Empties the scene and the engine's state, as a new start of the game.</summary>
		public static void Reset() {
			Clear(true);
			toDestroy.Clear();
			invokes.Clear();
			Time.timeScale = 1;
			Input.axes.Clear();
			Input.acceleration = default;
		}

		internal static void Clear(bool all) {
			loading = false;
			foreach (var g in GameObject.scene) if (all || !g.kept) g.destroyed = true;
			GameObject.scene.RemoveAll(g => g.destroyed);
		}
	}
}
