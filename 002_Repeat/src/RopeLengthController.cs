/*
 * Sets an Obi rope's length to its original rest length plus an offset, through the rope cursor on
 * every frame while setLength is on. ChangeRopeLength eases the offset to targetLengthOffset over
 * a given time. ReleaseRope eases stretchingScale to 1 over three seconds and then disables each
 * listed attachment.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Obi;

public class RopeLengthController : MonoBehaviour
{
	public bool setLength;
	public float lengthOffset;
	public float targetLengthOffset;
	float origLength;

	ObiRopeCursor cursor;
	ObiRope rope;

	public ObiParticleAttachment[] attachmentsToRelease;

	void Start ()
	{
		rope = GetComponent<ObiRope> ();
		cursor = GetComponent<ObiRopeCursor> ();

		origLength = rope.restLength;
	}

	public void ChangeRopeLength (float time)
	{
		StartCoroutine (ChangeRopeLengthCoroutine (time));
	}

	IEnumerator ChangeRopeLengthCoroutine (float time)
	{
		float t = 0;
		float startLengthOffset = lengthOffset;

		while (t < time)
		{
			t += Time.deltaTime;
			// t advances before the lerp, so the last frame reaches t / time ≥ 1, which Lerp
			// clamps to the target offset.
			lengthOffset = Mathf.Lerp (startLengthOffset, targetLengthOffset, t / time);
			yield return null;
		}
	}

	// Update is called once per frame
	void Update ()
	{
		if (setLength)
		{
			cursor.ChangeLength (origLength + lengthOffset);
		}
	}

	public void ReleaseRope ()
	{
		StartCoroutine (ReleaseRopeCoroutine ());
	}

	IEnumerator ReleaseRopeCoroutine ()
	{
		float t = 0;
		float time = 3f;
		float scalestart = rope.stretchingScale;
		while (t < time)
		{
			rope.stretchingScale = Mathf.Lerp (scalestart, 1f, t / time);
			t += Time.deltaTime;
			yield return null;
		}

		foreach (ObiParticleAttachment a in attachmentsToRelease)
			a.enabled = false;
	}

}
