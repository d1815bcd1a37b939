/*
 * Coroutine helpers that fade a CanvasGroup from its current alpha to a target over a length in
 * unscaled seconds, shaped by an easing function; the shorter overload uses linear easing.
 */
using System.Collections;
using UnityEngine;

public static class UIHelper
{
	public delegate float EasingFunction(float x);

	public static IEnumerator CrossFadeCanvasGroup(CanvasGroup target, float to, float length)
	{
		return CrossFadeCanvasGroup(target, to, length, Ease_Linear);
	}

	public static IEnumerator CrossFadeCanvasGroup(CanvasGroup target, float to, float length, EasingFunction ease)
	{
		float time = 0f;
		float from = target.alpha;

		// Mathf.Lerp clamps its t, so overshooting on the last frame lands exactly on the target.
		do
		{
			yield return null;
			time += Time.unscaledDeltaTime;
			target.alpha = Mathf.Clamp01(Mathf.Lerp(from, to, ease(time / length)));
		}
		while (time < length);
	}

	public static float Ease_Linear(float x) => x;
	public static float Ease_Cubic(float x) => x * x * x;
	public static float Ease_InOutCubic(float x) => x < 0.5 ? 4 * x * x * x : 1 - Mathf.Pow(-2 * x + 2, 3) / 2;
}
