// Stand-in for the Unity engine's player loop, not Unity's code: Engine is the host's side (register
// scene builders, load the first scene, set input, run frames); Application is what scripts call.
// What a person would see or hear outside the scene is printed, one line each with its kind first.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Engine
	{
		public static TextWriter Out = System.Console.Out;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
		static readonly Dictionary<GameObject, float> doomed = new Dictionary<GameObject, float>();
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		static bool building;
		internal static int frame;
		internal static string levelToLoad;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public float time;
		}

		/// <summary>The builder that makes the named scene's objects, as a scene file would hold them.</summary>
		public static void Register(string level, System.Action build)
		{
			scenes[level] = build;
		}

		/// <summary>Clears everything, kept objects and a level asked for too, resets time, input and
		/// Random, and loads the scene.</summary>
		public static void Start(string level)
		{
			levelToLoad = null;
			foreach (GameObject go in objects.ToArray()) {
				if (go.transform.up is null) {
					destroyNow(go);
				}
			}
			doomed.Clear();
			touching.Clear();
			frame = 0;
			Random.reset();
			Input.clear();
			load(level);
		}

		public static void Key(string name)
		{
			Input.keys.Add(name);
		}

		/// <summary>Mouse button 0 down or up at a screen point, for the next frame.</summary>
		public static void Mouse(float x, float y, bool down)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.down |= down;
			Input.up |= !down;
		}

		/// <summary>One finger in that phase at a screen point, for the next frame.</summary>
		public static void Touch(TouchPhase phase, float x, float y)
		{
			Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
		}

		/// <summary>One frame: the level asked for in the frame before, Start, Update, coroutines,
		/// triggers and delayed destroys, then time moves on. Tweens run as the Update of LeanTween's
		/// own object.</summary>
		public static void Frame()
		{
			if (levelToLoad != null) {
				string level = levelToLoad;
				levelToLoad = null;
				load(level);
			}
			List<MonoBehaviour> scripts = present<MonoBehaviour>().FindAll(b => b.awoken);
			foreach (MonoBehaviour b in scripts) {
				if (!b.started && runs(b)) {
					b.started = true;
					b.call("Start");
				}
			}
			foreach (MonoBehaviour b in scripts) {
				if (b.started && runs(b)) {
					b.call("Update");
				}
			}
			foreach (Routine r in routines.ToArray()) {
				if (routines.Contains(r) && frame >= r.frame && Time.time >= r.time) {
					step(r);
				}
			}
			triggers();
			foreach (var due in new List<KeyValuePair<GameObject, float>>(doomed)) {
				if (due.Value <= Time.time) {
					destroyNow(due.Key);
				}
			}
			frame++;
			Input.clear();
		}

		internal static void print(string kind, object text)
		{
			Out.WriteLine(kind + ": " + text);
		}

		/// <summary>The components of that kind on active objects.</summary>
		internal static List<T> present<T>() where T : Component
		{
			var found = new List<T>();
			foreach (GameObject go in objects) {
				if (go.activeInHierarchy) {
					foreach (Component c in go.components) {
						if (c is T kind) {
							found.Add(kind);
						}
					}
				}
			}
			return found;
		}

		static bool runs(MonoBehaviour b)
		{
			return !b.destroyed && b.gameObject.activeInHierarchy && !b.gameObject.dyingInHierarchy;
		}

		static void load(string level)
		{
			foreach (GameObject go in objects.ToArray()) {
				if (go.transform.up is null && !go.kept) {
					destroyNow(go);
				}
			}
			print("level", level);
			Application.loadedLevelName = level;
			building = true;
			scenes[level]();
			building = false;
			foreach (GameObject go in objects.ToArray()) {
				if (go.transform.up is null) {
					awake(go);
				}
			}
		}

		/// <summary>Awake, once, for each component of the object's active hierarchy; put off
		/// while a scene is being built.</summary>
		internal static void awake(GameObject go)
		{
			if (building || go.destroyed || !go.activeInHierarchy) {
				return;
			}
			foreach (Component c in go.components.ToArray()) {
				if (!c.awoken && go.activeInHierarchy) {
					c.awoken = true;
					c.onAwake();
				}
			}
			foreach (Transform child in go.transform.children.ToArray()) {
				awake(child.gameObject);
			}
		}

		/// <summary>OnDisable for the awoken scripts of an active hierarchy, whose coroutines stop.</summary>
		internal static void disable(GameObject go)
		{
			send(go, b => {
				routines.RemoveAll(r => ReferenceEquals(r.owner, b));
				b.call("OnDisable");
			});
		}

		/// <summary>OnEnable for the awoken scripts of a hierarchy made active again.</summary>
		internal static void enable(GameObject go)
		{
			send(go, b => b.call("OnEnable"));
		}

		static void send(GameObject go, System.Action<MonoBehaviour> call)
		{
			if (!go.activeInHierarchy) {
				return;
			}
			foreach (Component c in go.components.ToArray()) {
				if (c is MonoBehaviour b && b.awoken) {
					call(b);
				}
			}
			foreach (Transform child in go.transform.children.ToArray()) {
				send(child.gameObject, call);
			}
		}

		/// <summary>The earliest time asked wins; without delay the object gets no more Start or Update.</summary>
		internal static void destroyLater(GameObject go, float t)
		{
			if (go.destroyed) {
				return;
			}
			float at = Time.time + t;
			if (!doomed.TryGetValue(go, out float asked) || at < asked) {
				doomed[go] = at;
			}
			go.dying |= t <= 0;
		}

		static void destroyNow(GameObject go)
		{
			if (go.destroyed) {
				return;
			}
			disable(go);
			go.transform.up?.children.Remove(go.transform);
			markDestroyed(go);
		}

		static void markDestroyed(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			doomed.Remove(go);
			foreach (Component c in go.components) {
				c.destroyed = true;
			}
			foreach (Transform child in go.transform.children) {
				markDestroyed(child.gameObject);
			}
		}

		internal static GameObject clone(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = copyTree(original, null, map);
			foreach (Object made in map.Values) {
				if (made is MonoBehaviour script) {
					for (System.Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType) {
						foreach (var field in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly)) {
							if (field.GetValue(script) is Object inner && map.TryGetValue(inner, out Object own)) {
								field.SetValue(script, own);
							}
						}
					}
				}
			}
			return copy;
		}

		static GameObject copyTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(parent is null ? original.name + "(Clone)" : original.name);
			copy.tag = original.tag;
			copy.layer = original.layer;
			copy.active = original.active;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (Component c in original.components) {
				if (!(c is Transform)) {
					map[c] = c.copyTo(copy);
				}
			}
			foreach (Transform child in original.transform.children) {
				copyTree(child.gameObject, copy.transform, map);
			}
			return copy;
		}

		internal static void startCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			var r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			step(r);
		}

		/// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds its time.</summary>
		static void step(Routine r)
		{
			if (!r.steps.MoveNext()) {
				routines.Remove(r);
				return;
			}
			r.frame = frame + 1;
			r.time = r.steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
		}

		/// <summary>Two enabled boxes of active objects that begin or stop overlapping, one of them a
		/// trigger, send OnTriggerEnter or OnTriggerExit with the other collider to both objects' scripts.</summary>
		static void triggers()
		{
			List<BoxCollider> boxes = present<BoxCollider>().FindAll(box => box.enabled);
			var low = new Vector3[boxes.Count];
			var high = new Vector3[boxes.Count];
			for (int i = 0; i < boxes.Count; i++) {
				boxes[i].bounds(out low[i], out high[i]);
			}
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					if ((boxes[i].isTrigger || boxes[j].isTrigger)
					    && low[i].x < high[j].x && low[j].x < high[i].x
					    && low[i].y < high[j].y && low[j].y < high[i].y
					    && low[i].z < high[j].z && low[j].z < high[i].z) {
						now.Add((boxes[i], boxes[j]));
					}
				}
			}
			foreach (var pair in now) {
				if (!touching.Contains(pair)) {
					send("OnTriggerEnter", pair.Item1, pair.Item2);
				}
			}
			foreach (var pair in touching) {
				if (!now.Contains(pair)) {
					send("OnTriggerExit", pair.Item1, pair.Item2);
				}
			}
			touching = now;
		}

		static void send(string method, BoxCollider a, BoxCollider b)
		{
			if (a.present && b.present) {
				a.gameObject.send(method, b);
				b.gameObject.send(method, a);
			}
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>At the beginning of the next frame, every object not kept by DontDestroyOnLoad is
		/// destroyed and the named scene is built.</summary>
		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			Engine.print("url", url);
		}
	}
}
