/*
 * Place where a collected ring is shown as a trophy. SetCollected snaps a ring straight onto the
 * trophy point. CatchRing detaches the ring and animates it there, then fires onRingPlaced, plays
 * a sound and runs a fading wobble. ReportCompleted spawns the completion effect only once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FMODUnity;
using UnityEngine.Events;


public class RingBase : MonoBehaviour
{
	public Transform dogPos;
	public Transform trophyPos;
	public AnimationCurve landWobbleAnimCurve;

	[SerializeField]
	StudioEventEmitter confettiBoomEmitter;
	[SerializeField]
	StudioEventEmitter ringPlacedEmitter;

	bool alreadyCompleted;
	[SerializeField]
	GameObject vfxPrefab;


	[SerializeField]
	private UnityEvent onRingPlaced;
	public void ReportCompleted ()
	{
		if(!alreadyCompleted)
		{
			alreadyCompleted = true;
			GameObject.Instantiate(vfxPrefab, transform.position, transform.rotation, transform);
		}
	}

	public void SetCollected (GameObject ring)
	{
		ring.transform.parent = null;
		ring.transform.position = trophyPos.transform.position;
		// The trophy pose is the trophy point's rotation flipped 180° about Z, the same pose that
		// PlaceRing settles on.
		ring.transform.rotation = Quaternion.Euler (trophyPos.transform.rotation.eulerAngles + new Vector3(0, 0, 180f));
	}

	public void CatchRing (GameObject ring)
	{
		ring.transform.parent = null;
		StartCoroutine (PlaceRing (ring));
	}

	IEnumerator PlaceRing (GameObject ring)
	{
		Quaternion targetRot = Quaternion.Euler (trophyPos.transform.rotation.eulerAngles + new Vector3(0, 0, 180f));
		float t = 0;
		// The ring moves at 20 units per second until it is within 0.1 units, while its rotation
		// eases toward the target. The final assignments then snap it exactly into place.
		while ((ring.transform.position - trophyPos.transform.position).magnitude > 0.1f)
		{
			ring.transform.position = Vector3.MoveTowards (ring.transform.position, trophyPos.transform.position, Time.deltaTime * 20f);
			ring.transform.rotation = Quaternion.Slerp (ring.transform.rotation, targetRot, Time.deltaTime * 12f);
			t += Time.deltaTime;
			yield return null;
		}
		ring.transform.position = trophyPos.transform.position;
		ring.transform.rotation = targetRot;
		// Starting the wobble at 0.2 keeps the divisor t * 60 non-zero. At t = 0.2 the tilt is
		// sin(8) / 12 * 90, about 7.4°, and its bound of 1.5 / t degrees falls to 0.25° by t = 6.
		t = 0.2f;
		onRingPlaced.Invoke();
		ringPlacedEmitter.Play();

		while (t < 6)
		{
			ring.transform.rotation = targetRot * Quaternion.Euler (new Vector3 (0, 0, Mathf.Sin (t * 40f) / (t * 60f) * 90));
			t += Time.deltaTime;
			yield return null;
		}
	}
	
}
