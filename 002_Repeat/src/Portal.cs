/*
 * Opens the portal, closes it, and plays a warp transition that carries the player back to where
 * they started the level. Start records the player's starting pose, collects the portal plane's
 * renderers and subscribes to the main menu's start event, which closes the portal once.
 * OpenPortal turns the trigger back on and fades the plane's glow in. When something then touches
 * the trigger, OnEnterPortal runs one warp at a time, as traced below. It pauses the player, shows
 * the camera's color buffer through a global shader texture, turns the player around and spins the
 * warp particles, moves the player back to the start, reports the level as finished and then
 * restores the camera and the player.
 */
using System;
using System.Collections;
using FMODUnity;
using Repeat.Util;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

public class Portal : MonoBehaviour
{
    /// <summary>
    /// Shader property IDs are looked up once, so setting the global texture and the start time
    /// needs no string lookup later.
    /// </summary>
    int PropertyID_ScreenshotTexture = Shader.PropertyToID("_ScreenshotTexture");
    int PropertyID_ScreenshotEffectStart = Shader.PropertyToID("_ScreenshotEffectStart");
    /// <summary>
    /// This is static so other code can read it without a reference. It is true from the moment the
    /// player is paused during a warp until the warp ends.
    /// </summary>
    public static bool IsInWarpEffect;

    public StudioEventEmitter emitterClose;
    public StudioEventEmitter emitterOpen;
    public Light pointLight;
    public AnimationCurve lightIntensityCloseCurve;
    public AnimationCurve lightIntensityOpenCurve;
    /// <summary>
    /// Captured in Start. FlashLight multiplies it by the curve's value, so a curve value of 1
    /// gives the light its original brightness.
    /// </summary>
    private float origIntensity;
    public GameObject plane;

    public GameObject warpSpeedParticleSystemPrefab;
    /// <summary>
    /// The warp particles are placed this far in front of the start position and turned to face
    /// back at it, e.g. 150 units ahead.
    /// </summary>
    public float warpEffectDistance = 150f;
    private ParticleSystem warpSpeedParticleSystem;
    /// <summary>
    /// Evaluated with an alpha from 0 to 1 in RotateBackwards, where it eases both the player's
    /// turn and the particles' orbit.
    /// </summary>
    public AnimationCurve warpEffectSmoothing;

    public UnityEvent onFinished;

    PlayerController player;
    
    /// <summary>
    /// The player's pose when Start runs. It is the target of MoveTowardsSpawn and the anchor for
    /// placing the warp particles.
    /// </summary>
    Vector3 playerStartPosition;
    Quaternion playerStartRotation;

    /// <summary>
    /// Not null while a warp is running. OnTriggerEnter checks it so a second warp can't start, and
    /// OnEnterPortal clears it near its end.
    /// </summary>
    Coroutine currentPlayingEffect;

    
    MeshRenderer[] portalPlaneRenderers;
    /// <summary>
    /// One shared property block is applied to every plane renderer, so the animated glow values
    /// override the material on all of them at once.
    /// </summary>
    MaterialPropertyBlock portalMaterialPropertyBlock;
    private Collider portalTrigger;
    public StudioEventEmitter portalEnterEmitter;

    // Start is called before the first frame update
    void Start()
    {
        origIntensity = pointLight.intensity;
        // StartLevel removes this listener again, so the portal closes only the first time the
        // menu's start event fires.
        MainMenu.OnStartPlaying.AddListener(StartLevel);

        player = FindObjectOfType<PlayerController>();
        
        playerStartPosition = player.transform.position;
        playerStartRotation = player.transform.rotation.normalized;
        
        // The effect start time begins at a large negative value and stays there until a warp
        // stamps it with Time.time.
        Shader.SetGlobalFloat(PropertyID_ScreenshotEffectStart, -9999f);

        portalMaterialPropertyBlock = new MaterialPropertyBlock();
        // Passing true also collects renderers on inactive children, so they receive the glow
        // values too.
        portalPlaneRenderers = plane.GetComponentsInChildren<MeshRenderer>(true);

        // This is the collider whose trigger starts the warp. Close and Open switch it off and on,
        // so a closed portal can't be entered.
        portalTrigger = GetComponent<Collider>();

        // A static field outlives this object, so each new portal clears the flag that a previous
        // warp may have left set.
        IsInWarpEffect = false;
    }

    void StartLevel()
    {
        MainMenu.OnStartPlaying.RemoveListener(StartLevel);
        ClosePortal();
    }

    public void ClosePortal()
    {
        // The trigger is switched off before the fade starts, so the player can't enter while the
        // portal is closing.
        portalTrigger.enabled = false;
        emitterClose.Play();
        StartCoroutine(FlashLight(lightIntensityCloseCurve));
        StartCoroutine(OnClosePortal());
    }

    public void OpenPortalDelayed(float delay)
    {
        // Invoke calls the method by name after the given number of seconds. Calling this twice
        // queues two opens.
        Invoke(nameof(OpenPortal), delay);
    }

