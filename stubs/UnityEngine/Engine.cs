// The engine stand-in's world and player loop (not Unity): scenes and prefabs that the host
// registers, the build-then-awake rule, the frame order, Instantiate's copy, messages, coroutines,
// Invoke, triggers and LoadLevel with DontDestroyOnLoad.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		// Only the components the loop visits: behaviours with a frame message, animations, colliders.
		static readonly List<Behaviour> behaviours = new List<Behaviour>();
		internal static readonly List<Collider> colliders = new List<Collider>();
		static readonly string[] frameMessages = { "Start", "FixedUpdate", "Update", "LateUpdate", "OnGUI" };
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<InvokeCall> invokes = new List<InvokeCall>();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static List<Behaviour> pending = new List<Behaviour>();
		internal static int assetDepth, buildDepth;
		public static int frameCount { get; private set; }
		public static int loadedLevel { get; private set; }

		public static void RegisterScene(int index, Action build) { scenes[index] = build; }

		/// <summary>The scene's objects, roots in creation order, each followed by its children.</summary>
		public static IEnumerable<GameObject> Objects
		{
			get { return scene.Where(g => g.transform.parentT == null).ToArray().SelectMany(g => Tree(g.transform)); }
		}
		static IEnumerable<GameObject> Tree(Transform t) { return new[] { t.gameObject }.Concat(t.children.ToArray().SelectMany(Tree)); }

		/// <summary>Empties the world: objects, scenes, prefabs, time, input, saved prefs reread.</summary>
		public static void Reset()
		{
			foreach (GameObject go in scene) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			scene.Clear(); behaviours.Clear(); colliders.Clear(); routines.Clear(); invokes.Clear();
			scenes.Clear(); touching.Clear(); pending = new List<Behaviour>();
			assetDepth = buildDepth = 0; frameCount = 0; loadedLevel = 0;
			Resources.Clear(); Time.Reset(); Input.Clear(); Debug.Close(); PlayerPrefs.Load();
			Application.quitRequested = false; Application.lastURL = null; Random.seed = 0;
			Social.Reset(); Advertisements.Advertisement.Reset();
		}

		internal static void Register(GameObject go) { if (!go.asset) scene.Add(go); }

		internal static void ComponentAdded(Component c)
		{
			Behaviour b = c as Behaviour;
			if (c.gameObject.asset) return;
			if (c is Collider) colliders.Add((Collider)c);
			if (b == null) return;
			if (b is Animation || frameMessages.Any(m => Method(b.GetType(), m, 0) != null)) behaviours.Add(b);
			if (buildDepth > 0) pending.Add(b);
			else if (c.gameObject.activeInHierarchy) Wake(b);
		}

		static void Wake(Behaviour b)
		{
			b.awoken = true;
			Call(b, "Awake");
			if (b.enabledFlag && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "OnEnable");
		}

		/// <summary>Runs build with no messages, then wakes the new active components in creation order.</summary>
		internal static void Build(Action build)
		{
			List<Behaviour> saved = pending;
			pending = new List<Behaviour>();
			buildDepth++;
			try { build(); }
			finally { buildDepth--; }
			List<Behaviour> made = pending;
			pending = saved;
			if (buildDepth > 0) { pending.AddRange(made); return; }
			foreach (Behaviour b in made)
				if (!b.awoken && !b.destroyed && b.gameObject.activeInHierarchy) Wake(b);
		}

		internal static List<Behaviour> ActiveBehaviours(GameObject go)
		{
			List<Behaviour> list = new List<Behaviour>();
			Collect(go.transform, list);
			return list;
		}
		static void Collect(Transform t, List<Behaviour> list)
		{
			if (!t.gameObject.activeInHierarchy) return;
			foreach (Component c in t.gameObject.components) if (c is Behaviour) list.Add((Behaviour)c);
			foreach (Transform ch in t.children) Collect(ch, list);
		}

		internal static void ActiveChanged(GameObject go, List<Behaviour> before)
		{
			if (go.asset || buildDepth > 0) return;
			List<Behaviour> after = ActiveBehaviours(go);
			HashSet<Behaviour> was = new HashSet<Behaviour>(before), now = new HashSet<Behaviour>(after);
			foreach (Behaviour b in before)
				if (!now.Contains(b) && b.awoken)
				{
					if (b.enabledFlag) Call(b, "OnDisable");
					StopRoutines(b as MonoBehaviour, null);
				}
			foreach (Behaviour b in after)
				if (!was.Contains(b) && !b.destroyed && b.gameObject.activeInHierarchy)
				{
					if (!b.awoken) Wake(b);
					else if (b.enabledFlag) Call(b, "OnEnable");
				}
		}

		// ---- messages ----
		internal static MethodInfo Method(Type t, string name, int args)
		{
			MethodInfo m;
			if (methods.TryGetValue((t, name, args), out m)) return m;
			for (Type k = t; k != null && m == null; k = k.BaseType)
				m = k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
			methods[(t, name, args)] = m;
			return m;
		}

		internal static void Call(Behaviour b, string name)
		{
			MethodInfo m = Method(b.GetType(), name, 0);
			if (m != null) Invoke(b, m, null);
		}

		internal static object Invoke(Behaviour b, MethodInfo m, object[] args)
		{
			try { return m.Invoke(b, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
		}

		internal static void Send(GameObject go, string name, object value, bool hasValue)
		{
			foreach (Component c in go.components.ToArray())
			{
				Behaviour b = c as Behaviour;
				if (b == null) continue;
				MethodInfo m = hasValue ? Method(b.GetType(), name, 1) : null;
				if (m != null) { Invoke(b, m, new[] { value }); continue; }
				m = Method(b.GetType(), name, 0);
				if (m != null) Invoke(b, m, null);
			}
		}

		// ---- coroutines and Invoke ----
		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e, string name)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine r = new Coroutine { owner = owner, method = name, frame = frameCount };
			r.stack.Push(e);
			Step(r);
			if (!r.done) routines.Add(r);
			return r;
		}

		static void Step(Coroutine r)
		{
			r.waiting = null;
			while (r.stack.Count > 0)
			{
				IEnumerator top = r.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); r.done = true; return; }
				if (!more) { r.stack.Pop(); continue; }
				object cur = top.Current;
				if (cur is IEnumerator) { r.stack.Push((IEnumerator)cur); continue; }
				WaitForSeconds w = cur as WaitForSeconds;
				if (w != null) r.resumeAt = Time.timeD + w.seconds;
				r.waiting = cur;
				return;
			}
			r.done = true;
		}

		static bool Ready(Coroutine r)
		{
			if (r.waiting is WaitForSeconds) return Time.timeD >= r.resumeAt - 1e-6;
			if (r.waiting is WWW) return ((WWW)r.waiting).isDone;
			if (r.waiting is Coroutine) return ((Coroutine)r.waiting).done;
			return r.frame < frameCount;
		}

		internal static void StopRoutines(MonoBehaviour owner, string name)
		{
			if (owner == null) return;
			foreach (Coroutine r in routines)
				if (r.owner == owner && (name == null || r.method == name)) r.done = true;
			routines.RemoveAll(r => r.done);
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time)
		{
			invokes.Add(new InvokeCall { owner = owner, method = method, at = Time.timeD + time });
		}

		// ---- objects ----
		internal static Object Instantiate(Object original)
		{
			GameObject src = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			List<(Component, Component)> made = new List<(Component, Component)>();
			GameObject copy = null;
			Build(() =>
			{
				copy = CopyTree(src, null, map, made);
				copy.name = src.name + "(Clone)";
				foreach ((Component from, Component to) in made) CopyFields(from, to, map);
			});
			return original is GameObject ? copy : (Object)map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map, List<(Component, Component)> made)
		{
			GameObject go = new GameObject(src.name);
			go.tag = src.tag; go.layer = src.layer; go.activeSelfFlag = src.activeSelfFlag;
			map[src] = go; map[src.transform] = go.transform;
			Transform t = go.transform;
			t.localPosition = src.transform.localPosition; t.localRotation = src.transform.localRotation; t.localScale = src.transform.localScale;
			if (parent != null) { t.parentT = parent; parent.children.Add(t); }
			foreach (Component c in src.components.Skip(1))
			{
				Component d = go.AddComponent(c.GetType());
				if (d is Behaviour) ((Behaviour)d).enabledFlag = ((Behaviour)c).enabledFlag;
				map[c] = d;
				made.Add((c, d));
			}
			foreach (Transform ch in src.transform.children) CopyTree(ch.gameObject, t, map, made);
			return go;
		}

		static readonly Assembly stubs = typeof(Engine).Assembly;

		static void CopyFields(object src, object dst, Dictionary<object, object> map)
		{
			for (Type t = src.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(Object) && t != typeof(object) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsNotSerialized || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					if (!(t.Assembly == stubs || f.IsPublic || f.IsDefined(typeof(SerializeField), false))) continue;
					object v;
					if (Copy(f.GetValue(src), f.FieldType, map, 0, out v)) f.SetValue(dst, v);
				}
		}

		// Unity's copy rule: objects inside the copied hierarchy map to their copies, other objects
		// stay; arrays, lists and [Serializable] classes are copied deeply; other classes are left
		// to their initialiser.
		static bool Copy(object v, Type type, Dictionary<object, object> map, int depth, out object result)
		{
			result = v;
			if (v == null || depth > 7) return true;
			if (v is Object) { object m; if (map.TryGetValue(v, out m)) result = m; return true; }
			Type vt = v.GetType();
			if (vt.IsPrimitive || vt.IsEnum || v is string || vt.IsValueType) return true;
			if (v is Array)
			{
				Array a = (Array)v, b = Array.CreateInstance(vt.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) { object e; Copy(a.GetValue(i), vt.GetElementType(), map, depth + 1, out e); b.SetValue(e, i); }
				result = b;
				return true;
			}
			if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList a = (IList)v, b = (IList)Activator.CreateInstance(vt);
				foreach (object x in a) { object e; Copy(x, vt.GetGenericArguments()[0], map, depth + 1, out e); b.Add(e); }
				result = b;
				return true;
			}
			if (vt.IsSerializable)
			{
				object c = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(vt);
				for (Type t = vt; t != null && t != typeof(object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object e;
						// Unlike Unity, which copies only public or [SerializeField] fields of
						// such a class, every field not marked NonSerialized is copied here,
						// private ones included.
						if (!f.IsNotSerialized && Copy(f.GetValue(v), f.FieldType, map, depth + 1, out e)) f.SetValue(c, e);
					}
				result = c;
				return true;
			}
			return false;
		}

		// LoadLevel's destroy of a root that is not kept, with its children.
		static void DestroyNow(GameObject go)
		{
			// Unlike Unity, only OnDisable is sent when a level unloads; no OnDestroy follows.
			if (go.activeInHierarchy)
				foreach (Behaviour b in ActiveBehaviours(go)) if (b.awoken && b.enabledFlag) Call(b, "OnDisable");
			if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
			go.transform.parentT = null;
			Drop(go);
		}

		static void Drop(GameObject go)
		{
			foreach (Transform ch in go.transform.children.ToArray()) Drop(ch.gameObject);
			go.destroyed = true;
			scene.Remove(go);
			foreach (Component c in go.components) Forget(c);
		}

		static void Forget(Component c)
		{
			c.destroyed = true;
			if (c is Collider) colliders.Remove((Collider)c);
			Behaviour b = c as Behaviour;
			if (b == null) return;
			behaviours.Remove(b);
			foreach (Coroutine r in routines) if (r.owner == b) r.done = true;
			routines.RemoveAll(r => r.done);
			invokes.RemoveAll(i => i.owner == b);
		}

		internal static void LoadLevel(int index)
		{
			foreach (GameObject go in scene.Where(g => g.transform.parentT == null && !g.keep).ToArray()) DestroyNow(go);
			touching.Clear();
			loadedLevel = index;
			Action build;
			if (scenes.TryGetValue(index, out build)) Build(build);
		}

		// ---- the loop ----
		/// <summary>Runs one frame: Start, FixedUpdate, Update, coroutines, Invoke, animations, triggers, LateUpdate, OnGUI.</summary>
		public static void Frame()
		{
			frameCount++;
			Time.Advance();
			foreach (Behaviour b in behaviours.ToArray())
				if (!b.started && Live(b)) { b.started = true; Call(b, "Start"); }
			// Unlike Unity, which runs FixedUpdate on its own fixed step (none or several times in
			// a frame), it runs exactly once per frame here.
			Each("FixedUpdate");
			Each("Update");
			foreach (Coroutine r in routines.ToArray())
				if (!r.done && Ready(r)) Step(r);
			routines.RemoveAll(r => r.done);
			foreach (InvokeCall i in invokes.Where(i => i.at <= Time.timeD + 1e-6).ToArray())
			{
				invokes.Remove(i);
				if (!i.owner.destroyed) { MethodInfo m = Method(i.owner.GetType(), i.method, 0); if (m != null) Invoke(i.owner, m, null); }
			}
			foreach (Animation a in behaviours.OfType<Animation>().ToArray())
				if (a.enabledFlag && !a.destroyed && a.gameObject.activeInHierarchy) a.Tick(Time.deltaTime);
			Triggers();
			Each("LateUpdate");
			GUI.labels.Clear();
			// Unlike Unity, which calls OnGUI several times per frame (layout, repaint and input
			// events), it is called once here.
			Each("OnGUI");
			Input.Clear();
			PlayerPrefs.Flush();
			Debug.Flush();
		}

		/// <summary>Runs the loop for this many seconds of game time (unscaled frames of 1/30 s).</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds * 30f);
			for (int i = 0; i < frames && !Application.quitRequested; i++) Frame();
		}

		static bool Live(Behaviour b) { return b.awoken && b.enabledFlag && !b.destroyed && b.gameObject.activeInHierarchy; }

		static void Each(string message)
		{
			foreach (Behaviour b in behaviours.ToArray())
			{
				MethodInfo m = Method(b.GetType(), message, 0);
				if (m != null && b.started && Live(b)) Invoke(b, m, null);
			}
		}

		static void Triggers()
		{
			List<Collider> all = colliders.Where(c => c.enabled && c.gameObject.activeInHierarchy).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Collider a in all.Where(c => c.isTrigger))
				foreach (Collider b in all)
				{
					if (a == b || a.gameObject == b.gameObject || (b.isTrigger && now.Contains((b, a))) || !a.Overlaps(b)) continue;
					// Only OnTriggerEnter is sent, once when a pair starts overlapping; unlike
					// Unity, no Rigidbody is needed and OnTriggerStay and OnTriggerExit are never
					// sent.
					if (Method(a.gameObject, "OnTriggerEnter") || Method(b.gameObject, "OnTriggerEnter")) now.Add((a, b));
				}
			foreach ((Collider a, Collider b) in now.ToArray())
			{
				if (touching.Contains((a, b))) continue;
				if (a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy) Send(a.gameObject, "OnTriggerEnter", b, true);
				if (a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy) Send(b.gameObject, "OnTriggerEnter", a, true);
			}
			touching.Clear();
			touching.UnionWith(now);
		}

		static bool Method(GameObject go, string name)
		{
			foreach (Component c in go.components) if (c is Behaviour && Method(c.GetType(), name, 1) != null) return true;
			return false;
		}
	}

	internal class InvokeCall
	{
		public MonoBehaviour owner;
		public string method;
		public double at;
	}
}
