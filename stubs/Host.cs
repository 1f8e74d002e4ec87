// Stand-in for the Unity player loop (UnityEngine): the host steps frames, sends messages, runs coroutines and invokes, loads scenes, and feeds taps, touches and tilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public Coroutine handle = new Coroutine();
			public double resumeAt;
			public Coroutine waitFor;
			public AsyncOperation waitLoad;
			public int lastFrame;
		}

		class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float repeat;
			public int addedFrame;
		}

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Pending> invokes = new List<Pending>();
		static readonly List<KeyValuePair<double, Object>> doomed = new List<KeyValuePair<double, Object>>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<Component> unawoken = new List<Component>();
		static readonly List<KeyValuePair<GameObject, GameObject>> contacts = new List<KeyValuePair<GameObject, GameObject>>();
		static int building;
		static bool beforeUpdate;
		static int counter;
		static string sceneToLoad;
		static AsyncOperation loadOperation;

		/// <summary>Frames stepped since the last reset.</summary>
		public static int frame { get; private set; }

		/// <summary>The scene the last load built.</summary>
		public static string scene { get; private set; }

		/// <summary>Exceptions the scripts threw, in order.</summary>
		public static readonly List<Exception> errors = new List<Exception>();

		/// <summary>URLs the game asked to open, in order.</summary>
		public static readonly List<string> openedUrls = new List<string>();

		/// <summary>Clears every object, scene builder, timer, input and saved preference.</summary>
		public static void Reset()
		{
			objects.Clear(); routines.Clear(); invokes.Clear(); doomed.Clear(); scenes.Clear(); unawoken.Clear(); contacts.Clear(); openedUrls.Clear(); errors.Clear();
			building = 0; frame = 0; scene = null; sceneToLoad = null; loadOperation = null;
			Time.Reset();
			AudioSource.played.Clear();
			Everyplay.Reset();
			Social.Reset();
			Analytics.Analytics.Reset();
			Input.Reset();
			PlayerPrefs.Reset();
			Random.InitState(0);
			QualitySettings.level = 2;
		}

		internal static int NextOrder() { return counter++; }

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static IEnumerable<GameObject> Active() { return objects.Where(g => g.activeInHierarchy).ToList(); }

		/// <summary>Runs a builder the way a scene loads: every object it makes is awoken only after it returns.</summary>
		public static void Build(Action builder)
		{
			building++;
			try { builder(); }
			finally { building--; }
			if (building == 0) AwakePending();
		}

		/// <summary>Turns a built object into a prefab asset: out of the scene, never updated, copied by Instantiate.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.asset = true;
			foreach (GameObject g in Tree(go)) objects.Remove(g);
			return go;
		}

		/// <summary>Registers the builder of a scene that Application.LoadLevel can load.</summary>
		public static void AddScene(string name, Action builder) { scenes[name] = builder; }

		/// <summary>Ends the current scene's objects and builds the named one now.</summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.Where(g => g.transform.parent == null).ToList()) DestroyNow(go);
			scene = name;
			Time.LevelLoaded();
			if (!scenes.TryGetValue(name, out Action builder)) throw new InvalidOperationException("No builder for scene " + name);
			Build(builder);
		}

		internal static AsyncOperation RequestLoad(string name)
		{
			sceneToLoad = name;
			loadOperation = new AsyncOperation();
			return loadOperation;
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToList())
				foreach (GameObject g in Tree(child.gameObject)) yield return g;
		}

		static IEnumerable<Behaviour> Behaviours(GameObject go) { return go.components.OfType<Behaviour>().Where(b => !b.destroyed).ToList(); }

		internal static void ComponentAdded(Component c)
		{
			if (building > 0 || !(c is Behaviour b)) { unawoken.Add(c); return; }
			if (c.gameObject.activeInHierarchy) Wake(b);
		}

		static void Wake(Behaviour b)
		{
			if (b.awoken || b.destroyed) return;
			b.awoken = true;
			Call(b, "Awake");
			if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "OnEnable");
		}

		static void AwakePending()
		{
			List<Component> list = unawoken.ToList();
			unawoken.Clear();
			foreach (Behaviour b in list.OfType<Behaviour>())
				if (b.gameObject.activeInHierarchy) Wake(b);
		}

		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			if (building > 0) return;
			foreach (GameObject g in Tree(go))
			{
				if (g != go && !g.selfActive) continue;
				foreach (Behaviour b in Behaviours(g))
				{
					if (nowActive) { if (!b.awoken) Wake(b); else if (b.enabled) Call(b, "OnEnable"); }
					else if (b.awoken && b.enabled)
					{
						Call(b, "OnDisable");
						if (b is MonoBehaviour m) StopCoroutines(m, null);
					}
				}
			}
		}

		static MethodInfo Find(Type type, string name)
		{
			var key = (type, name);
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			methods[key] = found;
			return found;
		}

		internal static object Call(Behaviour b, string name) { return Call(b, name, null); }

		internal static object Call(Behaviour b, string name, object arg)
		{
			MethodInfo m = Find(b.GetType(), name);
			if (m == null) return null;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
			object result;
			try { result = m.Invoke(b, args); }
			catch (TargetInvocationException e)
			{
				// As in Unity, a script's exception is logged and the frame goes on.
				errors.Add(e.InnerException);
				Debug.LogError(b.GetType().Name + "." + name + ": " + e.InnerException);
				return null;
			}
			if (result is IEnumerator routine && b is MonoBehaviour mb) return StartCoroutine(mb, routine);
			return result;
		}

		/// <summary>Sends a message to every enabled behaviour of an object; true if one had it.</summary>
		public static bool Send(GameObject go, string name, object arg)
		{
			bool any = false;
			foreach (Behaviour b in Behaviours(go))
				if (b.enabled && !b.destroyed && Find(b.GetType(), name) != null) { any = true; Call(b, name, arg); }
			return any;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var r = new Routine { owner = owner, lastFrame = frame };
			r.stack.Push(routine);
			routines.Add(r);
			Advance(r);
			return r.handle;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Coroutine handle)
		{
			foreach (Routine r in routines.Where(r => r.owner == (object)owner && (handle == null || r.handle == handle)).ToList()) Finish(r);
		}

		static void Finish(Routine r)
		{
			r.handle.done = true;
			routines.Remove(r);
		}

		static void Advance(Routine r)
		{
			r.waitFor = null; r.waitLoad = null;
			while (r.stack.Count > 0)
			{
				IEnumerator top = r.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					errors.Add(e);
					Debug.LogError(r.owner.GetType().Name + " coroutine: " + e);
					break;
				}
				if (!more) { r.stack.Pop(); continue; }
				object current = top.Current;
				if (current is IEnumerator nested) { r.stack.Push(nested); continue; }
				if (current is WaitForSeconds w) r.resumeAt = Time.timeExact + w.seconds;
				else if (current is Coroutine c) r.waitFor = c;
				else if (current is AsyncOperation a) r.waitLoad = a;
				else r.resumeAt = 0;
				return;
			}
			Finish(r);
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay, float repeat)
		{
			// Invokes run after Update: one queued earlier in this frame (Start, FixedUpdate) runs this frame.
			invokes.Add(new Pending { owner = owner, method = method, due = Time.timeExact + delay, repeat = repeat, addedFrame = beforeUpdate ? frame - 1 : frame });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			invokes.RemoveAll(p => p.owner == (object)owner && (method == null || p.method == method));
		}

		internal static void QueueDestroy(Object obj, float delay)
		{
			if ((object)obj != null) doomed.Add(new KeyValuePair<double, Object>(Time.timeExact + delay, obj));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy) ActivationChanged(go, false);
				foreach (GameObject g in Tree(go).Reverse())
				{
					foreach (Behaviour b in Behaviours(g)) if (b.awoken) Call(b, "OnDestroy");
					foreach (Component c in g.components) Forget(c);
					g.destroyed = true;
					objects.Remove(g);
				}
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			}
			else if (obj is Component c && !(obj is Transform))
			{
				if (c is Behaviour b && b.awoken && b.enabled && c.gameObject.activeInHierarchy) Call(b, "OnDisable");
				if (c is Behaviour d && d.awoken) Call(d, "OnDestroy");
				Forget(c);
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		static void Forget(Component c)
		{
			c.destroyed = true;
			if (c is MonoBehaviour m) { StopCoroutines(m, null); CancelInvoke(m, null); }
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original is Component oc ? oc.gameObject : original as GameObject;
			// Instantiate of an Object that is neither a GameObject, a Component nor a Material
			// returns the original itself in this stub. Unity returns a new copy.
			if (source == null) return original is Material mat ? new Material(mat) : original;
			var map = new Dictionary<object, object>();
			GameObject copy = CopyTree(source, map);
			foreach (GameObject g in Tree(copy))
				foreach (Component c in g.components) Remap(c, map);
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			if (building == 0)
				foreach (GameObject g in Tree(copy))
					if (g.activeInHierarchy) foreach (Behaviour b in Behaviours(g)) Wake(b);
			return original is Component ? (Object)map[original] : copy;
		}

		static GameObject CopyTree(GameObject source, Dictionary<object, object> map)
		{
			var copy = new GameObject(source.name + (source.transform.parent == null ? "(Clone)" : ""))
			{ tag = source.tag, layer = source.layer, selfActive = source.selfActive };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Where(c => !(c is Transform) && !c.destroyed))
			{
				var clone = (Component)Activator.CreateInstance(c.GetType(), true);
				CopyFields(c, clone);
				copy.Attach(clone);
				if (building > 0) unawoken.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in source.transform.children)
				CopyTree(child.gameObject, map).transform.SetParent(copy.transform, false);
			return copy;
		}

		static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (Type t = type; t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}

		static void CopyFields(Component from, Component to)
		{
			foreach (FieldInfo f in Fields(from.GetType()))
			{
				if (f.IsInitOnly) continue;
				bool engineField = f.DeclaringType.Assembly == typeof(Object).Assembly;
				if (!engineField && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
				// Fields are copied as shared references here. A List, Dictionary or plain class
				// instance ends up as the same object in the original and the clone, and arrays
				// get only a shallow copy. Unity instead gives the clone its own copy of
				// serializable fields.
				object value = f.GetValue(from);
				if (value is Array a && !(value is Object)) value = a.Clone();
				f.SetValue(to, value);
			}
			if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
		}

		static void Remap(Component c, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in Fields(c.GetType()))
			{
				if (f.IsInitOnly) continue;
				object value = f.GetValue(c);
				if (value is Object o && map.TryGetValue(o, out object mapped)) f.SetValue(c, mapped);
				else if (value is Object[] arr)
					for (int i = 0; i < arr.Length; i++)
						if ((object)arr[i] != null && map.TryGetValue(arr[i], out object m)) arr.SetValue(m, i);
			}
		}

		/// <summary>Steps the given number of seconds in frames of the given length.</summary>
		public static void Run(float seconds, float frameStep = 1f / 60f)
		{
			int frames = Mathf.Max(1, Mathf.RoundToInt(seconds / frameStep));
			for (int i = 0; i < frames; i++) Step(frameStep);
		}

		/// <summary>Runs one frame of the given real length.</summary>
		public static void Step(float seconds = 1f / 60f)
		{
			frame++;
			beforeUpdate = true;
			Time.Advance(seconds);
			foreach (Behaviour b in Live()) if (!b.started) { b.started = true; Call(b, "Start"); }
			List<Behaviour> live = Live().Where(b => b.started).ToList();
			while (Time.fixedTimeExact + Time.fixedStep <= Time.timeExact)
			{
				Time.BeginFixed();
				foreach (Behaviour b in live) if (Alive(b)) Call(b, "FixedUpdate");
				contacts.RemoveAll(p => p.Key.destroyed || p.Value.destroyed);
				foreach (var p in contacts.ToList())
					if (p.Key.activeInHierarchy && p.Value.activeInHierarchy) Contact(p.Key, p.Value, "OnTriggerStay");
				Time.EndFixed();
			}
			beforeUpdate = false;
			foreach (Behaviour b in live) if (Alive(b)) Call(b, "Update");
			foreach (Pending p in invokes.Where(p => p.addedFrame != frame && p.due <= Time.timeExact).ToList())
			{
				if (!invokes.Contains(p)) continue;
				if (p.repeat > 0f) p.due += p.repeat; else invokes.Remove(p);
				if (!p.owner.destroyed) Call(p.owner, p.method);
			}
			foreach (Routine r in routines.ToList())
			{
				if (!routines.Contains(r) || r.lastFrame == frame) continue;
				if (r.waitFor != null && !r.waitFor.done) continue;
				if (r.waitLoad != null && !r.waitLoad.isDone) continue;
				if (Time.timeExact < r.resumeAt) continue;
				r.lastFrame = frame;
				Advance(r);
			}
			foreach (Behaviour b in live) if (Alive(b)) Call(b, "LateUpdate");
			foreach (AudioSource a in Live().OfType<AudioSource>()) a.Advance(seconds);
			foreach (Behaviour b in live) if (Alive(b) && b.gameObject.GetComponent<Camera>() != null) Call(b, "OnPreCull");
			// OnGUI runs once per frame here with no GUI events. Unity can call it several times a
			// frame, once for each event such as layout and repaint.
			foreach (Behaviour b in live) if (Alive(b)) Call(b, "OnGUI");
			foreach (var d in doomed.Where(d => d.Key <= Time.timeExact).ToList())
			{
				doomed.Remove(d);
				DestroyNow(d.Value);
			}
			if (sceneToLoad != null && loadOperation.allowSceneActivation)
			{
				string name = sceneToLoad;
				AsyncOperation op = loadOperation;
				sceneToLoad = null;
				LoadScene(name);
				op.isDone = true;
			}
		}

		static bool Alive(Behaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		static List<Behaviour> Live()
		{
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Behaviour>()).Where(b => b.awoken && Alive(b)).ToList();
		}

		/// <summary>Taps an object as a touch on its collider: OnMouseDown, OnMouseUp, OnMouseUpAsButton.</summary>
		public static void Tap(GameObject go)
		{
			Press(go);
			Release(go);
		}

		/// <summary>Puts a finger down on an object (OnMouseDown).</summary>
		public static void Press(GameObject go) { if (Touchable(go)) Send(go, "OnMouseDown", null); }

		/// <summary>As in Unity, a tap reaches an object only through an enabled collider (or one with none here).</summary>
		static bool Touchable(GameObject go)
		{
			Collider c = go.GetComponent<Collider>();
			return go.activeInHierarchy && (c == null || c.enabled);
		}

		/// <summary>Lifts the finger from an object (OnMouseUp, OnMouseUpAsButton).</summary>
		public static void Release(GameObject go)
		{
			// Release sends OnMouseUpAsButton whether or not this object was pressed. Unity sends
			// it only when the finger lifts over the same collider it went down on.
			if (!Touchable(go)) return;
			Send(go, "OnMouseUp", null);
			Send(go, "OnMouseUpAsButton", null);
		}

		/// <summary>Makes two objects touch: OnTriggerEnter on both, each given the other's collider.</summary>
		public static void Touch(GameObject a, GameObject b)
		{
			// No collider, Rigidbody or physics step decides the contact here. Unity sends trigger
			// messages only when a trigger collider is involved and at least one side has a
			// Rigidbody.
			contacts.Add(new KeyValuePair<GameObject, GameObject>(a, b));
			Contact(a, b, "OnTriggerEnter");
		}

		/// <summary>Makes two touching objects part: OnTriggerExit on both.</summary>
		public static void Part(GameObject a, GameObject b)
		{
			contacts.RemoveAll(p => p.Key == a && p.Value == b || p.Key == b && p.Value == a);
			Contact(a, b, "OnTriggerExit");
		}

		static void Contact(GameObject a, GameObject b, string message)
		{
			Collider ca = ColliderOf(a), cb = ColliderOf(b);
			Send(a, message, cb);
			Send(b, message, ca);
		}

		/// <summary>
		/// An object without a collider gets a BoxCollider added just to pass it as the message
		/// argument. Unity never adds components on contact.
		/// </summary>
		static Collider ColliderOf(GameObject go) { return go.GetComponent<Collider>() ?? go.AddComponent<BoxCollider>(); }

		/// <summary>Sets the device tilt that Input.acceleration reports.</summary>
		public static void Tilt(float x, float y = 0f, float z = -1f) { Input.acceleration = new Vector3(x, y, z); }

		/// <summary>Sets the touches that Input reports this frame.</summary>
		public static void SetTouches(params Touch[] touches) { Input.touches = touches; }

		/// <summary>Every object of the scene, active or not.</summary>
		public static IEnumerable<GameObject> All() { return objects.ToList(); }

		/// <summary>The first object with this name, active or not.</summary>
		public static GameObject Named(string name) { return objects.FirstOrDefault(g => g.name == name); }
	}
}
