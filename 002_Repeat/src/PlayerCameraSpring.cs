/*
 * Nudges this camera mount along its local z by the smoothed per-frame change in the root
 * rigidbody's speed, and adds a vertical animation offset and random shake around its starting
 * local position. The nudge applies only while moving roughly along the view (under 40°) or
 * against it (over 140°); sideways motion sets reverse to 0 and lets the offset settle back to
 * zero.
 */
using UnityEngine;

public class PlayerCameraSpring : MonoBehaviour
{
    public float speed = 5;
    public float strength = 0.2f;
    float z;
    public float deltaV;
    float lastFrameV;
    Rigidbody r;
    Vector3 cameraShakeOffset;
    public float cameraShakeAmount;
    public float yAnimOffset;
    Vector3 origPos;

    void Start()
    {
        r = transform.root.GetComponent<Rigidbody>();
        origPos = transform.localPosition;
    }

    void Update()
    {
        cameraShakeOffset = Random.insideUnitSphere;

        float angle = Vector3.Angle(transform.forward, r.velocity);
        float reverse = 0;
        if (angle < 40)
            reverse = 1;
        if (angle > 140)
            reverse = -1;


        deltaV = Mathf.Lerp(deltaV * reverse, r.velocity.magnitude - lastFrameV, Time.deltaTime * speed);
        deltaV *= reverse;
        // With strength 0.2, deltaV is capped at ±0.2, so the z offset z*strength stays within
        // ±0.04 units; a cameraShakeAmount of 10 adds up to 0.1 units of shake.
        deltaV = Mathf.Clamp(deltaV, -strength, strength);
        z = Mathf.Lerp(z, deltaV, Time.deltaTime);
        transform.localPosition = new Vector3(origPos.x, origPos.y + yAnimOffset, origPos.z + (z * strength)) + cameraShakeOffset * cameraShakeAmount * 0.01f;
        // Stored after use so the next frame measures its speed change against this one.
        lastFrameV = r.velocity.magnitude;
    }
}