    public void OpenPortal()
    {
        portalTrigger.enabled = true;
        emitterOpen.Play();
        var lightSetup = FindObjectsOfType<LightSetupByPlayerDistance>();
        StartCoroutine(OnOpenPortal());
    }

    void OnTriggerEnter(Collider other)
    {
        // A warp is already running, so further contacts are ignored until currentPlayingEffect is
        // cleared.
        if (currentPlayingEffect != null) return;
        
        currentPlayingEffect = StartCoroutine(OnEnterPortal());
    }
    
    public IEnumerator OnOpenPortal()
    {
        float alpha = 0f;
        // Alpha rises by the frame time each frame, so the fade in takes about one second.
        while (alpha < 1f)
        {
            // The first write happens one frame later because the yield comes before it.
            yield return null;            
            portalMaterialPropertyBlock.SetFloat("AnimationGlow", Mathf.Clamp01(alpha));
            portalMaterialPropertyBlock.SetFloat("AnimationNebula", Mathf.Clamp01(alpha));
            UploadPropertyBlocks();
            alpha += Time.deltaTime;
        }
    }
    
    public IEnumerator OnClosePortal()
    {
        float alpha = 1f;
        while (alpha > 0f)
        {
            yield return null;
            portalMaterialPropertyBlock.SetFloat("AnimationGlow", Mathf.Clamp01(alpha));
            portalMaterialPropertyBlock.SetFloat("AnimationNebula", Mathf.Clamp01(alpha));
            UploadPropertyBlocks();
            alpha -= Time.deltaTime;
        }
    }

    public IEnumerator OnEnterPortal()
    {
        // Each warp creates a new particle instance. The stop action set near the end destroys it
        // once its particles are gone.
        GameObject warpSpeedParticleSystemObj = Instantiate(warpSpeedParticleSystemPrefab);
        warpSpeedParticleSystem = warpSpeedParticleSystemObj.GetComponent<ParticleSystem>();
        // MainModule writes through to the particle system, so setting its values on this local
        // copy changes the live effect.
        ParticleSystem.MainModule mainModule = warpSpeedParticleSystem.main;

        Camera playerCamera = player.GetComponentInChildren<Camera>();
        HDAdditionalCameraData cameraData = player.GetComponentInChildren<HDAdditionalCameraData>();
        RTHandle playerRT = cameraData.GetGraphicsBuffer(HDAdditionalCameraData.BufferAccessType.Color);

        LoopState.EnablePlayerInteraction = false;

        // The particles are placed ahead of the start position, not the current one, and made to
        // face the start.
        warpSpeedParticleSystem.transform.position = playerStartPosition + player.orientation.forward * warpEffectDistance; 
        warpSpeedParticleSystem.transform.LookAt(playerStartPosition);
        
        // give camera time to rotate
        yield return new WaitForEndOfFrame();
        
        // Waiting for the end of a frame, the next frame and then another end of frame gives the
        // camera time to turn before its color buffer is used.
        yield return null;
        
        yield return new WaitForEndOfFrame();
        
        NoNoZoneEffect.SetRenderersEnabled(false);
        
        portalEnterEmitter.Play();
        
        // The camera's color buffer becomes the global screenshot texture, and the current time
        // marks when the effect began.
        Shader.SetGlobalTexture(PropertyID_ScreenshotTexture, playerRT.rt);
        Shader.SetGlobalFloat(PropertyID_ScreenshotEffectStart, Time.time);

        player.Pause(true);
        IsInWarpEffect = true;
        
        mainModule.startSpeed = 100f;
        
        // Each layer n is the bit 1 << n. OR adds the warp layer to the mask, and AND with the
        // complement removes each of the other listed layers.
        playerCamera.cullingMask |= 1 << LayerMask.NameToLayer("WarpEffect");
        playerCamera.cullingMask &= ~(1 << LayerMask.NameToLayer("Default"));
        playerCamera.cullingMask &= ~(1 << LayerMask.NameToLayer("TransparentFX"));
        playerCamera.cullingMask &= ~(1 << LayerMask.NameToLayer("Button"));
        playerCamera.cullingMask &= ~(1 << LayerMask.NameToLayer("ButtonCage"));

        warpSpeedParticleSystem.Play();

        yield return new WaitForSeconds(2f);
        
        // The rotation runs alongside the speed ramp below.
        var rotRoutine = StartCoroutine(RotateBackwards());
        
        // The speed rises by 2000 per second, so going from 100 to above 500 takes about 0.2
        // seconds.
        while (mainModule.startSpeed.constant <= 500)
        {
            mainModule.startSpeed = new ParticleSystem.MinMaxCurve(
                mainModule.startSpeed.constant + Time.deltaTime * 2000);
            yield return new WaitForEndOfFrame();
        }
        
        var p2sRoutine = StartCoroutine(MoveTowardsSpawn());
        
        onFinished?.Invoke();

        GameMaster.ReportLevelFinished();
        
        yield return new WaitForEndOfFrame();
        
        // The speed falls by 1500 per second, so coming down from about 500 to below 10 takes
        // about a third of a second.
        while (mainModule.startSpeed.constant >= 10)
        {
            mainModule.startSpeed = new ParticleSystem.MinMaxCurve(
                mainModule.startSpeed.constant - Time.deltaTime * 1500);
            yield return new WaitForEndOfFrame();
        }
        
        yield return new WaitForSeconds(1f);
        
        player.Pause(false);
        
        // After unpausing, the player is launched with 10 units per second forward and 10 units
        // per second up.
        player.GetComponent<Rigidbody>().velocity = player.orientation.forward * 10f + player.orientation.up * 10f;
        
        playerCamera.cullingMask &= ~(1 << LayerMask.NameToLayer("WarpEffect"));
        // The removed layers are added back. DontDeform is also added here, although it wasn't
        // removed at the start.
        playerCamera.cullingMask |= 1 << LayerMask.NameToLayer("Default");
        playerCamera.cullingMask |= 1 << LayerMask.NameToLayer("TransparentFX");
        playerCamera.cullingMask |= 1 << LayerMask.NameToLayer("Button");
        playerCamera.cullingMask |= 1 << LayerMask.NameToLayer("ButtonCage");
        playerCamera.cullingMask |= 1 << LayerMask.NameToLayer("DontDeform");
        
        IsInWarpEffect = false;
        // A second time stamp marks the end of the warp for the shader.
        Shader.SetGlobalFloat(PropertyID_ScreenshotEffectStart, Time.time);
        
        mainModule.stopAction = ParticleSystemStopAction.Destroy;
        warpSpeedParticleSystem.Stop();

        currentPlayingEffect = null;
        
        NoNoZoneEffect.SetRenderersEnabled(true);
        
        // Stops the helper coroutines in case they are still running, e.g. if the player hasn't
        // yet come within 0.25 units of the start.
        if (p2sRoutine != null) StopCoroutine(p2sRoutine);
        if (rotRoutine != null) StopCoroutine(rotRoutine);
    }

