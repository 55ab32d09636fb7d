// The start: the Unity player's part. Registers the prefabs and the scenes (0 the bootstrap,
// 1 to 16 the maps, which hold only art), loads scene 0, and carries out typed commands.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
	public static void Start(int seed)
	{
		Engine.Reset();
		UnityEngine.Random.seed = seed;
		Prefabs.Register();
		Engine.RegisterScene(0, Bootstrap.Build);
		for (int i = 1; i <= 16; i++) Engine.RegisterScene(i, () => { });
		Application.LoadLevel(0);
	}

	/// <summary>Carries out one command line; returns what it prints.</summary>
	public static string Run(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return "";
		switch (w[0])
		{
			case "wait":
				Engine.Run(Number(w[1]));
				return "";
			case "click":
			case "press":
				GameObject go = GameObject.Find(w[1]);
				if (go == null) return "no active object " + w[1] + "\n";
				go.SendMessage("OnPress", true);
				Engine.Run(w[0] == "press" ? Number(w[2]) : 1f / 30f);
				go.SendMessage("OnPress", false);
				if (w[0] == "click") { go.SendMessage("OnClick"); Engine.Frame(); }
				return "";
			case "tap":
				Input.Feed(true, new Vector3(Number(w[1]), Number(w[2]), 0));
				Engine.Frame();
				return "";
			case "key":
				Input.FeedKey(KeyCode.Escape);
				Engine.Frame();
				return "";
			case "screen":
				return Screen(w.Length > 1 ? w[1] : null);
			default:
				return "unknown command " + w[0] + "\n";
		}
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Every active label's text, sprite name and progress value, by object path.</summary>
	public static string Screen(string under)
	{
		StringBuilder sb = new StringBuilder();
		foreach (GameObject go in Engine.Objects)
		{
			if (!go.activeInHierarchy) continue;
			string path = Path(go.transform);
			if (under != null && !("/" + path + "/").Contains("/" + under + "/")) continue;
			UILabel label = go.GetComponent<UILabel>();
			UISprite sprite = go.GetComponent<UISprite>();
			UIProgressBar bar = go.GetComponent<UIProgressBar>();
			if (label != null) sb.Append(path).Append(": ").Append(label.text.Replace("\n", "\\n")).Append('\n');
			if (sprite != null) sb.Append(path).Append(" [").Append(sprite.spriteName).Append("]\n");
			if (bar != null) sb.Append(path).Append(" = ").Append(bar.value.ToString("0.00", CultureInfo.InvariantCulture)).Append('\n');
		}
		if (under == null) foreach (string g in GUI.labels) sb.Append("GUI: ").Append(g).Append('\n');
		return sb.ToString();
	}

	public static string Path(Transform t) { return t.parent == null ? t.name : Path(t.parent) + "/" + t.name; }
}
