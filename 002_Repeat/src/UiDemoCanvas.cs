/*
 * Makes its CanvasGroup transparent at Start. Its coroutines ramp alpha between 0 and 1 along the
 * shared smooth curve, using scaled frame time, so a zero time scale stalls them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UiDemoCanvas : MonoBehaviour
{
	CanvasGroup c;
	// Start is called before the first frame update
	void Start()
	{
		c = GetComponent<CanvasGroup>();
		c.alpha = 0;
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void Show()
	{
	}

	IEnumerator ShowCoroutine(float time)
	{
		float t = 0;
		while (t < time)
		{
			t += Time.deltaTime;
			c.alpha = Mathf.Lerp(0, 1, UtilityCurves.GetSmoothCurve().Evaluate(t / time));
			yield return null;
		}
	}

	public void Hide()
	{
	}

	IEnumerator HideCoroutine(float time)
	{
		float t = 0;
		while (t < time)
		{
			t += Time.deltaTime;
			c.alpha = Mathf.Lerp(1, 0, UtilityCurves.GetSmoothCurve().Evaluate(t / time));
			yield return null;
		}
	}
}