    IEnumerator MoveTowardsSpawn()
    {
        // Moves the player straight toward the start at 3 units per second until within 0.25
        // units.
        while (Vector3.Distance(player.transform.position, playerStartPosition) > 0.25f)
        {
            Vector3 dir = Vector3.Normalize(playerStartPosition - player.transform.position);
            player.transform.position += dir * Time.deltaTime * 3f;
            yield return null;
        }
    }

    IEnumerator RotateBackwards()
    {
        float alpha = 0f;
        Quaternion initialRotation = player.transform.rotation.normalized;
        // Multiplying on the left turns the player 180 degrees about the world Y axis.
        Quaternion targetRotation = Quaternion.Euler(0, -180, 0) * initialRotation;
        targetRotation = targetRotation.normalized;
        
        Matrix4x4 initialEffectMatrix = warpSpeedParticleSystem.transform.localToWorldMatrix;

        // Alpha grows by a third of the frame time each frame, so the turn lasts about three
        // seconds.
        while (alpha <= 1f)
        {
            float val = Time.deltaTime * 0.3333f;
            float curve = warpEffectSmoothing.Evaluate(alpha);
            // The particles' yaw reads the curve 0.05 ahead of the player's turn, so the particles
            // lead slightly.
            float curveOffset = warpEffectSmoothing.Evaluate(Mathf.Clamp01(alpha + 0.05f));
            float xrotSin = Mathf.Sin(curve * Mathf.PI / 4f);
            
            player.transform.rotation = Quaternion.Slerp(initialRotation, targetRotation, curve);
            
            // The particles orbit around the player: move the player to the origin, rotate, then
            // move back. Pitch and roll reach plus or minus 25 times sin(pi/4), about 17.7
            // degrees, when the curve reaches 1.
            Matrix4x4 effectMatrix = Matrix4x4.Translate(player.transform.position) 
                                     * Matrix4x4.Rotate(Quaternion.Euler(
                                         xrotSin * 25, 180f * curveOffset, -xrotSin * 25))
                                     * Matrix4x4.Translate(-player.transform.position) * initialEffectMatrix;
            
            // Transforming the origin by the matrix gives its translation, which is the new
            // particle position.
            warpSpeedParticleSystem.transform.position = effectMatrix.MultiplyPoint(Vector3.zero);
            warpSpeedParticleSystem.transform.rotation = effectMatrix.rotation;
            
            alpha += val;
            yield return null;
        }
    }

    IEnumerator FlashLight(AnimationCurve curve)
    {
        // The flash lasts as long as the time of the curve's last key.
        var time = curve.keys[curve.keys.Length - 1].time;
        Debug.Log($" flash light time: {time}");
        float t = 0;
        
        while (t < time)
        {
            pointLight.intensity = origIntensity * curve.Evaluate(t);
            t += Time.deltaTime;
            yield return null;
        }        
    }

    private void UploadPropertyBlocks()
    {
        foreach (var renderer in portalPlaneRenderers)
        {
            renderer.SetPropertyBlock(portalMaterialPropertyBlock);
        }
    }
}
