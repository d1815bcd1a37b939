/*
 * Drives a reactor heartbeat: Start begins a looping heartbeat sound, and each listener callback
 * replays a dimming animation on the spot lights and on a post-process volume weight. Spot light
 * intensities are captured once in Start as the baseline that the dim curve multiplies. Update
 * sends the inspector pitch value to the emitter only when it changes.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

public class ReactorManager : MonoBehaviour
{
	[Header ("Light")]
	public Light[] reactorSpotLights;
	public AnimationCurve heartBeatDim;

	private HDAdditionalLightData[] lightData;
	private float[] initIntensity;

	private Coroutine dimCoroutine;

	[Header ("Audio")]
	[Range (-24f, 24f)]
	public float currentHeartBeatSpeed;
	[SerializeField]
	private LoopEmitter heartBeatEmitter;
	[SerializeField]
	private EventEmitterCallbackListener callbackListener;
	[SerializeField]
	private LoopEmitter windAudio;

	public Volume volume;
	public AnimationCurve volumeWeight;
	void Start () 
	{		
		initIntensity = new float[reactorSpotLights.Length];
		lightData = new HDAdditionalLightData[reactorSpotLights.Length];
		for (int i = 0; i < reactorSpotLights.Length; i++)
		{
			lightData[i] = reactorSpotLights[i].GetComponent<Light> ().GetComponent<HDAdditionalLightData> ();
			initIntensity[i] = lightData[i].intensity;
		}

		heartBeatEmitter.Play ();
		callbackListener.StartListening ();
		// A new callback stops a dim that is still running before restarting, so two coroutines
		// never set the lights at once.
		callbackListener.onCallbackReached.AddListener ((string name) => 
		{
			if (dimCoroutine != null)
				StopCoroutine (dimCoroutine);
			dimCoroutine = StartCoroutine (LightHeartBeatDimCoroutine ());
		});
		
	}

	/// <summary>
	/// Starts outside the -24 to 24 range, so the first Update always sends the pitch.
	/// </summary>
	private float memFrameHeartBeatSpeed = 10000f;
	void Update () 
	{
		if (memFrameHeartBeatSpeed != currentHeartBeatSpeed)
		{
			heartBeatEmitter.SetParameter ("HeartBeatPitch", currentHeartBeatSpeed);
			memFrameHeartBeatSpeed = currentHeartBeatSpeed;
		}

	}

	private System.Collections.IEnumerator LightHeartBeatDimCoroutine ()
	{
		float t = 0;
		// The animation runs until the time of the curve's last key. Both curves are sampled at
		// the same t.
		float time = heartBeatDim.keys[heartBeatDim.keys.Length - 1].time;
		while (t < time)
		{
			float mult = heartBeatDim.Evaluate (t);
			for (int i = 0; i < reactorSpotLights.Length; i++)
				lightData[i].SetIntensity (initIntensity[i] * mult);

			volume.weight = volumeWeight.Evaluate (t);
			t += Time.deltaTime;
			yield return null;
		}

	}
}
