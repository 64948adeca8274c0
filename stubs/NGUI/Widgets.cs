// Stand-in for NGUI, the UI widget plug-in the game's scene used: only the widgets, the click
// listener and the tween that the game scripts and the player call.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1f;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
}

public class UIImageButton : MonoBehaviour
{
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	public static UIEventListener Get(GameObject go)
	{
		var listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}
}

/// <summary>While enabled, fades its object's widget to alpha 0 over its duration.</summary>
public class TweenAlpha : MonoBehaviour
{
	public float duration = 1f;

	void Update()
	{
		var widget = GetComponent<UIWidget>();
		if (widget != null)
			widget.alpha = System.Math.Max(0f, widget.alpha - Time.deltaTime / duration);
	}
}

/// <summary>Delivers taps to widgets, as NGUI's camera does.</summary>
public static class UICamera
{
	/// <summary>A tap reaches onClick only while the widget is active in the hierarchy and its collider is enabled.</summary>
	public static bool Tap(GameObject widget)
	{
		if (!widget.activeInHierarchy || widget.collider == null || !widget.collider.enabled)
			return false;
		var listener = widget.GetComponent<UIEventListener>();
		if (listener != null && listener.onClick != null)
			listener.onClick(widget);
		return true;
	}
}
