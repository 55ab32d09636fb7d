// Stand-in for Unity's runtime services (not Unity): Time, Application, PlayerPrefs kept in a file,
// Resources as a registry the host fills, Random, Input fed by the host, Screen and Debug.Log to
// Player.log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		internal static double timeD;
		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		public static float time { get { return (float)timeD; } }
		/// <summary>
		/// Each frame counts as a fixed 1/30 second scaled by timeScale, unlike Unity, which
		/// measures real frame time.
		/// </summary>
		internal static void Advance() { deltaTime = timeScale / 30f; timeD += deltaTime; }
		internal static void Reset() { timeD = 0; timeScale = 1f; deltaTime = 0; }
	}

	public enum RuntimePlatform { Android }

	public static class Application
	{
		public static bool quitRequested;
		public static string lastURL;
		public static string persistentDataPath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
				p = Path.GetFullPath(string.IsNullOrEmpty(p) ? "save" : p);
				Directory.CreateDirectory(p);
				return p;
			}
		}
		/// <summary>
		/// Always reports Android, whatever the host machine is.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int loadedLevel { get { return Engine.loadedLevel; } }
		public static void LoadLevel(int index) { Engine.LoadLevel(index); }
		/// <summary>
		/// Only sets a flag for the host to read; unlike a Unity player, nothing stops here.
		/// </summary>
		public static void Quit() { quitRequested = true; }
		/// <summary>
		/// Records and prints the address instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) { lastURL = url; Console.WriteLine("OpenURL " + url); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();
		static bool dirty;
		static string File;

		internal static void Load()
		{
			Flush();
			File = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
			values = System.IO.File.Exists(File)
				? JsonSerializer.Deserialize<Dictionary<string, string>>(System.IO.File.ReadAllText(File))
				: new Dictionary<string, string>();
			dirty = false;
		}
		internal static void Flush()
		{
			if (!dirty || File == null) return;
			System.IO.File.WriteAllText(File, JsonSerializer.Serialize(values));
			dirty = false;
		}
		static void Set(string key, string v) { values[key] = v; dirty = true; }
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			string v; int r;
			return values.TryGetValue(key, out v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out r) ? r : defaultValue;
		}
		public static void SetString(string key, string value) { Set(key, value); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v; return values.TryGetValue(key, out v) ? v : defaultValue; }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Func<GameObject>> builders = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<string, GameObject> assets = new Dictionary<string, GameObject>();

		/// <summary>Host call: a prefab under this path, built once on first load, outside the scene.</summary>
		public static void Register(string path, Func<GameObject> build) { builders[path] = build; assets.Remove(path); }
		public static Object Load(string path)
		{
			GameObject go;
			if (assets.TryGetValue(path, out go)) return go;
			Func<GameObject> build;
			if (!builders.TryGetValue(path, out build)) return null;
			Engine.assetDepth++;
			try { go = build(); }
			finally { Engine.assetDepth--; }
			assets[path] = go;
			return go;
		}
		internal static void Clear() { builders.Clear(); assets.Clear(); }
	}

	public static class Random
	{
		static System.Random rng = new System.Random(0);
		static int seedValue;
		public static int seed { get { return seedValue; } set { seedValue = value; rng = new System.Random(value); } }
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		/// <summary>
		/// NextDouble is below 1, so max itself is never returned, unlike Unity's float Range,
		/// which includes both ends.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.magnitude > 1f);
				return v;
			}
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		static bool mouseDown;
		static Vector3 mouse;
		static KeyCode key;
		/// <summary>Host call: what the mouse does in the next frame.</summary>
		public static void Feed(bool down, Vector3 position) { mouseDown = down; mouse = position; }
		/// <summary>Host call: a key pressed in the next frame.</summary>
		public static void FeedKey(KeyCode k) { key = k; }
		internal static void Clear() { mouseDown = false; key = KeyCode.None; }
		public static Vector3 mousePosition { get { return mouse; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetKeyDown(KeyCode k) { return k != KeyCode.None && key == k; }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 by 720 screen, unlike Unity's, which reports the real window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout;
	}

	public static class Debug
	{
		static StreamWriter log;
		public static void Log(object message)
		{
			if (log == null) log = new StreamWriter(Path.Combine(Application.persistentDataPath, "Player.log"), true);
			log.WriteLine(message);
		}
		internal static void LogException(Exception e) { Log("Exception: " + e); }
		internal static void Flush() { if (log != null) log.Flush(); }
		internal static void Close() { if (log != null) log.Dispose(); log = null; }
	}
}
