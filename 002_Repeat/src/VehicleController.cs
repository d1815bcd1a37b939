/*
 * Drives a physics vehicle from axis input and keeps it inside a repeating cube of space. Update
 * reads input each frame, advances the push timer and feeds speed to the audio emitters.
 * FixedUpdate then applies the latest input: a downward raycast picks grounded handling (roll,
 * yaw, turning, downforce, pushes) or in-air handling (roll, pitch, nose-to-velocity). Last,
 * WrapPosition folds the position back into the loop cube and, on a wrap, moves the player, raises
 * its edge event and shifts the shared shader offset. _isGrounded is written in FixedUpdate and
 * read by Update for the engine sound.
 */
using System.Collections.Generic;
using UnityEngine;

using FMODUnity;

public class VehicleController : MonoBehaviour
{
    // ------------------------------------------------------ Script Objects ------------------------------------------------------

    Rigidbody rigidBody;
    Vector2 input;
    bool debugForceForwardInput;

    // ------------------------------------------------------ Inspector Parameters ------------------------------------------------------

    public AnimationCurve velocityMagnitudeToYawTurnMultiplier;

    [Header("Parameters:")]

    public float rollForceMultiplierGrounded = 0.5f, 
                    rollForceMultiplierAir = 0.5f, 
                    pitchForceMultiplierAir = 0.5f, 
                    airStraigtenSpeed = 1f, 
                    yawRotationMultiplier = 1f,
                    debugForceMultiplier = 5f, 
                    turnSpeed = 2f, 
                    downForce = 1f, 
                    groundCheckDistance = 6f;
    [Header("Pushes")]
    public float pushForce;
    /// <summary>
    /// Counts up seconds since the last push rather than down; a push needs it above 1 and resets
    /// it to 0.
    /// </summary>
    public float pushCooldown;

    [Header("References:")]
    public LoopCube loopCube;
    public PlayerController player;
    public Transform playerPivot, playerPivotHelper;
    [Range(0, 1)]
    public float upDelta;


    public List<WheelCollider> frontWheels;

    // ------------------------------------------------------ State ------------------------------------------------------

    bool _isGrounded;

    [Header("Audio")]
    public StudioEventEmitter movementEmitter;
    public StudioEventEmitter windEmitter;

    void Start()
    {
        rigidBody = this.GetComponent<Rigidbody>();
    }

    void Update()
    {
        debugForceForwardInput = Input.GetKey(KeyCode.Space);

        input.x = InputMaster.GetAxis("horizontal");
        input.y = InputMaster.GetAxis("vertical");


        // Sound.

        windEmitter.SetParameter("HowlVolume", (rigidBody.velocity.magnitude - 50.0f) / 100.0f);
        // Engine speed parameter is speed / 120, so 60 gives 0.5; it is forced to 0 in the air.
        // Howl above is (speed - 50) / 100, so 50 gives 0 and 150 gives 1.
        if (_isGrounded)
            movementEmitter.SetParameter("VehicleSpeed", rigidBody.velocity.magnitude / 120);
        else
            movementEmitter.SetParameter("VehicleSpeed", 0);


        pushCooldown += Time.deltaTime;
    }

    void SetPlayerPivotRotation()
    {
    }

