/*
 * Wiggles the object about its starting local rotation by a curve sampled at accumulated,
 * speed-scaled time.
 */
using UnityEngine;

public class RotationWiggle : MonoBehaviour
{
	public Vector3 axis;
	public AnimationCurve offsetCurve;

	public float offsetMultiplier = 10f;
	public float speed = 1f;

	private float time;
	private Quaternion defaultRot;

	void Start ()
	{
		defaultRot = transform.localRotation;
	}

	void Update ()
	{
		time += Time.deltaTime * speed;

		// The offset is added to the stored starting angles rather than accumulated, so the
		// rotation never drifts.
		transform.localRotation = Quaternion.Euler (defaultRot.eulerAngles + axis * offsetMultiplier * offsetCurve.Evaluate (time));
	}
}
