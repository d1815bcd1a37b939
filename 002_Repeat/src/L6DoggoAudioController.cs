/*
 * Plays a bark once the object has been nearly still for a while. Each frame it records how far
 * the transform moved and averages the last ten distances. The bark emitter fires when that
 * average drops below 0.1, no bark is already playing and more than barkCooldown seconds have
 * passed since the last one.
 */
using UnityEngine;

public class L6DoggoAudioController : MonoBehaviour
{
    public FMODUnity.StudioEventEmitter movementEmitter;
    public FMODUnity.StudioEventEmitter barkEmitter;

    int windowSize = 10;
    public float barkCooldown = 5f;
    float barkTimer;
    /// <summary>
    /// Ring buffer of per-frame displacement in world units, not divided by frame time.
    /// UpdateVelocities writes it at currentId.
    /// </summary>
    float[] velocities;

    Vector3 lastFramePos;

    void Start()
    {
        velocities = new float[windowSize];
        lastFramePos = transform.position;
    }

    void Update()
    {
        UpdateVelocities();

        float currentVel = GetVelocitiesAverage();
        if (currentVel < 0.1f && !barkEmitter.IsPlaying() && barkTimer > barkCooldown)
        {
            barkEmitter.Play();
            barkTimer = 0;
        }

        // The timer counts up from zero, so even the first bark waits more than barkCooldown
        // seconds.
        barkTimer += Time.deltaTime;
    }

    private float GetVelocitiesAverage()
    {
        float sum = 0;
        for (int i = 0; i < velocities.Length; i++)
        {
            sum += velocities[i];
        }
        return sum / windowSize;
    }

    private void UpdateVelocities()
    {
        velocities[currentId] = (transform.position - lastFramePos).magnitude;
        currentId++;
        if (currentId >= velocities.Length)
        {
            currentId = 0;
        }

        lastFramePos = transform.position;
    }

    int currentId;
}