    void FixedUpdate()
    {
        RaycastHit hit;
        if (Physics.Raycast(transform.position, -Vector3.up, out hit, groundCheckDistance))
        {
            // -------------------------------------------------- GROUNDED --------------------------------------------------

            _isGrounded = true;

            // -------------------- Local Roll --------------------

            rigidBody.AddRelativeTorque(Vector3.forward * -input.x * rollForceMultiplierGrounded, ForceMode.VelocityChange);

            // -------------------- Local Yaw --------------------

            Vector3 hitNormal = hit.normal;

            // Tilt of the vehicle's up from the ground normal, measured around its forward axis,
            // signed by side.
            var signedAngle = Vector3.SignedAngle(hitNormal, transform.up, transform.forward);

            // Sideways pushes applied 10 units ahead of the centre act as yaw torque. A 20 degree
            // tilt gives 20 / 40 = 0.5 times yawRotationMultiplier against the tilt; steering
            // input adds input.x times the multiplier.
            rigidBody.AddForceAtPosition(-transform.right * signedAngle / 40 * yawRotationMultiplier, transform.position + transform.forward * 10, ForceMode.VelocityChange);
            rigidBody.AddForceAtPosition(transform.right * input.x * yawRotationMultiplier, transform.position + transform.forward * 10, ForceMode.VelocityChange);

            // -------------------- Turn --------------------

            float angle = Vector3.Angle(transform.forward, rigidBody.velocity);
            Debug.Log(rigidBody.velocity.magnitude);
            // Above speed 40, velocity is bent toward the facing direction. The blend grows with
            // the angle between them: 0.02 s step, turnSpeed 2 and 25 degrees give 1, a full snap,
            // since Lerp clamps at 1.
            if (rigidBody.velocity.magnitude > 40)
                rigidBody.velocity = Vector3.Lerp(rigidBody.velocity, rigidBody.velocity.magnitude * transform.forward, Time.fixedDeltaTime * turnSpeed * angle);

            // -------------------- Downforce --------------------

            rigidBody.AddForce(-hitNormal * rigidBody.velocity.magnitude * Time.fixedDeltaTime * downForce, ForceMode.VelocityChange);

            // -------------------- Push --------------------

            if (pushCooldown > 1.0f && Mathf.Abs(input.y) > 0.5f)
            {
                pushCooldown = 0;
                // Forward and up get equal weight at full input, so input.y of 1 launches along
                // forward plus up, and -1 along up minus forward.
                var force = (transform.forward * input.y + Vector3.up) * pushForce;
                Debug.Log("force " + force);
                rigidBody.AddForce(force, ForceMode.Impulse);
            }

        }
        else
        {
            // -------------------------------------------------- IN AIR --------------------------------------------------

            _isGrounded = false;

            // -------------------- Local Roll --------------------

            rigidBody.AddRelativeTorque(Vector3.forward * -input.x * rollForceMultiplierAir, ForceMode.VelocityChange);

            // -------------------- Local Pitch --------------------

            rigidBody.AddTorque(transform.right * input.y * pitchForceMultiplierAir, ForceMode.VelocityChange);

            // -------------------- Stabilize/Straigthen In Air --------------------

            Quaternion lookRotation = Quaternion.LookRotation(rigidBody.velocity, -Physics.gravity);

            // Below speed 10 the velocity direction is too weak to steer by, so no straightening
            // is applied.
            if (rigidBody.velocity.magnitude > 10)
                rigidBody.rotation = Quaternion.Slerp(rigidBody.rotation, lookRotation, Time.fixedDeltaTime * airStraigtenSpeed);
        }

        SetPlayerPivotRotation();

        WrapPosition();
    }

    void WrapPosition()
    {
        // Taken before the null check so the comparison below uses the pre-wrap position.
        Vector3 prevPosition = rigidBody.position;

        if (loopCube == null)
            return;

        // Mathf.Repeat maps each axis into [0, loopSize): x of -1 with size 100 becomes 99.
        rigidBody.position = new Vector3
        (
            Mathf.Repeat((rigidBody).position.x, loopCube.loopSize.x),
            Mathf.Repeat((rigidBody).position.y, loopCube.loopSize.y),
            Mathf.Repeat((rigidBody).position.z, loopCube.loopSize.z)
        );

        // Ordinary motion per step stays under 3 units, so a larger jump marks a wrap. Prev -1,
        // new 99 gives delta -100 on x.
        if ((prevPosition- rigidBody.position).magnitude > 3)
        {
            Debug.Log("WRAP");

            Vector3 delta = prevPosition- rigidBody.position;

            // The player is placed at the pivot before the event, so listeners see it already at
            // the wrapped position.
            player.transform.position = playerPivot.transform.position;
            player.OnPlayerEdgeCross.Invoke(delta);

            // The offset moves by one loop size on each axis wrapped. A delta of (-100, 0, 0) adds (-loopSize.x, 0, 0).
            var newOffset = Shader.GetGlobalVector("_RepeatPlayerOffset") + (Vector4)LoopCube.WrapOffset(delta, loopCube.loopSize);

            Shader.SetGlobalVector("_RepeatPlayerOffset", newOffset);
        }
    }

    // ------------------------------------------------------ Gizmos ------------------------------------------------------

    public void OnDrawGizmos()
    {
        // Drawing in local space makes the gravity line tilt with the vehicle.
        Gizmos.matrix = this.transform.localToWorldMatrix;
        Gizmos.color = Color.green;
        Gizmos.DrawLine(Vector3.zero, Physics.gravity*5);
    }

}
