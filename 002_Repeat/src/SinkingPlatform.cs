/*
 * When the player enters the trigger, the platform sinks along its own up axis at sinkSpeed until
 * it passes maxDepth. It then rises at raiseSpeed back to its starting local position, and entry
 * also shakes the camera. The audio emitter plays while sinking and stops once rising starts.
 */
using UnityEngine;
using FMODUnity;

[SelectionBase]
public class SinkingPlatform : MonoBehaviour
{
    public PlayerTrigger playerTrigger;
    public GameObject platform;
    public float maxDepth = 4;
    public float sinkSpeed = 1;
    public float raiseSpeed = 3;
    float depth;
    Vector3 origPos;

    bool sink;
    bool raise;

    [Header("Audio")]
    public StudioEventEmitter emitter;

    void Start()
    {
        origPos = platform.transform.localPosition;
        playerTrigger.onPlayerEntered.AddListener(() => { 
            sink = true;
            CameraShake.Shake(0.5f, 10);
        });
    }

    // Update is called once per frame
    void Update()
    {
        if (sink) {
            if (emitter != null && !emitter.IsPlaying()) emitter.Play();
            depth += Time.deltaTime * sinkSpeed;
            // Sinking overrides raising, so re-entering during the rise starts the sink again from
            // the current depth.
            if (raise) raise = false;
        }

        if (raise) {
            if (emitter != null && emitter.IsPlaying()) emitter.Stop();
            depth -= Time.deltaTime * raiseSpeed;
        }

        if (depth > maxDepth) {
            sink = false;
            raise = true;
        }

        if (depth < 0) {
            depth = 0;
            raise = false;
        }

        // localPosition is in the parent's space, so the platform's up is converted into that
        // space before the offset is applied.
        Vector3 up = platform.transform.parent != null ? platform.transform.parent.InverseTransformDirection(platform.transform.up) : platform.transform.up;
        platform.transform.localPosition = origPos - up * depth;
    }
}
