/*
 * Drives a box-trigger wind zone that pushes throwable cubes with a continuous force and gives the
 * player a wind external velocity on entry. Play and Pause switch the collider, the pipe VFX
 * lifetimes, the audio emitter and the component's enabled flag together; zero lifetimes hide the
 * VFX. When the timeToEmission curve has more than one key, a coroutine loops through it and
 * scales the VFX lifetimes, the emitter's volume parameter and the collider's activity by the
 * curve value. FlipToContinuousBehaviour and FlipToTimeToEmissionBehaviour switch between that
 * cycle and a steady state.
 */
using FMODUnity;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class WindForce : MonoBehaviour
{
    public bool autoSelfPause = false;
    public bool instant;
    public AnimationCurve timeToEmission;
    public float timeOffset;
    public UnityEvent OnPlay;
    public UnityEvent OnPause;
    public UnityEvent OnTimeToEmissionLooped;

    /// <summary>
    /// Latest curve value; it stays 1 until the curve coroutine runs.
    /// </summary>
    private float timeToEmissionMultiplier = 1;

    private BoxCollider col;

    public WindType type;

    public Repeat.VFX.VFX_PipeWind vfxWind;

    public LoopEmitter emitter;
    public bool playOnStart = true;
    public Vector3 forceNormal = new Vector3(0,1,0);
    public float forceStrength = 1;
    public float forceDuration = 1;
    public float TimeToEmissionMultiplier
    { 
        get 
        {
            return timeToEmissionMultiplier; 
        }
        private set 
        { 
        }
    }

    /// <summary>
    /// Last throwable seen entering; the list below holds every cube currently being pushed.
    /// </summary>
    private Throwable throwable;
    private readonly List<Throwable> throwables = new List<Throwable>();
    private PlayerController.ExternalVelocity currentExternalVelocity;

    public UnityEvent onPlayerForced;

    /// <summary>
    /// VFX lifetimes captured in Start, which Play and FlipToContinuousBehaviour restore after they
    /// were zeroed.
    /// </summary>
    private float originalMinLifetime;
    private float originalMaxLifetime;

    private void Awake()
    {
        col = GetComponent<BoxCollider>();
    }

    private void Start()
    {
        if (vfxWind != null)
        {
            // Captured before the playOnStart branch can zero them.
            originalMinLifetime = vfxWind.settings.lifetime_min;
            originalMaxLifetime = vfxWind.settings.lifetime_max;
        }
        if (playOnStart)
        {
            Play();
        }
        else
        {
            if (vfxWind != null)
            {
                vfxWind.settings.lifetime_min = 0;
                vfxWind.settings.lifetime_max = 0;
            }
            col.enabled = false;
        }

    }
    public void Play()
    {
        // Pause disables the component, and both the curve loop and the FixedUpdate pushing depend
        // on it being enabled.
        if (!enabled)
        {
            enabled = true;
        }

        if (vfxWind != null)
            {
                vfxWind.settings.lifetime_min = originalMinLifetime;
                vfxWind.settings.lifetime_max = originalMaxLifetime;
            }
        // Fetches the collider again if it has not been cached yet.
        if (col == null)
        {
            col = GetComponent<BoxCollider>();
        }

        col.enabled = true;

        if (emitter != null)
        {
            emitter.Play();
        }

        // A curve with one key or none leaves the wind steady.
        if (timeToEmission != null && timeToEmission.keys.Length > 1)
        {
            StopAllCoroutines();
            StartCoroutine(TimeToEmissionCoroutine());
        }

        OnPlay.Invoke();
    }

    public void Pause()
    {
        Debug.Log("Pause on wind: " + transform.name);

        if (vfxWind != null)
        {
            vfxWind.settings.lifetime_min = 0;
            vfxWind.settings.lifetime_max = 0;
        }
        col.enabled = false;
        // Disabling does not stop coroutines by itself; the curve coroutine ends when its loop
        // next sees enabled as false.
        enabled = false;

        if (emitter != null)
        {
            emitter.Stop();
        }

        OnPause.Invoke();
    }

    private void FixedUpdate()
    {
        foreach (Throwable pushed in throwables)
        {
            if (pushed != null)
            {
                // Force is rotation·forceNormal·forceStrength·100; the defaults give 100 along the
                // object's up axis each step, and Force mode makes heavier cubes accelerate less.
                // Null entries from destroyed cubes are skipped.
                pushed.rigidbody.AddForce(transform.rotation * forceNormal * forceStrength * 100, ForceMode.Force);
            }
        }
    }

    public void FlipToContinuousBehaviour()
    {
        // Stops the curve coroutine and holds volume, lifetimes and collider at full strength.
        StopAllCoroutines();
        if (emitter != null)
        {
            emitter.SetParameter("WindExhaustVolume", 1);
        }

        if (vfxWind != null)
        {
            vfxWind.settings.lifetime_min = originalMinLifetime;
            vfxWind.settings.lifetime_max = originalMaxLifetime;
        }
        col.enabled = true;
    }

    public void FlipToTimeToEmissionBehaviour()
    {
        StopAllCoroutines();
        StartCoroutine(TimeToEmissionCoroutine());
    }

    private System.Collections.IEnumerator TimeToEmissionCoroutine()
    {
        float t = timeOffset;
        // The last key's time is the loop period; t starts at timeOffset.
        float time = timeToEmission[timeToEmission.keys.Length - 1].time;

        float minLifetime = 0;
        float maxLifetime = 0;

        if (vfxWind != null)
        {
            minLifetime = originalMinLifetime;
            maxLifetime = originalMaxLifetime;
        }

        while (enabled)
        {
            timeToEmissionMultiplier = timeToEmission.Evaluate(t);

            if (vfxWind != null)
            {
                vfxWind.settings.lifetime_min = minLifetime * timeToEmissionMultiplier;
                vfxWind.settings.lifetime_max = maxLifetime * timeToEmissionMultiplier;
            }

            if (emitter != null)
            {
                emitter.SetParameter("WindExhaustVolume", timeToEmissionMultiplier);
            }

            t += Time.deltaTime;
            if (t > time)
            {
                // Wraps by one period per frame and raises OnTimeToEmissionLooped: with a period
                // of 4, t of 3.98 plus 0.05 becomes 0.03.
                t -= time;
                OnTimeToEmissionLooped.Invoke();
            }
            
            // Below 0.1 the wind stops catching cubes and the player.
            if (timeToEmissionMultiplier < 0.1f)
            {
                col.enabled = false;
            }
            else
            {
                col.enabled = true;
            }
                

            yield return null;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == LayerMask.NameToLayer("CubeThrowable"))
        {
            // Each cube is tracked once, even if several of its colliders enter.
            throwable = other.gameObject.GetComponent<Throwable>();
            if (throwable != null && !throwables.Contains(throwable))
            {
                throwables.Add(throwable);
            }
        }

        if (other.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            Debug.Log("player entered windforce");
            // Each player entry creates a new wind external velocity, held for forceDuration.
            currentExternalVelocity = new PlayerController.ExternalVelocity(PlayerController.ExternalVelocityType.wind, this);
            currentExternalVelocity.holdTime = forceDuration;
            GameMaster.currentController.ReportExternalVelocities(true, currentExternalVelocity);
            onPlayerForced.Invoke();

            // With autoSelfPause the wind turns itself off right after pushing the player once.
            if (autoSelfPause)
            {
                Pause();
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.layer == LayerMask.NameToLayer("CubeThrowable"))
        {
            throwables.Remove(other.gameObject.GetComponent<Throwable>());
        }
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.cyan;
        // Draws in local space, so the cube is centered on the object's origin; the 1.02 factor
        // keeps the outline just outside the collider, and the arrow shows forceNormal at 5 units
        // long.
        Gizmos.matrix = transform.localToWorldMatrix;

        if (col == null)
        {
            col = GetComponent<BoxCollider>();
        }

        if (col != null)
        {
            Gizmos.DrawWireCube(Vector3.zero, Vector3.Scale(col.size * 1.02f, col.transform.lossyScale));


            GizmosExtensions.DrawDebugArrow(Vector3.zero, forceNormal.normalized * 5f, 1, 20);

        }
    }
}
