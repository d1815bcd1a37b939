/*
 * Jitters the local position around its starting point every frame, scaled by a weight that adds
 * an impulse part to a continuous part. Each Shake call starts a coroutine that sets the impulse
 * weight and fades it to zero over the given time. Awake stores the component in the static
 * currentCameraShake, which the static Shake uses to reach it.
 */
using UnityEngine;
using System.Collections;

public class CameraShake : MonoBehaviour
{
    public static CameraShake currentCameraShake;
    public float camShakeSpeed = 1;
    public float shakeIntensity = 1;
    [Range(0, 1)]
    public float impulseCamShakeWeight;
    [Range(0, 1)]
    public float continuousCamShakeWeight;
    float weight;

    public bool continuousShakeOnlyOnGround = true;
    public float impulseShakeTime = 5;
    [Header("References")]
    [SerializeField] PlayerStates states;
    Vector3 targetPosition;
    Vector3 origPosition;
    private void Awake() {
        currentCameraShake = this;
    }
    void Start()
    {
        origPosition = transform.localPosition;
    }

    void Update()
    {
        float continuousWeight = continuousCamShakeWeight;
        // The continuous part drops out while falling if continuousShakeOnlyOnGround is set.
        if (states.falling && continuousShakeOnlyOnGround){
            continuousWeight = 0f;
        }
        // The sum is clamped, so 0.7 impulse plus 0.5 continuous gives a weight of 1. An intensity
        // above 1 is capped here as well.
        weight = Mathf.Clamp(impulseCamShakeWeight + continuousWeight, 0f, 1f);
        // The offset spans ±1 horizontally and ±0.5 vertically, times shakeIntensity and weight;
        // at weight 0 the target is origPosition.
        targetPosition = origPosition + new Vector3(Random.Range(-1f,1f), Random.Range(-.5f,.5f), 0) * shakeIntensity * weight;
        // At zero weight the lerp factor uses 1 instead, so the camera still eases back to its
        // rest position.
        transform.localPosition = Vector3.Lerp(transform.localPosition, targetPosition, Time.deltaTime * camShakeSpeed * (weight > 0f ? weight : 1f));
    }
    
    public static void Shake(float time, float intensity)
    {
        currentCameraShake.ShakeParametrized(time, intensity);
    }
    public void ShakeParametrized(float time, float intensity)
    {
        StartCoroutine(ShakeCoroutine(time, intensity));
    }
    public void Shake()
    {
        StartCoroutine(ShakeCoroutine(impulseShakeTime, shakeIntensity));
    }
    /// <summary>
    /// The impulse weight falls linearly from intensity to 0; with time 2 it is at half the
    /// intensity after 1 s, and it is set to exactly 0 at the end.
    /// </summary>
    IEnumerator ShakeCoroutine(float time, float intensity)
    {
        float t = 0;
        while (t < time)
        {
            t += Time.deltaTime;
            impulseCamShakeWeight = Mathf.Lerp(intensity, 0, t / time);
            yield return null;
        }
        impulseCamShakeWeight = 0;
    }
}
