// Stand-in for Unity's built-in components (not Unity): Camera with a plain orthographic mapping,
// colliders of simple shapes with Physics.Raycast, legacy Animation with clip events, Animator,
// audio, renderers, materials, GUI.Label and WWW. Sound and art are data holders only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.scene)
					if (go.tag == "MainCamera" && go.activeInHierarchy)
					{
						Camera c = go.GetComponent<Camera>();
						if (c != null && c.enabled) return c;
					}
				return null;
			}
		}
		float Unit { get { return orthographicSize / (Screen.height / 2f); } }
		/// <summary>
		/// Unlike Unity, the mapping is always orthographic and ignores camera rotation: with size
		/// 5 and a 600-pixel screen height one pixel is 5/300 world units, so screen y 400 lies
		/// about 1.67 above the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * Unit, c.y + (p.y - Screen.height / 2f) * Unit, c.z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3((w.x - c.x) / Unit + Screen.width / 2f, (w.y - c.y) / Unit + Screen.height / 2f, w.z - c.z);
		}
		/// <summary>
		/// Unlike Unity, the ray always points along world +z, not along the camera's forward.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;
		internal Vector3 Center { get { return transform.position + Vector3.Scale(transform.lossyScale, center); } }
		internal virtual Vector3 Half { get { return Vector3.zero; } }
		internal virtual float Radius { get { return -1f; } }

		// Boxes are axis-aligned; a sphere against a box tests the nearest point of the box.
		internal bool Overlaps(Collider o)
		{
			if (Radius >= 0 && o.Radius >= 0) return (Center - o.Center).magnitude <= Radius + o.Radius;
			if (Radius >= 0 || o.Radius >= 0)
			{
				Collider s = Radius >= 0 ? this : o, b = s == this ? o : this;
				Vector3 c = s.Center, bc = b.Center, h = b.Half;
				Vector3 n = new Vector3(Mathf.Clamp(c.x, bc.x - h.x, bc.x + h.x), Mathf.Clamp(c.y, bc.y - h.y, bc.y + h.y), Mathf.Clamp(c.z, bc.z - h.z, bc.z + h.z));
				return (n - c).magnitude <= s.Radius;
			}
			Vector3 d = Center - o.Center, hh = Half + o.Half;
			return Math.Abs(d.x) <= hh.x && Math.Abs(d.y) <= hh.y && Math.Abs(d.z) <= hh.z;
		}

		internal float Hit(Ray r)
		{
			Vector3 c = Center;
			if (Radius >= 0)
			{
				Vector3 oc = r.origin - c;
				float b = oc.x * r.direction.x + oc.y * r.direction.y + oc.z * r.direction.z;
				float q = b * b - (oc.magnitude * oc.magnitude - Radius * Radius);
				if (q < 0) return -1f;
				float t = -b - (float)Math.Sqrt(q);
				return t >= 0 ? t : -b + (float)Math.Sqrt(q);
			}
			float tmin = 0f, tmax = float.MaxValue;
			float[] o = { r.origin.x, r.origin.y, r.origin.z }, d = { r.direction.x, r.direction.y, r.direction.z };
			float[] lo = { c.x - Half.x, c.y - Half.y, c.z - Half.z }, hi = { c.x + Half.x, c.y + Half.y, c.z + Half.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-7f) { if (o[i] < lo[i] || o[i] > hi[i]) return -1f; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				tmin = Math.Max(tmin, Math.Min(t1, t2));
				tmax = Math.Min(tmax, Math.Max(t1, t2));
			}
			return tmin <= tmax ? tmin : -1f;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 Half
		{
			get { Vector3 s = Vector3.Scale(size, transform.lossyScale) * 0.5f; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); }
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override float Radius
		{
			get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); }
		}
	}

	public static class Physics
	{
		/// <summary>
		/// Unlike Unity, a ray starting inside a collider still hits it (a sphere at its exit
		/// distance, a box at 0), and only hit.collider is filled, not point, normal or distance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider col in Engine.colliders)
			{
				if (!col.enabled || !col.gameObject.activeInHierarchy) continue;
				float t = col.Hit(ray);
				if (t >= 0 && t < best) { best = t; hit.collider = col; }
			}
			return hit.collider != null;
		}
	}

	public enum QueueMode { CompleteOthers, PlayNow }
	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

	public class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
		public WrapMode wrapMode;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public void AddEvent(AnimationEvent e) { events.Add(e); }
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1f;
		public float time;
		public bool enabled;
		internal bool fresh;
		public float length { get { return clip.length; } }
	}

	public class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		List<AnimationClip> clips = new List<AnimationClip>();
		List<string> names = new List<string>();
		[NonSerialized] List<AnimationState> states;
		[NonSerialized] readonly List<string> queue = new List<string>();

		List<AnimationState> States
		{
			get
			{
				if (states == null) states = clips.Select((c, i) => new AnimationState { name = names[i], clip = c }).ToList();
				return states;
			}
		}
		public void AddClip(AnimationClip c, string newName)
		{
			clips.Add(c); names.Add(newName);
			if (states != null) states.Add(new AnimationState { name = newName, clip = c });
		}
		public AnimationState this[string n] { get { return States.FirstOrDefault(s => s.name == n); } }
		public IEnumerator GetEnumerator() { return States.ToList().GetEnumerator(); }
		public bool isPlaying { get { return States.Any(s => s.enabled); } }
		public bool IsPlaying(string n) { AnimationState s = this[n]; return s != null && s.enabled; }

		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string n)
		{
			AnimationState s = this[n];
			if (s == null) return false;
			// As in Unity, the others stop and a clip that is already playing is not rewound.
			foreach (AnimationState o in States) if (o != s) o.enabled = false;
			queue.Clear();
			if (!s.enabled) { s.enabled = true; s.time = 0; s.fresh = true; }
			return true;
		}
		/// <summary>
		/// Unlike Unity there is no blend: fadeLength is ignored and the clip starts at once.
		/// </summary>
		public void CrossFade(string n, float fadeLength) { if (!IsPlaying(n)) Play(n); }
		public AnimationState PlayQueued(string n, QueueMode mode)
		{
			// PlayNow starts the clip from its beginning at once, even while it plays.
			if (mode == QueueMode.PlayNow || !isPlaying) { AnimationState s = this[n]; if (s != null) s.enabled = false; Play(n); }
			else queue.Add(n);
			return this[n];
		}

		void OnEnable() { if (playAutomatically && clip != null && !isPlaying) Play(clip.name); }

		// Advances the playing state; an event fires once when the clip time passes its time, and
		// its function is sent to this GameObject.
		internal void Tick(float dt)
		{
			AnimationState s = States.FirstOrDefault(x => x.enabled);
			if (s == null) return;
			float from = s.time, to = from + dt * s.speed;
			bool fresh = s.fresh;
			s.fresh = false;
			s.time = to;
			foreach (AnimationEvent e in s.clip.events.ToList())
				if ((e.time > from || (fresh && e.time == from)) && e.time <= to && s.enabled) gameObject.SendMessage(e.functionName);
			if (to < s.length || !s.enabled) return;
			if (s.clip.wrapMode == WrapMode.Loop) { s.time = to % s.length; s.fresh = true; return; }
			s.enabled = false;
			if (queue.Count > 0) { string next = queue[0]; queue.RemoveAt(0); AnimationState n = this[next]; if (n != null) { n.enabled = true; n.time = 0; n.fresh = true; } }
		}
	}

	public class Animator : Behaviour
	{
		public readonly List<string> triggers = new List<string>();
		/// <summary>
		/// Unlike Unity, the trigger is only recorded; no state machine reacts to it.
		/// </summary>
		public void SetTrigger(string n) { triggers.Add(n); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		[NonSerialized] public int plays;
		public void Play() { plays++; }
	}

	public class Texture2D : Object { }

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Material() { }
		/// <summary>
		/// Unlike Unity, which copies every property of the source, only the name is copied, so
		/// offset and scale go back to their defaults.
		/// </summary>
		public Material(Material source) { name = source.name; }
		/// <summary>
		/// The property name is ignored and the main texture always takes the value, unlike Unity,
		/// which sets the named property.
		/// </summary>
		public void SetTextureOffset(string property, Vector2 offset) { mainTextureOffset = offset; }
		public void SetTextureScale(string property, Vector2 scale) { mainTextureScale = scale; }
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		[NonSerialized] bool own;
		// As in Unity, reading 'material' gives this renderer its own copy of the shared material.
		public Material material
		{
			get { if (!own && sharedMaterial != null) { sharedMaterial = new Material(sharedMaterial); own = true; } return sharedMaterial; }
			set { sharedMaterial = value; own = true; }
		}
	}
	public class MeshRenderer : Renderer { }

	public enum TextAnchor { UpperLeft, UpperCenter, MiddleCenter }

	public class GUIStyleState { public Color textColor; }
	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		/// <summary>The labels drawn in this frame's OnGUI, for the host's screen.</summary>
		public static readonly List<string> labels = new List<string>();
		public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
	}

	/// <summary>A real HTTP GET run in the background; isDone when it ends, error set when it fails.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<string> task;
		public WWW(string url) { task = client.GetStringAsync(url); }
		public bool isDone { get { return task.IsCompleted; } }
		public string error { get { return task.IsFaulted || task.IsCanceled ? (task.Exception != null ? task.Exception.GetBaseException().Message : "canceled") : null; } }
		public string text { get { return task.Status == TaskStatus.RanToCompletion ? task.Result : ""; } }
	}
}
