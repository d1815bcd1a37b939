/*
 * Moves a platform back and forth along its own up axis between two offsets while spinning it
 * about Y, with the progress shaped by a curve. In fixed steps, time runs from 0 to
 * movementTimeFromLimitToLimit and back, flipping direction and firing an event at each end. Move
 * maps time divided by the duration through the curve onto the positions and rotations computed
 * once in Start.
 */
using UnityEngine;
using UnityEngine.Events;

[SelectionBase]
public class PlatformMovement : MonoBehaviour
{
    [Tooltip("has to be from 0 to 1 on both axis ")]
    public AnimationCurve movementCurve;
    public Vector2 YmovementLimits;

    /// <summary>
    /// A value of 360 gives one full turn per leg, so the platform faces the same way at both ends.
    /// </summary>
    public float rotationAddition = 360;
    /// <summary>
    /// The initial value of time, used to phase-shift platforms; an offset outside the range is
    /// clamped at the first step.
    /// </summary>
    public float startTimeOffset;
    public float movementTimeFromLimitToLimit = 1f;

    Vector3 upperPosition, lowerPosition;
    Vector3 upperRotation, lowerRotation;
    float time;
    bool moveUp;

    public UnityEvent OnMoveUpStarted;
    public UnityEvent OnMoveDownStarted;

    // Start is called before the first frame update
    void Start()
    {
        time = startTimeOffset;
        moveUp = true;
        OnMoveUpStarted.Invoke();
        CalculateLimitPositions();
    }

    void FixedUpdate()
    {
        Move();
        // Move runs before this clamp, so one step can sample the curve slightly past either end.
        if (time > movementTimeFromLimitToLimit)
        {
            moveUp = false;
            OnMoveDownStarted.Invoke();
            time = movementTimeFromLimitToLimit;
        }
        if (time < 0)
        {
            OnMoveUpStarted.Invoke();
            moveUp = true;
            time = 0;
        }

        if (moveUp)
            time += Time.fixedDeltaTime;
        else
            time -= Time.fixedDeltaTime;
    }

    void Move()
    {
        float t = movementCurve.Evaluate(time / movementTimeFromLimitToLimit);
        transform.position = Vector3.Lerp(lowerPosition, upperPosition, t);
        transform.rotation = Quaternion.Euler(Vector3.Lerp(lowerRotation, upperRotation, t));
    }

    void CalculateLimitPositions()
    {
        // The limits are measured from the pose at Start; later changes to the transform are not
        // followed.
        lowerPosition = transform.position + transform.up * YmovementLimits.x;
        upperPosition = transform.position + transform.up * YmovementLimits.y;
        lowerRotation = transform.rotation.eulerAngles;
        upperRotation = lowerRotation + new Vector3(0, rotationAddition, 0);
    }

    void OnDrawGizmos()
    {
        // In edit mode the limits are recomputed from the current pose, so the gizmos follow
        // editing; during play they show the stored path.
        if (!Application.isPlaying)
        {
            CalculateLimitPositions();
        }
        Gizmos.DrawLine(lowerPosition, upperPosition);
        Gizmos.DrawSphere(upperPosition, 1);
        Gizmos.DrawSphere(lowerPosition, 1);
    }
}
