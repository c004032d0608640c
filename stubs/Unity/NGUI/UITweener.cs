// Stand-in for NGUI's tweens: UITweener and the TweenAlpha/TweenColor/TweenPosition/TweenScale the scripts use.
// An enabled tween runs on Time.deltaTime: it waits `delay` seconds from the start of a play, moves its factor
// towards 1 (forward) or 0 (reverse) by deltaTime/duration a frame, and at the end sets the factor exactly,
// samples the end value, disables itself and fires onFinished.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public AnimationCurve animationCurve;
	public float delay;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float factor;
	bool forward = true;
	bool started;
	float waited;

	public float tweenFactor
	{
		get { return factor; }
		set { factor = Math.Clamp(value, 0f, 1f); }
	}

	public void PlayForward()
	{
		Play(true);
	}

	public void PlayReverse()
	{
		Play(false);
	}

	void Play(bool isForward)
	{
		forward = isForward;
		if (!enabled)
		{
			enabled = true;
			started = false;
		}
	}

	public void ResetToBeginning()
	{
		started = false;
		factor = forward ? 0f : 1f;
		Sample(factor, false);
	}

	void Update()
	{
		if (!started)
		{
			started = true;
			waited = 0f;
		}
		if (waited < delay)
		{
			waited += Time.deltaTime;
			return;
		}

		float step = duration > 0f ? Time.deltaTime / duration : 1f;
		factor += forward ? step : -step;
		if (forward ? factor < 1f : factor > 0f)
		{
			Sample(factor, false);
			return;
		}
		factor = forward ? 1f : 0f;
		Sample(factor, true);
		enabled = false;
		started = false;
		EventDelegate.Execute(onFinished);
	}

	// Applies the value at `factor` through the curve (unclamped output, curves may overshoot); linear without one.
	public void Sample(float factor, bool isFinished)
	{
		float f = Math.Clamp(factor, 0f, 1f);
		OnUpdate(animationCurve != null ? animationCurve.Evaluate(f) : f);
	}

	protected abstract void OnUpdate(float f);
}

// Drives the alpha of the UIRect (UIWidget/UIPanel) on its own object; without one it only keeps the value.
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	float ownValue = 1f;

	public float value
	{
		get
		{
			UIRect rect = GetComponent<UIRect>();
			return rect != null ? rect.alpha : ownValue;
		}
		set
		{
			UIRect rect = GetComponent<UIRect>();
			if (rect != null)
				rect.alpha = value;
			ownValue = value;
		}
	}

	protected override void OnUpdate(float f)
	{
		value = from + (to - from) * f;
	}
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	protected override void OnUpdate(float f)
	{
		GetComponent<UIWidget>().color = new Color(from.r + (to.r - from.r) * f, from.g + (to.g - from.g) * f,
			from.b + (to.b - from.b) * f, from.a + (to.a - from.a) * f);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float f)
	{
		transform.localPosition = from + (to - from) * f;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float f)
	{
		transform.localScale = from + (to - from) * f;
	}
}
