/*
 * Spins the object by speed turns per second about the axis, using unscaled time so time scale
 * does not affect it.
 */
using UnityEngine;

public class RotateAroundAxis : MonoBehaviour
{
	public Vector3 axis = Vector3.forward;
	public float speed = 1f;

	private void Update ()
	{
		transform.eulerAngles += axis * speed * 360f * Time.unscaledDeltaTime;
	}
}
