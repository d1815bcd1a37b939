/*
 * Carries the player along a spline. On entering the trigger, the pivot that the SplineFollower
 * moves is aligned to the player and set as the controller's vehicle parent, with gravity off.
 * When the follower finishes, the player is released with gravity on again, optionally with a new
 * velocity and a forced bubble suit inflation.
 */
using FMODUnity;
using UnityEngine;
using UnityEngine.Events;

public class PlayerTransportSpline : MonoBehaviour
{

    [Header("References: ")]
    public PlayerTrigger playerTrigger;
    public Transform playerPivot;
    public SplineFollower follower;

    public float speedAtReleaseMultiplier = 1f;
    public bool setSpeedAtRelease;
    public bool inflateAtRelease;

    private PlayerController c;

    /// <summary>
    /// Update records the player's per-frame displacement here, which gives the travel direction at
    /// release.
    /// </summary>
    Vector3 lastFramePosition,
        lastFrameDeltaPos;

    void Start()
    {
        playerTrigger.onPlayerEnteredWithReference.AddListener(PlayerEntered);
    }

    public void PlayerEntered(Collider col)
    {
        PlayerEntered(col.transform.root.GetComponent<PlayerController>());
    }

    private void Update()
    {
        if(c != null)
        {
            lastFrameDeltaPos = c.transform.position - lastFramePosition;
            lastFramePosition = c.transform.position;
        }
    }

    public void PlayerEntered(PlayerController c)
    {
        this.c = c;
        // The pivot starts from the player's own position and rotation before the follower starts
        // moving it.
        playerPivot.transform.position = c.transform.position;
        playerPivot.transform.rotation = c.transform.rotation;

        c.vehicleParent = playerPivot;
        c.vehicleType = PlayerController.VehicleType.instant;
        c.GetRigidbody().useGravity = false;

        follower.StartFollower();

        // Removing before adding keeps a single listener when the player enters again.
        follower.onFinished.RemoveListener(ReleasePlayer);
        follower.onFinished.AddListener(ReleasePlayer);
    }

    public void ReleasePlayer()
    {
        c.vehicleParent = null;
        c.vehicleType = PlayerController.VehicleType.instant;
        c.GetRigidbody().useGravity = true;

        if (setSpeedAtRelease)
        {
            // The direction is normalized, so speedAtReleaseMultiplier is the release speed
            // itself, e.g. 5 gives 5 units per second along the last frame's motion.
            c.GetRigidbody().velocity = lastFrameDeltaPos.normalized * speedAtReleaseMultiplier;
            Debug.Log("spline leave velocity:  " + (lastFrameDeltaPos * speedAtReleaseMultiplier).ToString());
        }

        if (inflateAtRelease)
        {
            c.GetComponent<BubbleSuit>().ForceInflate();
        }
    }
}
