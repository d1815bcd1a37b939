/*
 * Drives HDRP camera effects: a field-of-view pulse on death, a vignette ramp for over-inflation,
 * and an exposure and contrast flash whenever a loop state change starts. Start stores the
 * component in a static instance, so StartEffect and StopEffect reach whichever CameraFX started
 * last. StartFX refuses every effect type while fxInProgress is set, and only DeathFX sets it. The
 * MotionBlur override is fetched from the profile in Start, so the motion blur setters rely on
 * Start having run, and useMotionBlur forces the blur off whatever state is requested.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

[RequireComponent(typeof(Camera))]
public class CameraFX : MonoBehaviour
{
    public VolumeProfile profile;
    public Volume vignetteEffectVolume;
    /// <summary>
    /// Set by DeathFX for its whole run and cleared when it ends.
    /// </summary>
    bool fxInProgress = false;
    Camera cam;
    public static CameraFX instance;
    public AnimationCurve deathFxCurve;
    public float transitionTime = 0.3f;
    public float defaultContrast = 20f;
    public float defautExposure = 2.3f;
    public AnimationCurve transitionFxExposureCurve;
    public AnimationCurve transitionFxContrastCurve;
    MotionBlur motionBlur;
    float motionTestingTimer;
    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable keeps a disabled camera from reacting to
    /// loop transitions.
    /// </summary>
    void OnEnable()
    {
        LoopState.OnLoopStateChangeStarted += LoopTransitionFX;
    }

    void OnDisable()
    {
        LoopState.OnLoopStateChangeStarted -= LoopTransitionFX;
    }

    void Start()
    {
        cam = GetComponent<Camera>();
        instance = this;
        // Caches the MotionBlur override that SetMotionBlurState and SetMotionBlurStateDelayed
        // toggle.
        profile.TryGet(out motionBlur);
    }

    public void SetMotionBlurState(bool state)
    {
        // With useMotionBlur off, any request ends with the blur switched off.
        if (!useMotionBlur){
            state = false;
        }
        motionBlur.active = state;
    }
    public void SetMotionBlurStateNextFrame(bool state){
        StartCoroutine(SetMotionBlurStateDelayed(state));
    }
    /// <summary>
    /// Applies the requested state one frame later, except when useMotionBlur is off, in which case
    /// the blur is switched off at once.
    /// </summary>
    IEnumerator SetMotionBlurStateDelayed(bool state) {
        if (!useMotionBlur){
            SetMotionBlurState(false);
            yield break;
        }
        yield return null;
        motionBlur.active = state;
    }

    public static void StartEffect(CameraFxType type)
    {
        instance.StartFX(type);
    }

    public static void StopEffect(CameraFxType type)
    {
        instance.StopFX(type);
    }

    void StartFX(CameraFxType type)
    {
        if (fxInProgress)
        {
            Debug.LogError("Other FX in progress");
            return;
        }
        switch (type)
        {
            case CameraFxType.none:
                break;
            case CameraFxType.death:
                instance.StartCoroutine(DeathFX());
                break;
            case CameraFxType.overInflation:
                // Restarting resets the vignette ramp to zero weight, so two ramps never run at
                // the same time.
                if (overInflateCoroutine != null)
                {
                    StopCoroutine(overInflateCoroutine);
                }
                overInflateCoroutine = instance.StartCoroutine(OverInflate());
                break;
            default:
                break;
        }
    }

    void StopFX(CameraFxType type)
    {
        switch (type)
        {
            case CameraFxType.none:
                break;
            // The death effect restores the field of view itself, so there is nothing to stop
            // here.
            case CameraFxType.death:
                break;
            case CameraFxType.overInflation:
                if (overInflateCoroutine != null)
                {
                    StopCoroutine(overInflateCoroutine);
                }
                // The vignette drops to zero at once rather than fading out.
                vignetteEffectVolume.weight = 0;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Scales the starting field of view by deathFxCurve over normalized time across 0.5 s; at t =
    /// 0.25 s, for example, the curve is sampled at 0.5. It then waits one more frame, restores the
    /// original field of view and clears fxInProgress.
    /// </summary>
    public IEnumerator DeathFX()
    {
        fxInProgress = true;
        float fov = cam.fieldOfView;
        float t = 0;
        float maxTime = .5f;
        Quaternion rotation = cam.transform.localRotation;
        while (t < maxTime)
        {
            cam.fieldOfView = fov * deathFxCurve.Evaluate(t/ maxTime);
            t += Time.deltaTime;
            yield return null;
        }
        yield return null;
        cam.fieldOfView = fov;
        fxInProgress = false;
    }
    Coroutine overInflateCoroutine;
    /// <summary>
    /// Ramps the vignette weight linearly from 0 to 0.3 over 1.5 s, giving 0.15 at 0.75 s. The
    /// weight keeps its last value until StopFX sets it to zero.
    /// </summary>
    public IEnumerator OverInflate()
    {
        float t = 0;
        float time = 1.5f;
        while (t < time)
        {
            vignetteEffectVolume.weight = Mathf.Lerp(0f, .3f, t / time);
            t += Time.deltaTime;
            yield return null;
        }

    }
    public void LoopTransitionFX(){
        StartCoroutine(TransitionFxCoroutine());
    }
    /// <summary>
    /// If either the ColorAdjustments or the Exposure override is missing from the profile, it logs
    /// an error and exits without changing anything. When the loop ends, both values snap back to
    /// their defaults.
    /// </summary>
    IEnumerator TransitionFxCoroutine(){
        float t = 0;
        float time = transitionTime;
        ColorAdjustments grading;
        if (!profile.TryGet(out grading))
        {
            Debug.LogError("No color adjustemtns found");
            yield break;
        }
        Exposure exposure;
        if (!profile.TryGet(out exposure))
        {
            Debug.LogError("No exposure found");
            yield break;
        }
        // The contrast override is switched on so that the values written below take effect. The
        // exposure override state is left as the profile sets it.
        grading.contrast.overrideState = true;
        while (t < time)
        {
            // The curves hold offsets from the defaults: defautExposure 2.3 plus a curve value of
            // 1 gives a fixed exposure of 3.3.
            float newExpo = defautExposure + transitionFxExposureCurve.Evaluate(t/time);
            float newContrast = defaultContrast + transitionFxContrastCurve.Evaluate(t/time);
            grading.contrast.value  = newContrast;
            exposure.fixedExposure.value = newExpo;
            t+=Time.deltaTime;
            yield return null;
        }
        exposure.fixedExposure.value = defautExposure;
        grading.contrast.value = defaultContrast;
    }
    /// <summary>
    /// Adds an Inspector context menu entry that runs the loop transition effect.
    /// </summary>
    [ContextMenu("FX TEST")]
    public void TestTrigger(){
        LoopTransitionFX();
    }
    public bool useMotionBlur;
}
