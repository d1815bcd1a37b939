/*
 * Runs a trail along the challenge's spawn spline each time the linked ChallengeCoinHunt starts.
 * When the challenge starts, the trail moves to the start coin spawner and is cleared, and the
 * follower is set to cover the spline in half the challenge time, with the trail lifetime matched.
 * The follower's start event clears the trail again and enables it.
 */
using Repeat.Splines;
using UnityEngine;

public class ChallengeCoinHuntTrail : MonoBehaviour
{
    public TrailRenderer trail;
    public SplineFollower follower;
    public ChallengeCoinHunt challenge;
    void Start()
    {
        follower.container = challenge.spawnSpline;
        challenge.OnChallengeStarted.AddListener(() => {
            trail.transform.position = challenge.startCoinSpawner.transform.position;
            trail.Clear();
            // With a challenge time of 10, the trail lasts 5 s and the follower takes 5 s.
            trail.time = challenge.time/2;
            follower.durationInSecond = challenge.time/2;
            follower.StartFollower();
        });
        challenge.OnChallengeFailed.AddListener(() => {
        });
        // Clears the trail once more when the follower actually starts, then enables it.
        follower.onStarted.AddListener(() => {
            trail.Clear();
            trail.enabled = true;
        });
    }
}
