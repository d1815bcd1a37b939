using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[RequireComponent(typeof(CanvasGroup))]
public class UiSetCanvasAlphaOnMenu : MonoBehaviour
{
	CanvasGroup group;
	// Start is called before the first frame update
	void Start()
	{
		group = GetComponent<CanvasGroup>();
		GameMaster.OnPause.AddListener(MenuStateChanged);
		GameMaster.OnUnpause.AddListener(MenuStateChanged);
	}

	// Update is called once per frame
	void Update()
	{
	}

	public void MenuStateChanged()
	{
		Debug.Log("paused state changed " + GameMaster.paused);
		// Stopping the running fade keeps two fades from fighting over the alpha.
		StopAllCoroutines();
		if (GameMaster.paused)
		{
			// The group hides while paused and shows again on unpause, over 0.5 seconds.
			StartCoroutine(CrossFadeGroupAlpha(0));
		}
		else
		{
			StartCoroutine(CrossFadeGroupAlpha(1));
		}
	}

	IEnumerator CrossFadeGroupAlpha(float targetVal)
	{
		float t = 0f;
		float time = 0.5f;
		float a = group.alpha;
		float startVal = a;

		while (t < time)
		{
			a = Mathf.Lerp(startVal, targetVal, UtilityCurves.GetSmoothCurve().Evaluate(t / time));
			group.alpha = a;
			t += Time.unscaledDeltaTime;
			yield return null;
		}
		group.alpha = targetVal;
	}

}
