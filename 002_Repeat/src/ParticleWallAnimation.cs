/*
 * Moves the particles of a particle system toward a target and back whenever the loop state
 * changes. OnEnable subscribes to LoopState, and each change goes to OnLoopEnter or OnLoopExit.
 * Both restart the system, stamp the start time and set the direction. For one particle start
 * lifetime after that stamp, Update rewrites the position and size of every live particle by
 * lerping from its remembered origin to the target. The first position seen for each particle is
 * stored in Custom1, so later frames lerp from a fixed origin instead of from where the particle
 * is now.
 */
using System.Collections.Generic;
using UnityEngine;

public class ParticleWallAnimation : MonoBehaviour
{
    public Transform targetPosition;
    public Transform particleSystemTransform;
    public ParticleSystem particleSystem;
    public AnimationCurve transitionCurve;
    /// <summary>
    /// When set, every progress value is mirrored, so on exit the particles start at the target and
    /// return to their origins.
    /// </summary>
    private bool reverse = false;

    private List<Vector4> particleData = new();
    private List<Vector4> particleData2 = new();

    /// <summary>
    /// Set far in the past so Update returns early until the first loop change starts an animation.
    /// </summary>
    float animationStart = -9999;

    void OnEnable()
    {
        LoopState.OnLoopStateChanged += OnLoopStateChanged;
    }

    void OnDisable()
    {
        LoopState.OnLoopStateChanged -= OnLoopStateChanged;
    }

    void OnLoopStateChanged(SelectedLoop direction, Vector3 directionVector)
    {
        if (direction == SelectedLoop.None)
            OnLoopExit();
        else
            OnLoopEnter();

    }

    void OnLoopEnter()
    {
        if (particleSystem.isPlaying)
            particleSystem.Stop();
        reverse = false;
        animationStart = Time.time;
        particleSystem.Play();
    }

    void OnLoopExit()
    {
        if (particleSystem.isPlaying)
            particleSystem.Stop();
        reverse = true;
        animationStart = Time.time;
        particleSystem.Play();
    }

    void Update()
    {
        // The start lifetime is sampled at 0, so if it is given as a curve only its first value
        // sets the duration.
        float animationDuration = particleSystem.main.startLifetime.Evaluate(0);
        float timeSinceAnimationStart = (Time.time - animationStart);
        if (animationDuration < timeSinceAnimationStart)
            return;

        float t = Mathf.Clamp01(timeSinceAnimationStart / animationDuration);
        // This reaches 1 at about 61% of the duration (1 / 1.65), so particles shrink to size 0
        // before they arrive; for example, at t = 0.3 pfactor is 0.495 and the size is 0.63.
        float pfactor = Mathf.Clamp01(timeSinceAnimationStart / animationDuration * 1.65f);
        float tc = transitionCurve.Evaluate(t);
        if (reverse)
        {
            t = 1f - t;
            pfactor = 1f - pfactor;
            tc = 1 - tc;
        }
        var c = new Unity.Collections.NativeArray<ParticleSystem.Particle>(particleSystem.particleCount, Unity.Collections.Allocator.Temp, Unity.Collections.NativeArrayOptions.UninitializedMemory);
        particleSystem.GetParticles(c, particleSystem.particleCount, 0);
        particleSystem.GetCustomParticleData(particleData, ParticleSystemCustomData.Custom1);
        particleSystem.GetCustomParticleData(particleData2, ParticleSystemCustomData.Custom2);
        for (int i = 0; i < c.Length; i++)
        {
            var p = c[i];
            var pOrigPos = particleData[i];
            // A zero entry marks a particle not yet touched; its current position becomes its
            // origin and is written back to Custom1 below.
            if (pOrigPos == Vector4.zero)
                pOrigPos = p.position;

            // The target is converted into the system transform's local space before lerping, with
            // tc as the eased progress.
            p.position = Vector3.Lerp(pOrigPos, particleSystemTransform.worldToLocalMatrix.MultiplyPoint(targetPosition.position), tc);
            p.startSize = Mathf.Clamp01(1 - pfactor) * 1.25f;
            c[i] = p;
            particleData[i] = pOrigPos;
        }
        particleSystem.SetParticles(c, c.Length, 0);
        particleSystem.SetCustomParticleData(particleData, ParticleSystemCustomData.Custom1);
        particleSystem.SetCustomParticleData(particleData2, ParticleSystemCustomData.Custom2);
    }
}
