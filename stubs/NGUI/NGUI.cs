// Small working replacement for the NGUI asset (outside code that can't be had here): widgets
// that hold their text, sprite, colour and value, a grid that lays its children out, the alpha
// tween, the UI camera and buttons that call their EventDelegates on click.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UIProgressBar : MonoBehaviour
{
	[SerializeField] float mValue = 1f;
	public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public int maxPerLine;

	/// <summary>Puts the active children in cells, row by row, maxPerLine to a row (0: one row).</summary>
	public void Reposition()
	{
		int i = 0;
		foreach (Transform t in transform)
		{
			if (!t.gameObject.activeSelf) continue;
			int x = maxPerLine > 0 ? i % maxPerLine : i, y = maxPerLine > 0 ? i / maxPerLine : 0;
			t.localPosition = new Vector3(x * cellWidth, -y * cellHeight, t.localPosition.z);
			i++;
		}
	}
}

public class TweenAlpha : MonoBehaviour
{
	public float from = 1f, to = 1f, duration;
	[NonSerialized] float elapsed;
	[NonSerialized] float current = 1f;

	public float value
	{
		get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.alpha : current; }
		set { current = value; UIWidget w = GetComponent<UIWidget>(); if (w != null) w.alpha = value; }
	}

	/// <summary>Fades the object's widget from its alpha now to 'alpha' over 'duration' seconds.</summary>
	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha t = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
		t.from = t.value; t.to = alpha; t.duration = duration; t.elapsed = 0;
		if (duration <= 0f) { t.value = alpha; t.enabled = false; }
		else t.enabled = true;
		return t;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float k = Mathf.Clamp01(elapsed / duration);
		value = from + (to - from) * k;
		if (k >= 1f) enabled = false;
	}
}

public class UICamera : MonoBehaviour
{
	/// <summary>The camera of the first active UICamera.</summary>
	public static Camera mainCamera
	{
		get
		{
			UICamera u = (UICamera)UnityEngine.Object.FindObjectOfType(typeof(UICamera));
			return u == null ? null : u.GetComponent<Camera>();
		}
	}
}

[Serializable]
public class EventDelegate
{
	public MonoBehaviour target;
	public string methodName;
	public EventDelegate(MonoBehaviour target, string methodName) { this.target = target; this.methodName = methodName; }

	public void Execute()
	{
		MethodInfo m = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
		try { m.Invoke(target, null); }
		catch (TargetInvocationException e) { Debug.Log("Exception: " + e.InnerException); }
	}
	public static void Execute(List<EventDelegate> list) { foreach (EventDelegate d in list.ToArray()) d.Execute(); }
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	void OnClick() { if (enabled) EventDelegate.Execute(onClick); }
}
