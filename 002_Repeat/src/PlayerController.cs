/*
 * Each frame, Update latches a fresh jump press into jumpRequested and turns the view. Each
 * physics step, FixedUpdate aligns the body to gravity and grounds it with CheckGround. It then
 * rebuilds the velocity from input, jump, floaty suit and butt slam, adds external pushes and
 * slide force, counts steps and wraps the body across the loop cube. jumpRequested and flags carry
 * state between these calls, and OnCollisionEnter can overwrite the velocity between steps to
 * bounce an inflated suit. A set vehicleParent replaces all of this with following the vehicle.
 * Awake publishes the instance as GameMaster.currentController, and other code reaches the player
 * through it.
 */
using System;
using System.Collections.Generic;
using FMODUnity;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Rigidbody first-person controller: walks and jumps from InputMaster, looks with mouseLook
/// (orientation holds the yaw, cam the pitch), keeps its up against gravity, takes external
/// pushes, follows a vehicle, wraps across the loop cube and reports its states.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
[RequireComponent(typeof(CapsuleCollider))]
public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Bits combine: Grounded and PreviouslyGrounded describe this step and the last, while Jumping
    /// stays set from the jump until the next landing.
    /// </summary>
    [Flags]
    public enum Flags
    {
        None = 0,
        Grounded = 1,
        PreviouslyGrounded = 2,
        Jumping = 4
    }

    public enum ExternalVelocityType
    {
        ball,
        wind,
        forceVolume,
        fog
    }

    /// <summary>
    /// instant copies the vehicle's position and rotation; instantIgnoreRotation copies only the
    /// position.
    /// </summary>
    public enum VehicleType
    {
        instant,
        instantIgnoreRotation
    }

    /// <summary>
    /// A push from outside, applied to the body each physics step with forceMode: fully during
    /// holdTime, then fading to nothing over fadeoutTime, after which it is no longer valid.
    /// </summary>
    public class ExternalVelocity
    {
        /// <summary>
        /// Hold length used unless the holdTime constructor sets another.
        /// </summary>
        public const float DefaultHoldTime = 1f;

        public ExternalVelocityType type;
        public Component source;
        public Vector3 velocity;
        public float holdTime = DefaultHoldTime;
        public float fadeoutTime;
        public ForceMode forceMode = ForceMode.Force;
        /// <summary>
        /// Seconds since the push was added or re-added; FixedUpdate advances it by the physics
        /// step.
        /// </summary>
        internal float age;

        /// <summary>
        /// Example: holdTime 1 with fadeoutTime 0.5 stays valid until age reaches 1.5.
        /// </summary>
        public bool isValid => age < holdTime + fadeoutTime;
        /// <summary>
        /// Full weight through holdTime, then linear down: at age 1.25 with holdTime 1 and
        /// fadeoutTime 0.5, Weight is 1 - 0.25/0.5 = 0.5. With fadeoutTime 0, isValid turns false
        /// at holdTime, so FixedUpdate removes the push before using this weight.
        /// </summary>
        internal float Weight => age <= holdTime ? 1f : 1f - (age - holdTime) / fadeoutTime;

        public ExternalVelocity(ExternalVelocityType type)
        {
            this.type = type;
        }

        /// <summary>A wind source pushes the player as it pushes a thrown head.</summary>
        public ExternalVelocity(ExternalVelocityType type, Component source) : this(type)
        {
            this.source = source;
            // The wind's forceNormal is turned by its rotation and scaled by forceStrength and
            // 100; any other source leaves velocity at zero for the caller to set.
            if (source is WindForce wind)
                velocity = wind.transform.rotation * wind.forceNormal * wind.forceStrength * 100;
        }

        public ExternalVelocity(ExternalVelocityType type, float holdTime) : this(type)
        {
            this.holdTime = holdTime;
        }
    }

    [Serializable]
    public class MovementSettings
    {
        /// <summary>
        /// ForwardSpeed applies when input.y is zero or more and BackwardSpeed below that;
        /// JumpForce is the up speed set on a jump, not a force.
        /// </summary>
        public float ForwardSpeed = 8f;
        public float BackwardSpeed = 4f;
        public float StrafeSpeed = 4f;
        public float JumpForce = 10f;
        /// <summary>
        /// Blend rate per second of the horizontal velocity towards the input on ground: 10 at a
        /// 0.02 s step blends 20% of the way each step.
        /// </summary>
        public float groundControl = 10f;
    }

    [Serializable]
    public class AdvancedSettings
    {
        /// <summary>
        /// Extra reach below the capsule bottom for the ground sweep in CheckGround.
        /// </summary>
        public float groundCheckDistance = 0.1f;
        /// <summary>
        /// Steepest angle from up, in degrees, that grounds the player or lets the suit bounce.
        /// </summary>
        public float slopeLimit = 50f;
        /// <summary>
        /// Blend rate in the air or in a slide, used only while there is input and multiplied by
        /// externalAirControlMultiplier.
        /// </summary>
        public float airControl = 2f;
        public float externalAirControlMultiplier = 1f;
        /// <summary>
        /// Horizontal distance walked on ground between OnStep events.
        /// </summary>
        public float stepDistance = 1.8f;
    }

    [Serializable]
    public class MouseLook
    {
        /// <summary>
        /// Degrees per unit of look input; Update has already scaled that input by deltaTime.
        /// </summary>
        public float XSensitivity = 120f;
        public float YSensitivity = 120f;
        /// <summary>
        /// Pitch limits stay short of ±90, so the pitch read back from eulerAngles matches the one
        /// set.
        /// </summary>
        public float MinimumX = -89f;
        public float MaximumX = 89f;

        /// <summary>
        /// Local rotations: the yaw goes on the character transform, the pitch on the camera.
        /// </summary>
        public Quaternion CharacterTargetRotation { get; private set; } = Quaternion.identity;
        public Quaternion CameraTargetRotation { get; private set; } = Quaternion.identity;

        /// <summary>
        /// Null until the two-transform Init runs; until then Apply leaves every transform alone.
        /// </summary>
        Transform character, camera;

        public void Init(Transform character, Transform camera)
        {
            this.character = character;
            this.camera = camera;
            Init(character.localRotation, camera.localRotation, false);
        }

        /// <summary>Sets the look targets (local rotations); apply puts them on the transforms now.</summary>
        public void Init(Quaternion characterRotation, Quaternion cameraRotation, bool apply)
        {
            CharacterTargetRotation = characterRotation;
            CameraTargetRotation = cameraRotation;
            if (apply)
                Apply();
        }

        /// <summary>
        /// x adds yaw without limit, while y*YSensitivity is subtracted from the pitch before
        /// clamping. eulerAngles.x comes back in 0–360, so 350 is shifted to -10 first; with
        /// y*YSensitivity = 5 the new pitch is -15, clamped to [-89, 89].
        /// </summary>
        public void LookRotation(float x, float y)
        {
            CharacterTargetRotation *= Quaternion.Euler(0f, x * XSensitivity, 0f);
            float pitch = CameraTargetRotation.eulerAngles.x;
            if (pitch > 180f)
                pitch -= 360f;
            CameraTargetRotation = Quaternion.Euler(Mathf.Clamp(pitch - y * YSensitivity, MinimumX, MaximumX), 0f, 0f);
            Apply();
        }

        void Apply()
        {
            if (character == null)
                return;
            character.localRotation = CharacterTargetRotation;
            camera.localRotation = CameraTargetRotation;
        }
    }

    [Header("References")]
    public Transform orientation;
    /// <summary>
    /// cam takes the pitch; orientation takes the yaw and also sets the walk directions.
    /// </summary>
    public Transform cam;
    /// <summary>
    /// states, bubbleSuit and listener fall back to components found in Start when left empty.
    /// </summary>
    public PlayerStates states;
    public BubbleSuit bubbleSuit;
    public StudioListener listener;

    [Header("Settings")]
    public MovementSettings movementSettings = new MovementSettings();
    public AdvancedSettings advancedSettings = new AdvancedSettings();
    public MouseLook mouseLook = new MouseLook();

    /// <summary>
    /// Cap on the horizontal velocity FixedUpdate sets, applied before external and slide forces
    /// are added.
    /// </summary>
    public float maxHorizontalSpeed = 30f;
    /// <summary>
    /// Cap on up or down speed, and the butt-slam dive speed without the floaty suit.
    /// </summary>
    public float maxVerticalSpeed = 40f;
    /// <summary>Share of maxVerticalSpeed above which a fall inflates the suit.</summary>
    public float bounceSpeedThreshold = 0.7f;
    /// <summary>
    /// Share of the landing speed kept as upward speed on a bounce: landing at 20 leaves at 16.
    /// </summary>
    public float bounceRestitution = 0.8f;
    /// <summary>
    /// Floaty suit: holding jump lifts by floatyUpForce per second up to floatyAscendSpeed, and
    /// falls are capped at floatyMaxFallSpeed.
    /// </summary>
    public float floatyAscendSpeed = 6f;
    public float floatyMaxFallSpeed = 3f;
    public float floatyUpForce = 20f;
    /// <summary>
    /// Dive speed of a butt slam while the floaty suit is inflated.
    /// </summary>
    public float buttSlamFloatyMaxSpeed = 15f;

    /// <summary>
    /// While vehicleParent is set, the body copies its position in FixedUpdate and LateUpdate and
    /// takes no input or own velocity.
    /// </summary>
    [Header("Vehicle")]
    public Transform vehicleParent;
    public VehicleType vehicleType;

    /// <summary>
    /// Rewritten each FixedUpdate; a jump and OnCollisionEnter clear Grounded in between.
    /// </summary>
    public Flags flags;

    /// <summary>Raised with the jump (old position minus new) when the player wraps across the loop cube.</summary>
    public UnityEvent<Vector3> OnPlayerEdgeCross;
    /// <summary>
    /// Raised each time stepProgress reaches stepDistance while grounded and moving.
    /// </summary>
    public UnityEvent OnStep;

    /// <summary>
    /// True from 95% of ForwardSpeed, 7.6 with the default 8; horizontalSpeed is the walking speed
    /// last set, before external forces.
    /// </summary>
    public bool AtMaxMomentum => horizontalSpeed >= movementSettings.ForwardSpeed * 0.95f;

    Rigidbody body;
    CapsuleCollider capsule;
    LoopCube loopCube;
    /// <summary>
    /// Active pushes; each is aged and applied every physics step and dropped once its fade ends.
    /// </summary>
    readonly List<ExternalVelocity> externalVelocities = new List<ExternalVelocity>();
    RaycastHit groundHit;
    /// <summary>
    /// jumpHeld and jumpRequested turn a held jump button into one request per press; wasInSlide
    /// and wasInURamp let ReportSlide report only changes.
    /// </summary>
    bool hasGround, steepGround, jumpHeld, jumpRequested, buttSlamming, paused, wasInSlide, wasInURamp;
    /// <summary>
    /// stepProgress sums the horizontal distance walked since the last OnStep.
    /// </summary>
    float horizontalSpeed, stepProgress;
    /// <summary>
    /// Velocity saved by Pause(true) and given back by Pause(false).
    /// </summary>
    Vector3 pausedVelocity;

    void Awake()
    {
        // A controller that wakes later replaces any earlier one here.
        GameMaster.currentController = this;
        body = GetComponent<Rigidbody>();
        capsule = GetComponent<CapsuleCollider>();
    }

    void Start()
    {
        if (states == null)
            states = GetComponent<PlayerStates>();
        if (bubbleSuit == null)
            bubbleSuit = GetComponent<BubbleSuit>();
        if (listener == null)
            listener = GetComponentInChildren<StudioListener>();
        // The current local rotations of orientation and cam become the starting look.
        mouseLook.Init(orientation, cam);
        // Listeners are added only if InputMaster's events exist now; OnDestroy checks the same
        // before removing them.
        if (InputMaster.onButtSlamPressed != null)
        {
            InputMaster.onButtSlamPressed.AddListener(StartButtSlam);
            InputMaster.onButtSlamReleased.AddListener(EndButtSlam);
        }
    }

    void OnDestroy()
    {
        if (InputMaster.onButtSlamPressed != null)
        {
            InputMaster.onButtSlamPressed.RemoveListener(StartButtSlam);
            InputMaster.onButtSlamReleased.RemoveListener(EndButtSlam);
        }
    }

    /// <summary>
    /// Fetches the Rigidbody on demand, so callers get it even before Awake has run.
    /// </summary>
    public Rigidbody GetRigidbody()
    {
        if (body == null)
            body = GetComponent<Rigidbody>();
        return body;
    }

    /// <summary>
    /// Material of the ground the last CheckGround found, steep ground included, or null with none.
    /// </summary>
    public PhysicMaterial GetGroundMaterial() => hasGround ? groundHit.collider.sharedMaterial : null;

    /// <summary>Touching ground too steep to stand on.</summary>
    public bool IsSlidingGeneric() => steepGround;

    public bool IsSlidingInSlide() => SlideMaster.ContainsPlayerWithContact();

    /// <summary>The loaded level's loop cube: the player is built before any level loads.</summary>
    LoopCube Cube => loopCube != null ? loopCube : loopCube = FindObjectOfType<LoopCube>();

    /// <summary>
    /// Up opposes gravity; with zero gravity the transform's own up is kept.
    /// </summary>
    Vector3 Up => Physics.gravity == Vector3.zero ? transform.up : -Physics.gravity.normalized;
    /// <summary>
    /// Either an inflated or a bouncyInflated suit lets landings bounce.
    /// </summary>
    bool Bouncy => bubbleSuit != null && (bubbleSuit.inflated || bubbleSuit.bouncyInflated);

    /// <summary>In a loop, the body reaches across the cube's face on the looped axis.</summary>
    public bool StandingInSeam()
    {
        // Requires a loop cube in the scene and a current loop.
        if (Cube == null || !LoopState.CurrentIsInLoop)
            return false;
        Vector3 axis = LoopState.CurrentLoopDirectionVector;
        float p = Vector3.Dot(transform.position, axis);
        // Example: looping on x with loopSize.x 20 and radius 0.5, positions below 0.5 or above
        // 19.5 are in the seam; on the up axis half the height is used instead.
        float extent = axis == Vector3.up ? capsule.height * 0.5f : capsule.radius;
        return p < extent || p > Vector3.Dot(loopCube.loopSize, axis) - extent;
    }

    /// <summary>Freezes the body (keeping its velocity for the resume) and ignores input.</summary>
    public void Pause(bool pause)
    {
        // Repeating the same value does nothing, so a second pause cannot overwrite the saved
        // velocity with zero.
        if (pause == paused)
            return;
        paused = pause;
        Rigidbody b = GetRigidbody();
        if (pause)
        {
            pausedVelocity = b.velocity;
            b.velocity = Vector3.zero;
            // Kinematic keeps gravity and forces from moving the body while paused.
            b.isKinematic = true;
        }
        else
        {
            b.isKinematic = false;
            b.velocity = pausedVelocity;
        }
    }

    /// <summary>Puts the player at position, looking along rotation; the velocity turns with the
    /// look unless reset.</summary>
    public void TeleportPlayer(Vector3 position, Quaternion rotation, bool resetVelocity)
    {
        Rigidbody b = GetRigidbody();
        // Without reset, the velocity turns by the change from the old orientation to the new
        // look: a 90° yaw change turns it 90°.
        b.velocity = resetVelocity ? Vector3.zero : rotation * Quaternion.Inverse(orientation.rotation) * b.velocity;
        // Body and transform are both set so they agree right away.
        b.position = position;
        transform.position = position;
        // rotation, taken into the player transform's local space, becomes the yaw target; the
        // camera pitch target is kept.
        mouseLook.Init(Quaternion.Inverse(transform.rotation) * rotation, mouseLook.CameraTargetRotation, true);
    }

    /// <summary>add registers (or restarts) a push; removing lets it fade out over its fadeoutTime.</summary>
    public void ReportExternalVelocities(bool add, ExternalVelocity velocity)
    {
        // Re-adding a listed push only resets its age, which restarts its hold. Removing a valid
        // push with a fadeout ends its hold now: held 0.4 s with fadeoutTime 0.5, holdTime becomes
        // 0.4 and it fades until age 0.9. Otherwise it is removed at once.
        if (add)
        {
            velocity.age = 0f;
            if (externalVelocities.Contains(velocity))
                return;
            externalVelocities.Add(velocity);
            if (velocity.type == ExternalVelocityType.wind)
                states.ReportOnWindForceStarted();
        }
        else if (velocity.fadeoutTime > 0f && velocity.isValid)
            velocity.holdTime = Mathf.Min(velocity.holdTime, velocity.age);
        else
            externalVelocities.Remove(velocity);
    }

    void Update()
    {
        // Set when jump goes down after not being held, and kept until FixedUpdate consumes it, so
        // a press between physics steps still counts.
        jumpRequested |= InputMaster.jump && !jumpHeld;
        jumpHeld = InputMaster.jump;
        if (!paused && GameMaster.playerIsControllable)
        {
            // InvertYAxis flips the sign of the vertical look input.
            float y = InputMaster.InvertYAxis ? -InputMaster.verticalLook : InputMaster.verticalLook;
            mouseLook.LookRotation(InputMaster.horizontalLook * Time.deltaTime, y * Time.deltaTime);
        }
    }

    void LateUpdate()
    {
        // Following the vehicle here as well leaves the player on the vehicle's position after
        // this frame's updates.
        FollowVehicle();
    }

    void FixedUpdate()
    {
        if (paused)
            return;
        // On a vehicle the body has no velocity of its own, and pending jumps are dropped.
        if (vehicleParent != null)
        {
            FollowVehicle();
            body.velocity = Vector3.zero;
            jumpRequested = false;
            return;
        }

        float dt = Time.fixedDeltaTime;
        Vector3 up = Up;
        // Turns the body the shortest way so that its up matches the gravity up.
        body.rotation = Quaternion.FromToRotation(body.rotation * Vector3.up, up) * body.rotation;

        Vector3 velocity = body.velocity;
        float upSpeed = Vector3.Dot(velocity, up);
        // An inflated suit falling onto the ground bounces off it on contact (OnCollisionEnter).
        bool grounded = CheckGround(up, upSpeed) && !(Bouncy && upSpeed < -1f);
        bool wasGrounded = flags.HasFlag(Flags.Grounded);
        // Jumping carries over; PreviouslyGrounded is the last step's Grounded.
        flags = (grounded ? Flags.Grounded : Flags.None) | (wasGrounded ? Flags.PreviouslyGrounded : Flags.None)
                | (flags & Flags.Jumping);

        bool floaty = bubbleSuit != null && bubbleSuit.floatyInflated;
        // A landing clears Jumping, reports it and ends any butt slam.
        if (grounded && !wasGrounded)
        {
            flags &= ~Flags.Jumping;
            states.ReportGrounded();
            EndButtSlam();
        }

        // Walking: steer the velocity across the up axis towards the input.
        bool controllable = GameMaster.playerIsControllable;
        Vector2 input = controllable ? new Vector2(InputMaster.horizontal, InputMaster.vertical) : Vector2.zero;
        // Normalizing keeps diagonals no faster than straight input: (1,1) becomes about (0.71,
        // 0.71).
        if (input.sqrMagnitude > 1f)
            input.Normalize();
        // Walk directions are orientation's forward and right, flattened onto the plane across up.
        Vector3 forward = Vector3.ProjectOnPlane(orientation.forward, up).normalized;
        Vector3 right = Vector3.ProjectOnPlane(orientation.right, up).normalized;
        Vector3 desired = forward * input.y * (input.y >= 0f ? movementSettings.ForwardSpeed : movementSettings.BackwardSpeed)
                          + right * input.x * movementSettings.StrafeSpeed;
        // flat is the velocity without its up part; the up part is handled as upSpeed.
        Vector3 flat = velocity - up * Vector3.Dot(velocity, up);
        bool inSlide = IsSlidingInSlide();
        // In a slide, ground control is off and input steers only at the air rate; without input
        // in the air or a slide, horizontal momentum is kept.
        if (grounded && !inSlide)
            flat = Vector3.Lerp(flat, desired, Mathf.Clamp01(movementSettings.groundControl * dt));
        else if (input != Vector2.zero)
            flat = Vector3.Lerp(flat, desired, Mathf.Clamp01(advancedSettings.airControl * advancedSettings.externalAirControlMultiplier * dt));
        flat = Vector3.ClampMagnitude(flat, maxHorizontalSpeed);

        // A jump needs ground this step, and the request is cleared either way, so a press in the
        // air is not kept until landing.
        if (jumpRequested && grounded && controllable)
        {
            upSpeed = movementSettings.JumpForce;
            flags = (flags & ~Flags.Grounded) | Flags.Jumping;
            states.ReportJumpUp();
        }
        jumpRequested = false;

        // The floaty suit lifts while jump is held and slows every fall; a butt slam dives.
        if (floaty && !grounded && controllable && InputMaster.jump && bubbleSuit.ReportFloatUse())
            upSpeed = Mathf.Min(upSpeed + floatyUpForce * dt, floatyAscendSpeed);
        // A butt slam sets the fall speed outright each step, overriding a jump and the floaty
        // lift.
        if (buttSlamming)
            upSpeed = -(floaty ? buttSlamFloatyMaxSpeed : maxVerticalSpeed);
        else if (floaty)
            upSpeed = Mathf.Max(upSpeed, -floatyMaxFallSpeed);
        // Final clamp: an upSpeed of -55 becomes -40 with the default cap.
        upSpeed = Mathf.Clamp(upSpeed, -maxVerticalSpeed, maxVerticalSpeed);

        // The built velocity replaces the body's; forces added below act on top of it in the
        // physics step.
        body.velocity = flat + up * upSpeed;
        horizontalSpeed = flat.magnitude;

        // Iterating backwards lets RemoveAt drop a push without skipping the next one.
        for (int i = externalVelocities.Count - 1; i >= 0; i--)
        {
            ExternalVelocity v = externalVelocities[i];
            v.age += dt;
            if (v.isValid)
                body.AddForce(v.velocity * v.Weight, v.forceMode);
            else
                externalVelocities.RemoveAt(i);
        }

        ReportSlide(inSlide);
        // Slide force is added as acceleration along the current slide's direction at the body's
        // position.
        if (inSlide)
            body.AddForce(SlideMaster.GetCurrentSlide().GetSlideForceDir(body.position) * SlideMaster.GetCurrentSlide().slideForceMultiplier, ForceMode.Acceleration);

        // Below a horizontal speed of 0.5, no step distance is counted.
        if (grounded && horizontalSpeed > 0.5f)
        {
            stepProgress += horizontalSpeed * dt;
            if (stepProgress >= advancedSettings.stepDistance)
            {
                // Distance walked past stepDistance is dropped, not carried into the next step.
                stepProgress = 0f;
                OnStep.Invoke();
            }
        }

        // Wrapping comes after the velocity and forces for this step are set.
        Wrap();
    }

    /// <summary>Nearest ground under the capsule within groundCheckDistance of its bottom, on any slope
    /// (a sphere nearly as wide as the capsule is swept down), not counting own colliders; ground steeper
    /// than slopeLimit, or moving off it, does not ground.</summary>
    bool CheckGround(Vector3 up, float upSpeed)
    {
        // The sweep starts at the capsule centre in world space.
        Vector3 origin = transform.TransformPoint(capsule.center);
        float radius = capsule.radius * 0.9f;
        // Reaches groundCheckDistance below the capsule bottom: height 2 and radius 0.5 give a
        // sphere radius of 0.45 and a length of 1 - 0.45 + 0.1 = 0.65.
        float length = capsule.height * 0.5f - radius + advancedSettings.groundCheckDistance;
        hasGround = false;
        // All layers are tested and triggers are ignored.
        foreach (RaycastHit hit in Physics.SphereCastAll(origin, radius, -up, length, ~0, QueryTriggerInteraction.Ignore))
        {
            // Hits on the player's own body are skipped, and only the nearest of the rest is kept.
            if (hit.collider.attachedRigidbody == body || (hasGround && hit.distance >= groundHit.distance))
                continue;
            groundHit = hit;
            hasGround = true;
        }
        bool flat = hasGround && Vector3.Angle(groundHit.normal, up) <= advancedSettings.slopeLimit;
        steepGround = hasGround && !flat;
        // An upSpeed of 1 or more, such as the step after a jump, counts as leaving the ground.
        return flat && upSpeed < 1f;
    }

    /// <summary>
    /// Reports only transitions against last step's values; a uRamp counts only while in a slide.
    /// </summary>
    void ReportSlide(bool inSlide)
    {
        bool inURamp = inSlide && SlideMaster.GetCurrentSlide().slideType == SlideType.uRamp;
        if (inSlide != wasInSlide)
        {
            if (inSlide)
                states.ReportSlideEntered();
            else
                states.ReportSlideExited();
        }
        if (inURamp != wasInURamp)
        {
            if (inURamp)
                states.ReportUrampEnter();
            else
                states.ReportUrampExit();
        }
        wasInSlide = inSlide;
        wasInURamp = inURamp;
    }

    void FollowVehicle()
    {
        if (vehicleParent == null)
            return;
        body.position = vehicleParent.position;
        transform.position = vehicleParent.position;
        // instantIgnoreRotation keeps the player's own rotation.
        if (vehicleType == VehicleType.instant)
        {
            body.rotation = vehicleParent.rotation;
            transform.rotation = vehicleParent.rotation;
        }
    }

    /// <summary>Keeps the body inside the loop cube [0, loopSize) on every axis, as the other
    /// wrapping bodies do, and tells listeners how far it jumped. A vehicle wraps its rider.</summary>
    void Wrap()
    {
        if (Cube == null)
            return;
        Vector3 size = loopCube.loopSize;
        Vector3 position = body.position;
        // Mathf.Repeat maps into [0, size): with size.x 20, x = 21.5 becomes 1.5 and x = -0.5
        // becomes 19.5.
        Vector3 wrapped = new Vector3(Mathf.Repeat(position.x, size.x), Mathf.Repeat(position.y, size.y), Mathf.Repeat(position.z, size.z));
        // An unchanged position means no wrap, so no event or shader update.
        if (wrapped == position)
            return;
        body.position = wrapped;
        transform.position = wrapped;
        // delta is old minus new: from 21.5 to 1.5 it is +20 on x.
        Vector3 delta = position - wrapped;
        OnPlayerEdgeCross.Invoke(delta);
        // The global shader offset accumulates over every wrap, added as LoopCube.WrapOffset of
        // the jump.
        Shader.SetGlobalVector("_RepeatPlayerOffset", Shader.GetGlobalVector("_RepeatPlayerOffset") + (Vector4)LoopCube.WrapOffset(delta, size));
    }

    void StartButtSlam()
    {
        // Ignored while paused, uncontrollable, grounded or riding a vehicle.
        if (paused || !GameMaster.playerIsControllable || flags.HasFlag(Flags.Grounded) || vehicleParent != null)
            return;
        buttSlamming = true;
        states.ReportButtSlamStart();
    }

    void EndButtSlam()
    {
        // The guard keeps ReportButtSlamEnd from firing on every landing that had no slam.
        if (!buttSlamming)
            return;
        buttSlamming = false;
        states.ReportButtSlamEnd();
    }

    /// <summary>An inflated suit bounces off ground it meets, by the speed it arrived with.</summary>
    void OnCollisionEnter(Collision collision)
    {
        // Any collision faster than maxVerticalSpeed × bounceSpeedThreshold is reported, suit or
        // not: 40 × 0.7 = 28 by default.
        if (collision.relativeVelocity.magnitude > maxVerticalSpeed * bounceSpeedThreshold)
            states.ReportBigCollision();
        Vector3 up = Up;
        // A bounce needs a landing speed above 1 along up and a first contact within slopeLimit of
        // up.
        float landingSpeed = Vector3.Dot(collision.relativeVelocity, up);
        if (!Bouncy || landingSpeed <= 1f || collision.contacts.Length == 0
            || Vector3.Angle(collision.contacts[0].normal, up) > advancedSettings.slopeLimit)
            return;
        // Keeps the horizontal velocity and replaces the up part: landing at 20 with restitution
        // 0.8 leaves at 16.
        body.velocity = Vector3.ProjectOnPlane(body.velocity, up) + up * landingSpeed * bounceRestitution;
        flags &= ~Flags.Grounded;
        // A bounce ends a butt slam, so the slam does not force the next step back down.
        EndButtSlam();
        states.ReportBounced();
    }
}
