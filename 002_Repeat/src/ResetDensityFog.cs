/*
 * Plays a fog-density animation that follows the player. Each frame, the local fog's mean free
 * path is set from a curve while the object moves to the player's position, and onMidEvent fires
 * once after 0.8 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class ResetDensityFog : MonoBehaviour
{
	public LocalVolumetricFog volume;
	public AnimationCurve densityFogDistanceCurve;

	public UnityEvent onMidEvent;

	public void StartFadeOut ()
	{
		StartCoroutine (FadeInOut ());
	}

	IEnumerator FadeInOut ()
	{
		PlayerController player = FindObjectOfType<PlayerController> ();

		float t = 0;
		// The animation lasts until the time of the curve's last key.
		float time = densityFogDistanceCurve.keys[densityFogDistanceCurve.keys.Length - 1].time;
		bool onmid = false;
		while (t < time)
		{
			volume.parameters.meanFreePath = densityFogDistanceCurve.Evaluate (t);
			t += Time.deltaTime;
			if (t > 0.8f && !onmid)
			{
				onmid = true;
				onMidEvent.Invoke ();
			}

			transform.position = player.transform.position;

			yield return null;
		}
	}
}
