/*
 * Moves a platform between startPoint and endPoint in six modes, started or paused by
 * ButtonPressed. Finite, Loop, PingPong and FiniteToggle keep currentAlphaTotal, a fraction along
 * the line. FixedUpdate advances it by speed divided by the line length, maps it into 0..1 and
 * lerps the position. Bounce and OneDirection push the platform along the line instead, scale
 * speed by raycast distance to obstacles and wrap the position into LoopCube's loopSize. Update
 * runs the PingPong wait timer. Both updates skip while the game is paused, the platform is
 * paused, or loopBehaviour does not match LoopState.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[SelectionBase]
public class MovingPlatform : ButtonControllable
{
    public enum State { Moving, Waiting }
    public enum Type { Finite, Loop, PingPong, Bounce, OneDirection, FiniteToggle }

    [Header("Moving Platform Specific: ")]
    public GameObject platform;
    public GameObject startPoint, endPoint;
    public Type type = Type.Finite;
    public float speed = 1;
    public float waitTime = 1;
    public bool moveOnStart = false;
    /// <summary>
    /// Only PingPong changes it: EnterWaitState sets Waiting and Update sets Moving after waitTime.
    /// </summary>
    State state;

    /// <summary>
    /// 0 is at startPoint and 1 at endPoint; it can grow past these, and Loop and PingPong map it
    /// back into range.
    /// </summary>
    float currentAlphaTotal;
    float currentWaitingTime = 0;
    /// <summary>
    /// Alpha at the last wait entry, used so the platform does not wait again at the same end it is
    /// leaving.
    /// </summary>
    float waitStateEnterAlpha = 0;

    /// <summary>
    /// When true, alpha decreases and the move direction points from end to start.
    /// </summary>
    bool moveBackwards = false;

    Rigidbody r;
    LoopCube loopCube;

    /// <summary>
    /// Set only in PingPong by CheckDirection, and read by MovingPlatformAnimation.
    /// </summary>
    public bool movingForward;
    float lastFrameAlpha = 0;

    /// <summary>
    /// Starts as the inverse of moveOnStart and is toggled by ButtonPressed.
    /// </summary>
    private bool pause = true;
    public float distanceToEdge = 0.5f;
    private float distanceSpeedMultiplier = 1;

    void Start()
    {
        // Runs the base class Start before the platform setup.
        base.Start();
        pause = !moveOnStart;

        // Calculate alpha of platform in movingplatform line
        float dist = (endPoint.transform.position - startPoint.transform.position).magnitude;
        float distPlatform = (endPoint.transform.position - platform.transform.position).magnitude;
        // Start (0,0,0), end (10,0,0) and platform at (2,0,0) give dist 10, distPlatform 8 and
        // alpha 0.2.
        currentAlphaTotal = 1 - distPlatform / dist;

        if (type == Type.Bounce)
        {
            // Bounce clones the platform with its children at zero offset, hides its renderers and
            // gives it a kinematic rigidbody, so it raises collision events for ReportCollision.
            GameObject obj = Instantiate(platform);
            MovingPlatformCollisionDetection colDet = obj.AddComponent<MovingPlatformCollisionDetection>();
            colDet.master = this;
            obj.transform.SetParent(platform.transform);
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localRotation = Quaternion.identity;

            MeshRenderer[] rends = obj.GetComponentsInChildren<MeshRenderer>(true);
            foreach (var rend in rends)
            {
                rend.enabled = false;
            }

            r = obj.AddComponent<Rigidbody>();
            r.isKinematic = true;
            r.useGravity = false;
        }

        if (type == Type.FiniteToggle)
        {
            // The first ButtonPressed flips this to false, so the first toggle moves toward
            // endPoint.
            moveBackwards = true;
        }
    }

    void Update()
    {
        if (GameMaster.paused)
            return;

        if (pause)
            return;

        if (LoopState.CurrentIsInLoop)
        {
            if (loopBehaviour == LoopBehaviour.inactiveInLoop)
            {
                return;
            }
        }
        else
        {
            if (loopBehaviour == LoopBehaviour.activeInLoop)
            {
                return;
            }
        }

        if (type == Type.PingPong && state == State.Waiting)
        {
            // The timer is compared before it grows, so the switch to Moving happens on the first
            // frame at or past waitTime.
            if (currentWaitingTime >= waitTime)
            {
                state = State.Moving;
            }
            currentWaitingTime += Time.deltaTime;
        }
    }

    void FixedUpdate()
    {
        if (GameMaster.paused)
            return;

        if (pause)
            return;

        if (LoopState.CurrentIsInLoop)
        {
            if (loopBehaviour == LoopBehaviour.inactiveInLoop)
            {
                return;
            }
        }
        else
        {
            if (loopBehaviour == LoopBehaviour.activeInLoop)
            {
                return;
            }
        }

        if (state == State.Waiting)
        {
            return;
        }

        float dist = (endPoint.transform.position - startPoint.transform.position).magnitude;
        float modAlpha = 1.0f / dist;
        // With dist 10, speed 2 and fixedDeltaTime 0.02, addValue is 0.04 × 0.1 = 0.004 per
        // physics step.
        float addValue = (Time.fixedDeltaTime * speed) * modAlpha;

        if (type == Type.PingPong)
        {
            //If PingPong, enter wait state when hitting either border
            float alpha = Mathf.PingPong(currentAlphaTotal, 1);

            //If stepsize is bigger than alpha, set Alpha to 0/1
            if (alpha <= addValue || alpha >= 1 - addValue)
            {
                //If difference is significant
                if (Mathf.Abs(alpha - waitStateEnterAlpha) > addValue)
                {
                    // With addValue 0.004, an alpha of 0.998 counts as the end; a wait starts only
                    // if alpha differs from the last wait alpha by more than one step.
                    EnterWaitState(alpha);
                    return;
                }
            }
        }

        float appliedAlpha = 0;
        switch (type)
        {
            case Type.Finite:
                appliedAlpha = currentAlphaTotal;
                break;
            case Type.Loop:
                // Repeat wraps the total, e.g. 1.3 becomes 0.3, so the platform jumps back toward
                // startPoint.
                appliedAlpha = Mathf.Repeat(currentAlphaTotal, 1);
                break;
            case Type.PingPong:
                // PingPong folds the total, e.g. 1.3 becomes 0.7, so the platform returns along
                // the line.
                appliedAlpha = Mathf.PingPong(currentAlphaTotal, 1);
                CheckDirection(appliedAlpha);
                break;
            case Type.Bounce:
                {
                    // Bounce and OneDirection return here, skipping the shared lerp and the alpha
                    // update below.
                    platform.transform.position += GetMoveDirection() * Time.fixedDeltaTime * speed * GetDistanceMultiplier();
                    MoveAndWrapPosition();
                    return;
                }
            case Type.OneDirection:
                {
                    platform.transform.position += GetMoveDirection() * Time.fixedDeltaTime * speed * GetDistanceMultiplier();
                    MoveAndWrapPosition();
                    return;
                }
            case Type.FiniteToggle:
                {
                    // Clamping each step holds the total within 0..1, so further steps toward an
                    // end leave the platform there.
                    currentAlphaTotal = Mathf.Clamp01(currentAlphaTotal);
                    //final position, can't move further
                    if (currentAlphaTotal > 1)
                    {
                        currentAlphaTotal = 1;
                        pause = true;
                    }
                    //final position, can't move further
                    if (currentAlphaTotal < 0)
                    {
                        currentAlphaTotal = 0;
                        pause = true;
                    }
                    appliedAlpha = currentAlphaTotal;
                }
                break;
        }

        // For Finite, a total past 1 keeps growing while the platform stays at endPoint.
        appliedAlpha = Mathf.Clamp01(appliedAlpha);
        Vector3 targetPos = Vector3.Lerp(startPoint.transform.position, endPoint.transform.position, appliedAlpha);
        platform.transform.position = targetPos;

        // The alpha changes after positioning, so this step's position uses the value from the
        // previous step.
        if (moveBackwards)
        {
            Debug.Log("decrease " + addValue);
            currentAlphaTotal -= addValue;
        }
        else
        {
            Debug.Log("increase " + addValue);
            currentAlphaTotal += addValue;
        }

        // CheckDirection compares the next step's alpha against this value.
        lastFrameAlpha = appliedAlpha;
    }

    private void CheckDirection(float currentAlpha)
    {
        // An unchanged alpha counts as moving forward.
        if (currentAlpha < lastFrameAlpha)
        {
            movingForward = false;
        }
        else
        {
            movingForward = true;
        }
    }

    void EnterWaitState(float alpha)
    {
        state = State.Waiting;
        // Round snaps the total to a whole number, e.g. 0.998 to 1 or 2.003 to 2, so movement
        // resumes exactly from that end.
        currentAlphaTotal = Mathf.Round(currentAlphaTotal);

        currentWaitingTime = 0;
        waitStateEnterAlpha = alpha;

        // Alpha above 0.5 means the platform is on the endPoint side.
        if (alpha > 0.5f)
        {
            platform.transform.position = endPoint.transform.position;
        }
        else
        {
            platform.transform.position = startPoint.transform.position;
        }
    }

    void OnDrawGizmos()
    {
        Gizmos.DrawWireCube(startPoint.transform.position, platform.transform.localScale);
        Gizmos.DrawWireCube(endPoint.transform.position, platform.transform.localScale);
        Gizmos.DrawLine(startPoint.transform.position, endPoint.transform.position);

        Gizmos.color = Color.blue;
        // The blue line and sphere show how far distanceToEdge reaches along the move direction.
        Gizmos.DrawLine(platform.transform.position, platform.transform.position + (endPoint.transform.position - startPoint.transform.position).normalized * distanceToEdge);
        Gizmos.DrawSphere(platform.transform.position + (endPoint.transform.position - startPoint.transform.position).normalized * distanceToEdge, 0.05f);
    }

    public State GetCurrentState()
    {
        return state;
    }

    public override void ButtonPressed()
    {
        Debug.Log("button pressed called on " + transform.name);
        // FiniteToggle reverses direction and always unpauses; every other type only toggles
        // pause.
        if (type == Type.FiniteToggle)
        {
            moveBackwards = !moveBackwards;
            pause = false;
        }
        else
        {
            pause = !pause;
        }
    }

    private Vector3 GetMoveDirection()
    {
        // Subject to change. Depends on how often we need an auto moving platform with individual x&y rotation aka more complex direction
        // Ultra simple to make more complex (assuming we have the parameters in this method)
        if (moveBackwards)
        {
            // Normalized, so the caller's speed factors alone set the distance per step.
            return (startPoint.transform.position - endPoint.transform.position).normalized;
        }
        else
        {
            return (endPoint.transform.position - startPoint.transform.position).normalized;
        }
    }

    public void ReportCollision(UnityEngine.Collision col)
    {
        // Collisions with objects tagged Player are ignored.
        if (col.collider.tag == "Player")
            return;

        if (type == Type.Bounce)
        {
            // Each non-player hit reverses a Bounce platform.
            moveBackwards = !moveBackwards;
        }

        if (type == Type.OneDirection)
        {
            StartCoroutine(OneDirectionBounceOff());
        }
    }

    private IEnumerator OneDirectionBounceOff()
    {
        // The platform moves backward for one second with speed following the up-and-down curve
        // times the original speed, then moves forward again.
        moveBackwards = true;
        float t = 0;
        float time = 2;

        float maxSpeed = speed;
        speed = 0;

        while(t < time/2)
        {
            speed = UtilityCurves.GetUpAndDownCurve().Evaluate(t) * maxSpeed;
            t += Time.deltaTime;
            yield return null;
        }

        moveBackwards = false;
        while (speed < maxSpeed)
        {
            // Speed regains 1 unit per second, so returning to a maxSpeed of 3 takes three
            // seconds.
            speed += Time.deltaTime;
            yield return null;
        }
        speed = maxSpeed;
    }

    private void MoveAndWrapPosition()
    {
        Vector3 position = platform.transform.position;
        if (loopCube == null)
        {
            // The root's LoopCube is looked up once and cached.
            loopCube = transform.root.GetComponent<LoopCube>();
        }

        // Repeat wraps each axis into 0..loopSize, e.g. x = 10.5 with loopSize.x 10 becomes 0.5,
        // and -0.5 becomes 9.5.
        platform.transform.position = new Vector3(
            Mathf.Repeat(position.x, loopCube.loopSize.x),
            Mathf.Repeat(position.y, loopCube.loopSize.y),
            Mathf.Repeat(position.z, loopCube.loopSize.z));
    }

    private float GetDistanceMultiplier()
    {
        // Rays of 15 units go both ways along the line. Hits on this object's hierarchy are
        // skipped, and the nearest distance is kept, or 1000 if there is none.
        RaycastHit[] hits = Physics.RaycastAll(platform.transform.position, GetMoveDirection(), 15f);
        float closestHitDistance = 1000;
        foreach (RaycastHit hit in hits)
        {
            if (!hit.transform.IsChildOf(transform))
            {
                if (hit.distance < closestHitDistance)
                {
                    closestHitDistance = hit.distance;
                }
            }
        }

        RaycastHit[] hits2 = Physics.RaycastAll(platform.transform.position, -1 * GetMoveDirection(), 15f);
        foreach (RaycastHit hit in hits2)
        {
            if (!hit.transform.IsChildOf(transform))
            {
                if (hit.distance < closestHitDistance)
                {
                    closestHitDistance = hit.distance;
                }
            }
        }

        // A nearest hit at 2.0 with distanceToEdge 0.5 evaluates the curve at 1.5.
        closestHitDistance -= distanceToEdge;
        return UtilityCurves.GetMovingObjCurve().Evaluate(closestHitDistance);
    }
}
