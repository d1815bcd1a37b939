/*
 * Moves an object along a spline in a coroutine, advancing a normalized position t from 0, or from
 * the point nearest the follower, to 1 by frame time over durationInSecond. Each step places the
 * follower and, with AffectRotationUp.up, turns it to the tangent. onStarted, onMoved and
 * onFinished fire at those stages, and a SplineEvent fires when t passes its point.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Splines;

/// <summary>
/// Moves the follower along the container's spline over durationInSecond
/// </summary>
public class SplineFollower : MonoBehaviour
{
    public enum AffectRotationUp { none, up }

    [System.Serializable]
    public class SplineEvent
    {
        [Range(0, 1)] public float point;
        public UnityEvent onPointReached = new UnityEvent();
    }

    public SplineContainer container;
    public GameObject follower;
    public float durationInSecond = 10;
    public bool autoStart;
    public bool startAtClosestToSpline;
    public AffectRotationUp affectRotationType = AffectRotationUp.up;
    public List<SplineEvent> splineEvents;

    public UnityEvent onStarted, onMoved, onFinished;

    Coroutine followCoroutine;

    public void Start()
    {
        if (follower == null)
            follower = gameObject;

        if (autoStart)
            StartFollower();
    }

    public void StartFollower()
    {
        if (follower == null)
            follower = gameObject;

        // Restarting stops the running pass first, so only one coroutine moves the follower, and
        // the new pass starts over.
        if (followCoroutine != null)
            StopCoroutine(followCoroutine);
        followCoroutine = StartCoroutine(FollowCoroutine());
    }

    IEnumerator FollowCoroutine()
    {
        float t = 0;
        if (startAtClosestToSpline)
            SplineUtility.GetNearestPoint(container.Spline, container.transform.InverseTransformPoint(follower.transform.position), out _, out t);

        Move(t);
        onStarted.Invoke();
        while (t < 1)
        {
            yield return null;
            float last = t;
            t = Mathf.Min(1, t + Time.deltaTime / durationInSecond);
            Move(t);
            onMoved.Invoke();
            foreach (var splineEvent in splineEvents)
            {
                // An event fires when its point lies in (last, t]: a point at the starting t, such
                // as 0, is never reached, while 1 fires on the final step.
                if (splineEvent.point > last && splineEvent.point <= t)
                    splineEvent.onPointReached.Invoke();
            }
        }

        followCoroutine = null;
        onFinished.Invoke();
    }

    void Move(float t)
    {
        follower.transform.position = container.EvaluatePosition(t);
        if (affectRotationType == AffectRotationUp.up)
            follower.transform.rotation = Quaternion.LookRotation(container.EvaluateTangent(t), container.EvaluateUpVector(t));
    }
}
