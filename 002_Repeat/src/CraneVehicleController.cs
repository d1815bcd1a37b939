/*
 * Drives a sled-style rigidbody vehicle. Update reads the input axes, smooths steering, expires a
 * buffered jump request and counts time spent airborne. FixedUpdate raycasts for ground tagged
 * "Slide". When grounded, it aligns the body to the terrain and applies jump, drift, steering
 * torque, down force and slope force. When airborne, it yaws the body toward its horizontal
 * velocity, applies down force and lets vertical input pitch the sled. The jump listeners
 * registered in Start set the shouldJump and shouldDrift flags that FixedUpdate consumes. After
 * either branch, the player pivot is tilted by slope and the position is wrapped into LoopCube's
 * current size, raising events when a wrap occurs.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

[SelectionBase]
public class CraneVehicleController : MonoBehaviour
{
    [SerializeField] private float turnSpeed = 1;
    [SerializeField] private float sledTurnSpeed = 5;
    [SerializeField] private float sledCopyTerrainRotationSpeed = 6;
    [SerializeField] private float sledReturnToZeroSpeed = 2;
    [SerializeField] private float velocityTurnSpeed = 1;
    [SerializeField] private float groundCheckDistance = 5;
    [SerializeField] private float maxSledRotation = 30;
    [SerializeField] private float slopeForceMultiplier = 10;
    [SerializeField] private float speedForwardThreshold = 20;
    [SerializeField] private float flyingStraightenSpeed = 0.2f;
    [SerializeField] private float flyingYawTurnMultiplier = 1.0f;

    [Header("Jump/Drift")]
    [SerializeField] private float jumpForce = 1000;
    [SerializeField] private float driftTime = 1.5f;
    [SerializeField] private float driftMultiplier = 1;

    [Header("Down Forces")]
    [SerializeField] private float allTheTimeDownForce = 8000f;

    [HideInInspector]
    public Rigidbody rigidBody;

    private Vector2 input;
    [SerializeField] private AnimationCurve speedToTurnSensitivity;
    private float currentSledZRotation;
    [SerializeField] AnimationCurve slopeAngleToForce;
    [SerializeField] float forceForwardAdditionOverThreshold;
    [SerializeField] AnimationCurve airTimeToDownForce;

    [Header("Player Rotation")]
    [SerializeField] AnimationCurve slopeToPlayerPivotRotation;
    [SerializeField] AnimationCurve slopeToPlayerPivotXRotation;


    [Header("References")]
    public PlayerController player;
    public Transform playerPivot;
    public Transform playerPivotParent;
    public Transform sled;
    public Transform raycastPointFront;
    public Transform raycastPointBack;

    private float inputXFollower;
    

    private bool shouldJump;
    private float shouldJumpCancelTimer;
    private bool shouldDrift;
    private float driftTimer;
    private bool grounded;
    private float dampvelocity;
    private float sledgeAirXRotFakeTorque;
    private float sledgeXRotChangeSpeed;
    private float airTime;

    [Header("Audio")]
    public FMODUnity.StudioEventEmitter movementEmitter;
    public FMODUnity.StudioEventEmitter windEmitter;

    public UnityEvent<Vector3> OnPlayerWrapped;


    // Start is called before the first frame update
    void Start()
    {
        // Update and FixedUpdate dereference rigidBody without null checks, so this object needs a
        // Rigidbody component before the first frame runs.
        rigidBody = GetComponent<Rigidbody>();
        // A press buffers a jump and starts a drift. The cancel timer restarts and driftTimer
        // refills to driftTime, so a press made just before landing can still jump within the 0.3
        // s window that Update allows.
        InputMaster.onJumpPressed.AddListener(() =>
        {
            shouldJumpCancelTimer = 0;
            shouldJump = true;
            shouldDrift = true;
            driftTimer = driftTime;
        });

        // Release only ends the drift; a buffered jump stays pending until FixedUpdate uses it or
        // Update times it out.
        InputMaster.onJumpReleased.AddListener(() =>
        {
            shouldDrift = false;
        });
    }

    public TMPro.TMP_Text speedText;

    // Update is called once per frame
    void Update()
    {
        if(speedText != null) {
            speedText.text = rigidBody.velocity.magnitude.ToString() + " m/s";
        }

        input.x = InputMaster.GetAxis("horizontal");
        input.y = InputMaster.GetAxis("vertical");
        // The 0.05 s SmoothDamp makes steering ramp instead of snapping. SetRotations reads this
        // smoothed value, not the raw input.x.
        inputXFollower = Mathf.SmoothDamp(inputXFollower, input.x, ref dampvelocity, 0.05f);

        // The jump request lives for 0.3 s. For example, press in mid-air at t=0 and land at
        // t=0.2: FixedUpdate still sees shouldJump and jumps. Landing at t=0.4 does not jump.
        if (shouldJump)
        {
            shouldJumpCancelTimer += Time.deltaTime;
            if(shouldJumpCancelTimer > 0.3f)
            {
                shouldJump = false;
            }
        }

        // The grounded flag comes from the last FixedUpdate. airTime feeds the airTimeToDownForce
        // curve in AddDownForce, so the extra downward push depends on how long the body has been
        // airborne.
        if (grounded)
        {
            airTime = 0;
        } else
        {
            airTime += Time.deltaTime;
        }

    }

    private void FixedUpdate()
    {
        // Ground only counts when the hit object carries the "Slide" tag; any other surface is
        // treated as air. The && short-circuit means hitInfo.transform is read only when a ray
        // actually hit.
        grounded = GroundCheck(out RaycastHit hitInfo) && hitInfo.transform.tag == "Slide";
        if (grounded)
        {
            sledgeAirXRotFakeTorque = 0;
            // Alignment is skipped when the surface normal is 60 degrees or more from the body's
            // up, so a steep hit such as a wall does not snap the body onto it. Jump, drift and
            // the forces below still run in that case.
            if (Vector3.Angle(transform.up, hitInfo.normal) < 60)
            {
                // Projecting forward onto the ground plane and using the normal as up keeps the
                // current heading while matching the slope.
                Quaternion terrainRotation = Quaternion.LookRotation(Vector3.ProjectOnPlane(transform.forward, hitInfo.normal), hitInfo.normal);
                transform.rotation = Quaternion.Slerp(transform.rotation, terrainRotation, Time.fixedDeltaTime * sledCopyTerrainRotationSpeed);

                // Above the threshold, velocity is steered toward the facing direction while its
                // speed is kept. velocityTurnSpeed is the Lerp t, not scaled by time; Vector3.Lerp
                // clamps it, so a value of 1 or more replaces the direction fully every step.
                if (rigidBody.velocity.magnitude > speedForwardThreshold)
                {
                    Vector3 normalizedForwardVelocity = Vector3.ProjectOnPlane(transform.forward, hitInfo.normal).normalized * rigidBody.velocity.magnitude;
                    {
                        rigidBody.velocity = Vector3.Lerp(rigidBody.velocity, normalizedForwardVelocity, velocityTurnSpeed);
                        rigidBody.AddForce(transform.forward * forceForwardAdditionOverThreshold, ForceMode.Acceleration);
                    }
                }
                SetSledXRotation(hitInfo.normal);
            }

            if (shouldJump)
            {
                Jump();
            }

            if (shouldDrift)
            {
                Drift();
            }

            SetRotations(false);
            AddDownForce();
            AddForceBySlope();

        } else
        {
            // Airborne straightening: the signed yaw angle from forward to horizontal velocity
            // becomes a proportional impulse. For example, velocity 20 degrees to the right gives
            // a local y torque of 20 times flyingStraightenSpeed.
            float angle = Vector3.SignedAngle(transform.forward, Vector3.ProjectOnPlane(rigidBody.velocity, Vector3.up), Vector3.up);
            rigidBody.AddRelativeTorque(new Vector3(0, angle * flyingStraightenSpeed, 0), ForceMode.Impulse);

            AddDownForce();
            SetSledAirXTorque();
            SetRotations(true);
        }
        SetPlayerRotation();
        WrapPosition();

    }

    /// <summary>
    /// Roll of the sled child accumulates from smoothed steering and is clamped to plus or minus
    /// maxSledRotation. With near-zero steering it decays back to 0. When onlySledge is false, the
    /// roll is also turned into yaw torque on the body.
    /// </summary>
    private void SetRotations(bool onlySledge)
    {
        if (Mathf.Abs(inputXFollower) < 0.1f){
            currentSledZRotation = Mathf.Lerp(currentSledZRotation, 0, Time.fixedDeltaTime * sledReturnToZeroSpeed);
        } else
        {
            float driftSlideMultiplier = 1f;
            if (shouldDrift)
            {
                // During a drift the roll rate scales from 2 at the press down to 0 as the timer
                // runs out. For example, with driftTime 1.5 and driftTimer 0.75 the multiplier is
                // 1.
                driftSlideMultiplier = (2 * driftTimer/ driftTime);
            }

            currentSledZRotation -= inputXFollower * Time.fixedDeltaTime * sledTurnSpeed * driftSlideMultiplier;
            currentSledZRotation = Mathf.Clamp(currentSledZRotation, -maxSledRotation, maxSledRotation);
        }


            // The pitch target is the sled's current local X plus the airborne offset, so a
            // nonzero offset keeps adding pitch every step. FixedUpdate zeroes the offset whenever
            // the sled is grounded.
            Quaternion sledRotation = Quaternion.Euler(sled.localEulerAngles.x + sledgeAirXRotFakeTorque, 0, currentSledZRotation);
        sled.transform.localRotation = Quaternion.Slerp(sled.transform.localRotation, sledRotation, Time.fixedDeltaTime * 5f);

        if (!onlySledge)
        {
            // Torque grows with roll, speed, turnSpeed and the speed curve. Time.deltaTime returns
            // the fixed step inside FixedUpdate. Torques of magnitude 50 or less are dropped, so a
            // small roll at low speed does not turn the body.
            Vector3 torque = new Vector3(0, -currentSledZRotation * Time.deltaTime * rigidBody.velocity.magnitude, 0) * turnSpeed * speedToTurnSensitivity.Evaluate(rigidBody.velocity.magnitude);
            if(torque.magnitude > 50f)
                rigidBody.AddTorque(torque, ForceMode.Impulse);
        }
    }
    void SetSledXRotation(Vector3 hitNormal)
    {
        // Pitches the sled to the slope under the body's heading while keeping the sled's own up
        // as the hint, so its roll is preserved.
        Quaternion targetSledRotation = Quaternion.LookRotation(Vector3.ProjectOnPlane(transform.forward, hitNormal), sled.transform.up);
        sled.transform.rotation = Quaternion.Slerp(sled.transform.rotation, targetSledRotation, Time.fixedDeltaTime * sledCopyTerrainRotationSpeed);
    }

    void SetSledAirXTorque()
    {
        // Full vertical input adds 0.1 degree of pitch offset per physics step. Without input the
        // offset decays toward 0.
        if (Mathf.Abs(input.y) > 0.1f)
        {
            sledgeAirXRotFakeTorque += input.y * 0.1f;
        }
        else
        {
            sledgeAirXRotFakeTorque = Mathf.Lerp(sledgeAirXRotFakeTorque, 0, Time.deltaTime * 2);
        }

        Vector3 fwd = Vector3.ProjectOnPlane(transform.forward, Vector3.up);
        // eulerAngles reports 0 to 360, so values over 180 are mapped to signed form, for example
        // 345 becomes -15.
        float zRot = sled.localRotation.eulerAngles.z > 180 ? sled.localRotation.eulerAngles.z - 360 : sled.localRotation.eulerAngles.z;
        // For example, a roll of -15 with maxSledRotation 30 gives turnSled 0.5, bending the
        // target heading toward sled.right by half of flyingYawTurnMultiplier.
        float turnSled = -zRot / maxSledRotation;
        fwd += sled.right * turnSled * flyingYawTurnMultiplier;
        Quaternion targetSledRotation = Quaternion.LookRotation(fwd, Vector3.up);

        Debug.DrawLine(transform.position, transform.position + fwd * 100, Color.blue);
        // The slow 0.5 rate lets the airborne body drift toward the steered heading instead of
        // snapping to it.
        transform.rotation = Quaternion.Slerp(transform.rotation, targetSledRotation, Time.fixedDeltaTime * 0.5f);
    }

    void AddForceBySlope()
    {
        // The slope angle is evaluated through the curve and then scaled, pushing along forward as
        // an acceleration, so mass does not matter.
        float angleToSlope = GetAngleToSlope();
        float forceFromSlope = slopeAngleToForce.Evaluate(angleToSlope);
        Vector3 forceVector = transform.forward * forceFromSlope * slopeForceMultiplier;
        rigidBody.AddForce(forceVector, ForceMode.Acceleration);
    }

    float GetAngleToSlope()
    {
        // Returns the signed yaw, in degrees around world up, from forward to the horizontal part
        // of Physics.gravity. SetPlayerRotation uses it as well.
        return Vector3.SignedAngle(transform.forward, Vector3.ProjectOnPlane(Physics.gravity, Vector3.up), Vector3.up);
    }

    void AddDownForce()
    {
        // Two impulses are applied every physics step: a constant one and one taken from the
        // air-time curve, which is evaluated at 0 while grounded.
        rigidBody.AddForce(Vector3.down * allTheTimeDownForce, ForceMode.Impulse);
        float downForceMultiplier = airTimeToDownForce.Evaluate(airTime);
        rigidBody.AddForce(Vector3.down * downForceMultiplier, ForceMode.Impulse);
    }

    void Jump()
    {
        sledgeAirXRotFakeTorque = 0;

        shouldJump = false;
        // Steering above 0.1 drops the forward part, so the jump goes sideways plus up. For
        // example, input.x 0 gives forward+up, and input.x 1 gives right+up. VelocityChange
        // ignores mass.
        Vector3 jumpDirection = (transform.forward * (Mathf.Abs(input.x) > 0.1f ? 0 : 1) + transform.right * input.x).normalized + transform.up;
        rigidBody.AddForce(jumpDirection * jumpForce, ForceMode.VelocityChange);
    }

    void Drift()
    {
        // Drift yaw scales with steering and with the remaining share of driftTimer, so it fades
        // out. When the timer reaches 0, drifting stops until the next press.
        Vector3 driftForce = new Vector3(0, input.x * jumpForce * Time.fixedDeltaTime,0) * (driftTimer / driftTime) * driftMultiplier;
        rigidBody.AddRelativeTorque(driftForce, ForceMode.VelocityChange);
        if (shouldDrift)
        {
            driftTimer -= Time.fixedDeltaTime;
            if (driftTimer <= 0)
            {
                shouldDrift = false;
            }
        }
    }

    /// <summary>
    /// Casts straight down from the body first, then along the sled's down; the first hit wins. On
    /// a miss, outHitInfo is a default struct, so callers must check the return value.
    /// </summary>
    public bool GroundCheck(out RaycastHit outHitInfo)
    {
        RaycastHit hitInfo;
        if(Physics.Raycast(transform.position, -Vector3.up, out hitInfo, groundCheckDistance))
        {
            outHitInfo = hitInfo;
            return true;
        } else if(Physics.Raycast(sled.position, sled.up * -1f, out hitInfo, groundCheckDistance))
        {
            outHitInfo = hitInfo;
            return true;
        }
        outHitInfo = new RaycastHit();
        return false;
    }


    void SetPlayerRotation()
    {
        // Both pivot angles come from curves of the same slope angle; the -180 on Y and Z is a
        // fixed base orientation.
        playerPivotParent.localEulerAngles = new Vector3(0, 0,slopeToPlayerPivotRotation.Evaluate(GetAngleToSlope()));
        playerPivot.localEulerAngles = new Vector3(slopeToPlayerPivotXRotation.Evaluate(GetAngleToSlope()), -180, -180f);
    }

    void WrapPosition()
    {
        Vector3 oldpos = rigidBody.position;
        // Mathf.Repeat folds each axis into [0, size). For example, with size.x 100, x=100.5
        // becomes 0.5.
        rigidBody.position = new Vector3(Mathf.Repeat(rigidBody.position.x, LoopCube.CurrentSize.x), Mathf.Repeat(rigidBody.position.y, LoopCube.CurrentSize.y), Mathf.Repeat(rigidBody.position.z, LoopCube.CurrentSize.z));

        // A jump of more than 3 units in one step is treated as a wrap. myDirection points from
        // the new position back to the old one, for example (100, 0, 0) in the case above.
        if ((oldpos - rigidBody.position).magnitude > 3)
        {
            Debug.Log("WRAP");
            Vector3 myDirection = oldpos - rigidBody.position;
            // The player is snapped to the pivot before the edge-cross event fires, so listeners
            // see it at the wrapped spot.
            player.transform.position = playerPivot.transform.position;

            player.OnPlayerEdgeCross.Invoke(myDirection);

            Vector3 wrapOffset = LoopCube.WrapOffset(myDirection, LoopCube.CurrentSize);
            // The global shader vector accumulates every wrap offset, so shaders receive the
            // running total rather than only the latest wrap.
            Shader.SetGlobalVector("_RepeatPlayerOffset", Shader.GetGlobalVector("_RepeatPlayerOffset") + (Vector4)wrapOffset);
            OnPlayerWrapped.Invoke(wrapOffset);
        }
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawLine(transform.position, transform.position + Physics.gravity * 5f);
        Gizmos.color = Color.red;
        if (rigidBody != null)
            Gizmos.DrawLine(transform.position, transform.position + rigidBody.velocity * 10f);
    }
}
