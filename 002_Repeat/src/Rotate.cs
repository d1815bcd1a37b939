/*
 * Button-driven rotator. By default a press toggles continuous rotation of speed degrees per
 * physics step about rotationAxis. In indexed mode a press eases the local rotation to the next
 * entry of rotateIndexedRotations over 1.5 seconds, then wraps to the first entry after the last.
 * Continuous rotation follows the inherited loopBehaviour.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Rotate : ButtonControllable
{
	public Vector3 rotationAxis = Vector3.right;
	public float speed = .5f;
	[Header ("Rotate Specific: ")]
	public bool rotateOnStart;
	bool rotating;
	public bool singleRotation;
	public Vector3 singleRotationFinalRotation;

	public bool rotateIndexed;
	public List<Vector3> rotateIndexedRotations;
	bool rotatingIndexed;
	int rotateIndex = 0;

	void Start ()
	{
		base.Start ();
		rotating = rotateOnStart;
	}

	void Update ()
	{
	}

	void FixedUpdate ()
	{
		// Continuous rotation pauses whenever the current loop state does not match loopBehaviour.
		if (LoopState.CurrentIsInLoop && loopBehaviour == LoopBehaviour.inactiveInLoop)
			return;

		if (!LoopState.CurrentIsInLoop && loopBehaviour == LoopBehaviour.activeInLoop)
			return;

		if (rotating)
		{
			transform.Rotate (rotationAxis, speed);
		}
	}

	public override void ButtonPressed ()
	{
		if (rotateIndexed)
		{
			// Presses during an indexed turn are ignored, so the index advances only once per
			// finished turn.
			if (rotatingIndexed)
				return;

			StartCoroutine (RotateIndexed ());

		}
		else
		{
			rotating = !rotating;
			Debug.Log (transform.name + " Rotate: Button Toggle " + buttonId.ToString ());
		}
	}

	IEnumerator RotateIndexed ()
	{
		rotatingIndexed = true;
		Quaternion startRot = transform.localRotation;
		Quaternion endRot = Quaternion.Euler (rotateIndexedRotations[rotateIndex]);
		float t = 0;
		float time = 1.5f;
		while (t < time)
		{
			t += Time.deltaTime;
			transform.localRotation = Quaternion.Lerp (startRot, endRot, UtilityCurves.GetSmoothCurve ().Evaluate (t / time));
			yield return null;
		}
		transform.localRotation = endRot;
		rotateIndex++;
		if (rotateIndex >= rotateIndexedRotations.Count)
			rotateIndex = 0;

		rotatingIndexed = false;
	}


}
