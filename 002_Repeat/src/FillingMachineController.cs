/*
 * Estimates the machine's forward speed and its boom's speed from how far they moved since last
 * frame. It raises the start or stop event only when moving changes state, and scales camera shake
 * by distance while moving. Forward travel is toward -z, so lastFrameZPos minus the current z is
 * positive when the machine advances. The public speed fields are written here each frame and are
 * read by other components, such as the audio controller.
 */
using UnityEngine;
using UnityEngine.Events;

public class FillingMachineController : MonoBehaviour
{
    [Header("References")]
    public Animator anim;
    public Transform boomReferenceTransform;

    [SerializeField] float wheelSpeedMultiplier = 1.0f;

    [Header("camera shake")]
    public ClosestPointToVolume loopEmitterToCalculateCamShake;
    public AnimationCurve distanceToCamShakeWeight;
    public CameraShake cameraShake;
    private float currentWeight;

    [Header("Readable parameters")]
    public float currentSpeed;
    public float currentNormalizedSpeed;
    public bool moving;
    public float currentBoomSpeed;
    public float currentBoomSpeedNormalized;

    [Header("Events")]
    public UnityEvent onMovingStart;
    public UnityEvent onMovingStop;
    public UnityEvent onLoopEnd;


    /// <summary>
    /// Both snapshots are taken at the end of Update, so each frame's deltas measure the movement
    /// since the previous frame.
    /// </summary>
    float lastFrameZPos;
    Vector3 lastFrameBoomReferencePos;
    private void Update()
    {
        // Skips the speed estimate when no time passed, for example at timeScale 0, which would
        // otherwise divide by zero.
        if (Time.deltaTime > float.Epsilon)
        {
            var zDelta = lastFrameZPos - transform.position.z;
            // A jump of more than 0.5 units toward +z is ignored, so a position reset does not
            // show up as a huge negative speed.
            if (zDelta >= -0.5f)
            {
                // The blend weight is deltaTime*30, which is 0.5 at 60 fps, so about half of the
                // gap to the measured speed closes each frame.
                currentSpeed = Mathf.Lerp(currentSpeed, zDelta / Time.deltaTime, Time.deltaTime * 30.0f);
                var targetFramerateIndependentAdaptionFactor = 1.0f / (Time.deltaTime * 20.0f);
                // Equal to the speed divided by 20, times the multiplier. For example, 0.1 units
                // in 1/60 s is 6 units/s, which gives a WheelSpeed of 0.3.
                anim.SetFloat("WheelSpeed", wheelSpeedMultiplier * zDelta * targetFramerateIndependentAdaptionFactor);
            }

            currentBoomSpeed = Mathf.Lerp(currentBoomSpeed, (boomReferenceTransform.position - lastFrameBoomReferencePos).magnitude / Time.deltaTime, Time.deltaTime * 30.0f);
            // Boom speed is mapped to the range 0..1 with 10 units/s as full. For example, a speed
            // of 5 gives 0.5.
            currentBoomSpeedNormalized = Mathf.Clamp(currentBoomSpeed / 10.0f, 0.0f, 1.0f);
        }

        // 0.5 units/s is the threshold for moving. The events fire only on a change of state,
        // while the shake weight is set every frame.
        if (currentSpeed > 0.5f)
        {
            if (!moving)
            {
                moving = true;
                onMovingStart.Invoke();
            }
            SetCameraShake(true);
        }
        else
        {
            if (moving)
            {
                moving = false;
                onMovingStop.Invoke();
            }
            SetCameraShake(false);
        }

        // Same mapping as the boom: 10 units/s maps to 1, and values are clamped to 0..1.
        currentNormalizedSpeed = Mathf.Clamp(currentSpeed / 10.0f, 0.0f, 1.0f);

        lastFrameZPos = transform.position.z;
        lastFrameBoomReferencePos = boomReferenceTransform.position;
    }

    void SetCameraShake(bool moving)
    {
        if (moving)
        {
            if (loopEmitterToCalculateCamShake != null && cameraShake != null)
            {
                var dist = Vector3.Magnitude(loopEmitterToCalculateCamShake.GetClosestPoint() - cameraShake.transform.position);
                // The weight comes from the curve, indexed by the distance from the camera to the
                // nearest point of the volume.
                currentWeight = distanceToCamShakeWeight.Evaluate(dist);
                cameraShake.continuousCamShakeWeight = currentWeight;
            }
        }
        else if (cameraShake != null)
        {
            cameraShake.continuousCamShakeWeight = 0.0f;
        }
    }

    /// <summary>
    /// These invoke the events directly and leave the moving flag unchanged.
    /// </summary>
    public void ReportMachineStop()
    {
        onMovingStop.Invoke();
    }

    public void ReportMachineStart()
    {
        onMovingStart.Invoke();
    }

    public void ReportAnimLoopEnd()
    {
        onLoopEnd.Invoke();
    }
}
