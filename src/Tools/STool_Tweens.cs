using UnityEngine;
using Core.Global;

/// <summary>
/// Tween calls written as methods of the tween; they hand on to SCore_Tweens.
/// </summary>
public static class STool_Tweens
{
	public static void PlayTweenForward(this UITweener tween)
	{
		SCore_Tweens.PlayTweenForward(tween);
	}
	public static void ResetTween(this UITweener tween)
	{
		SCore_Tweens.ResetTween(tween);
	}

	/// <summary>
	/// Sets the timing and curve only; playing stays with the caller.
	/// </summary>
	public static void SetFastParams(this UITweener tween, float duration, float delay, AnimationCurve curve)
	{
		tween.duration = duration;
		tween.delay = delay;
		tween.animationCurve = curve;
	}

	/// <summary>
	/// Stops every tween on the object where it stands.
	/// </summary>
	public static void DeactivateAllTweens(GameObject obj)
	{
		foreach (UITweener tween in obj.GetComponents<UITweener>())
			tween.enabled = false;
	}
}
