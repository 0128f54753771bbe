// Stand-in for the Unity engine (namespace UnityEngine), written for this game alone and not Unity's
// code: objects, components and scripts, with only the members the game's scripts call and what a
// host needs to build a scene. Engine.cs runs them frame by frame.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>Clones a GameObject with all its children and components; references that point
		/// inside the original hierarchy point at the clone's own.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.clone((GameObject)original);
			copy.transform.position = position;
			Engine.awake(copy);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.destroyLater((GameObject)obj, t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object exists)
		{
			return exists != null;
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool active = true, kept, dying;
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = add(new Transform());
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public Collider collider { get { return GetComponent<Collider>(); } }

		public bool activeSelf { get { return active; } }

		internal bool activeInHierarchy
		{
			get { return active && (transform.up is null || transform.up.gameObject.activeInHierarchy); }
		}

		/// <summary>True once Destroy(obj) without delay was asked for it or a parent.</summary>
		internal bool dyingInHierarchy
		{
			get { return dying || !(transform.up is null) && transform.up.gameObject.dyingInHierarchy; }
		}

		public void SetActive(bool value)
		{
			if (active == value) {
				return;
			}
			if (!value) {
				Engine.disable(this);
			}
			active = value;
			if (value) {
				Engine.enable(this);
			}
			Engine.awake(this);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components) {
				if (c is T found) {
					return found;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = add(new T());
			Engine.awake(this);
			return c;
		}

		internal T add<T>(T c) where T : Component
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>The first active object of that name.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects) {
				if (go.name == name && go.activeInHierarchy) {
					return go;
				}
			}
			return null;
		}

		/// <summary>Calls the method of that name, public or private, on each script of the object.</summary>
		public void SendMessage(string methodName)
		{
			send(methodName);
		}

		internal void send(string methodName, params object[] args)
		{
			foreach (Component c in components.ToArray()) {
				(c as MonoBehaviour)?.call(methodName, args);
			}
		}
	}

	public class Component : Object
	{
		internal bool awoken;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public bool CompareTag(string tag)
		{
			return gameObject.tag == tag;
		}

		internal virtual void onAwake()
		{
		}

		/// <summary>A copy of this component for a cloned object, its fields copied.</summary>
		internal virtual Component copyTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.awoken = false;
			return owner.add(c);
		}
	}

	public class MonoBehaviour : Component
	{
		static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.startCoroutine(this, routine);
		}

		internal override void onAwake()
		{
			call("Awake");
			call("OnEnable");
		}

		internal override Component copyTo(GameObject owner)
		{
			MonoBehaviour c = (MonoBehaviour)base.copyTo(owner);
			c.started = false;
			return c;
		}

		/// <summary>Calls a method found by name, as Unity calls Update or OnClick.</summary>
		internal void call(string method, params object[] args)
		{
			var key = (GetType(), method);
			if (!methods.TryGetValue(key, out MethodInfo m)) {
				methods[key] = m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			try {
				m?.Invoke(this, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}

	/// <summary>Positions compose by adding: rotation is kept but moves nothing.</summary>
	public class Transform : Component
	{
		Vector3 local, turned;
		internal Transform up;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition
		{
			get { return local; }
			set { local = value; }
		}

		public Vector3 position
		{
			get { return up is null ? local : up.position + local; }
			set { local = up is null ? value : value - up.position; }
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get { return up; }
			set {
				Vector3 world = position;
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				position = world;
			}
		}

		public void Translate(Vector3 translation)
		{
			local += translation;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			turned += new Vector3(xAngle, yAngle, zAngle);
		}

		/// <summary>A direct child of that name, active or not.</summary>
		public Transform FindChild(string name)
		{
			return children.Find(c => c.gameObject.name == name);
		}
	}
}
