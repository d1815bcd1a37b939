/*
 * When the player enters this object's trigger, a head is freed from the HandsHeadMaster and
 * parented to a follower, which then starts moving along its spline. The loop is forced to
 * ForwardBack, and the player is handed to the transport spline. A coroutine then keeps changing
 * that spline's speed over elapsed time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HeadTheft : MonoBehaviour
{

	public Transform followerTransform;
	public SplineFollower splineFollower;
	public PlayerTransportSpline transportSpline;
	public Animator playerCamAnimator;
	public AnimationCurve timeToDurationInSecondsofTransportSpline;


	void Start()
	{
		GetComponent<PlayerTrigger>().onPlayerEntered.AddListener(delegate
		{
			var head = FindObjectOfType<HandsHeadMaster>().FreeHead();
			// The follower moves onto the head first, so that after reparenting the head sits at
			// the follower's origin.
			followerTransform.transform.position = head.transform.position;
			head.transform.parent = followerTransform;
			splineFollower.StartFollower();
			LoopState.ForceLoopState(SelectedLoop.ForwardBack);

			transportSpline.PlayerEntered(FindObjectOfType<PlayerController>());
			StartCoroutine(PlayerCatchCoroutine());
		});
	}

	IEnumerator PlayerCatchCoroutine()
	{
		float t = 0;
		SplineFollower playerSplineFollower = transportSpline.GetComponent<SplineFollower>();
		playerCamAnimator.SetBool("WiggleFast", true);

		while (true)
		{
			t += Time.deltaTime;
			// The curve maps seconds since the catch to the player follower's durationInSecond,
			// and it is evaluated again every frame.
			playerSplineFollower.durationInSecond = timeToDurationInSecondsofTransportSpline.Evaluate(t);
			yield return null;
		}
	}
}
