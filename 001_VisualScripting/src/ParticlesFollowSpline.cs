/*
 * Samples one spline of the attached SplineContainer at roughly even spacing into an array. Every
 * frame it then steers each particle of targetSystem toward the sample that matches how far
 * through its life the particle is, plus a fixed random offset per particle. Sampling is redone
 * when the spline's changed event fires, when inspector values change, and lazily in Update if no
 * samples exist yet. OnEnable subscribes to that event and restarts the particle system, and
 * OnDisable unsubscribes and stops it.
 */
using System;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Splines;
using Spline = UnityEngine.Splines.Spline;

/// <summary>
/// Makes particles follow a spline. Particles will find the closest spline location
/// to their progression, and will follow along it with a slight offset and velocity.
/// </summary>
[ExecuteAlways, RequireComponent(typeof(SplineContainer))]
public class ParticlesFollowSpline : MonoBehaviour
{
    /// <summary>
    /// A sample of a spline.
    /// Contains information needed to approximate spline-related movement.
    /// </summary>
    public struct SplineSample
    {
        public Vector3 position;
        public Vector3 tangent;
        public Vector3 up;
    }
    
    [Header("References")]
    public ParticleSystem targetSystem;
    
    [Header("Settings")]
    public float samplingPeriod = 0.7f;

    /// <summary>
    /// Must be below the container's spline count; each entry point returns early otherwise.
    /// </summary>
    public int splineIndex;
    /// <summary>
    /// Half-width of the random jitter on each of the three axes around a sample.
    /// </summary>
    public float offsetRange = 1f;

    /// <summary>
    /// Replaced as a whole by SampleSpline; null until the first successful sampling.
    /// </summary>
    SplineSample[] sampledSpline;
    
    SplineContainer splineContainer;

    private void OnEnable()
    {
        if (!targetSystem)
        {
            Debug.LogWarning("ParticlesFollowSpline enabled without target particles. Nothing will happen.");
        }
        
        splineContainer = GetComponent<SplineContainer>();

        if (!splineContainer)
        {
            return;
        }

        // Count < index + 1 means the index is out of range; for example, 2 splines with
        // splineIndex 2.
        if (splineContainer.Splines.Count < splineIndex + 1)
        {
            return;
        }

        // Keeps the samples current while the spline is edited; OnDisable removes the same
        // handler.
        splineContainer.Splines[splineIndex].changed += OnSplineChanged;

        SampleSpline(samplingPeriod);

        if (targetSystem)
        {
            targetSystem.Clear();
            targetSystem.Play();
        }
    }

    private void OnDisable()
    {
        if (splineContainer.Splines.Count < splineIndex + 1)
        {
            return;
        }
        
        splineContainer.Splines[splineIndex].changed -= OnSplineChanged;
        
        if (targetSystem)
        {
            targetSystem.Stop();
        }
    }

    /// <summary>
    /// Resample when the spline is changed.
    /// </summary>
    private void OnSplineChanged()
    {
        SampleSpline(samplingPeriod);
    }

    private void Update()
    {
        if (!targetSystem)
        {
            return;
        }
        
        if (!splineContainer)
        {
            return;
        }

        if (splineContainer.Splines.Count < splineIndex + 1)
        {
            return;
        }
        
        if (sampledSpline == null)
        {
            SampleSpline(samplingPeriod);
        }
        
        UpdateParticles();
    }

    void UpdateParticles()
    {
        // Sized to the current particle count; GetParticles fills it and SetParticles writes the
        // edited copies back.
        var particles = new Unity.Collections.NativeArray<ParticleSystem.Particle>(targetSystem.particleCount, Unity.Collections.Allocator.Temp);

        targetSystem.GetParticles(particles);

        for (int i = 0; i < particles.Length; i++)
        {
            ParticleSystem.Particle particle = particles[i];
            
            // The particle's age fraction picks a sample. Example: startLifetime 4,
            // remainingLifetime 1 and 20 samples give 0.75 × 20 = 15; at the very end the index is
            // clamped to 19.
            int sampleIndex = Mathf.Min((int)((1f-(particle.remainingLifetime / particle.startLifetime)) * sampledSpline.Length), sampledSpline.Length - 1);

            // Seeding with the particle's own seed gives it the same three offsets every frame, so
            // it keeps a stable lane beside the spline.
            UnityEngine.Random.InitState((int)particle.randomSeed);

            // Completes a third axis perpendicular to up and tangent, so the jitter spans a box
            // around the sample.
            Vector3 binormal = Vector3.Cross(sampledSpline[sampleIndex].up.normalized, sampledSpline[sampleIndex].tangent.normalized);

            Vector3 targetPosition = sampledSpline[sampleIndex].position
                                     + UnityEngine.Random.Range(-offsetRange,offsetRange) * sampledSpline[sampleIndex].up
                                     + UnityEngine.Random.Range(-offsetRange, offsetRange) * sampledSpline[sampleIndex].tangent.normalized
                                     + UnityEngine.Random.Range(-offsetRange, offsetRange) * binormal;

            Vector3 relaxedVelocity = particle.velocity;
            
            // Keeps 90% of the old velocity and adds half the gap to the target. Example: zero
            // velocity with a target 2 units away gives 1 unit per second toward it.
            relaxedVelocity *= 0.9f;
            relaxedVelocity += (targetPosition - particle.position) * 0.5f;

            particle.velocity = relaxedVelocity;
            
            particles[i] = particle;
        }
        
        targetSystem.SetParticles(particles);
    }

    /// <summary>
    /// Calls when the spline changes, so that we can plot them in the scene view.
    /// </summary>
    private void OnValidate()
    {
        // splineContainer is only assigned in OnEnable, so before that this call returns early.
        SampleSpline(samplingPeriod);
    }
    
    void SampleSpline(float detail)
    {
        if (!splineContainer)
        {
            return;
        }
        
        if (splineContainer.Splines.Count < splineIndex + 1)
        {
            return;
        }
        
        var spline = splineContainer.Splines[splineIndex];
        
        // The length is measured with the object's transform, so the spacing of about
        // samplingPeriod units follows its scale.
        float scaledSplineLength = SplineUtility.CalculateLength(spline, transform.localToWorldMatrix);

        float t = samplingPeriod / scaledSplineLength;

        float samples = scaledSplineLength / samplingPeriod;

        // Example: length 7.35 and period 0.7 give 10.5, so 11 slots; the loop runs i = 0 to 10 at
        // t ≈ 0, 0.095 … 0.952.
        SplineSample[] newSplineSamples = new SplineSample[(int)Mathf.Ceil(samples)];

        for (int i = 0; i < samples; i++)
        {
            // The positions are in the spline's own space, which is why the gizmos draw under
            // localToWorldMatrix.
            SplineUtility.Evaluate(spline, t*i, out float3 pos, out float3 tangent, out float3 up);

            newSplineSamples[i] = new SplineSample
            {
                position = pos,
                tangent = tangent,
                up = up
            };
        }

        sampledSpline = newSplineSamples;
    }

    private void OnDrawGizmosSelected()
    {
        if (sampledSpline == null)
        {
            return;
        }
        
        Matrix4x4 matrixBefore = Gizmos.matrix;
        // Draws the samples in the object's space to match how they were evaluated.
        Gizmos.matrix = transform.localToWorldMatrix;
        
        foreach (var splineSample in sampledSpline)
        {
            Gizmos.color = Color.white;
            Gizmos.DrawCube(splineSample.position, Vector3.one * 0.1f);

            Gizmos.color = Color.green;
            Gizmos.DrawLine(splineSample.position, splineSample.position + splineSample.up * 0.5f);

            Gizmos.color = Color.blue;
            Gizmos.DrawLine(splineSample.position, splineSample.position + (splineSample.tangent.normalized * 0.5f));

            Gizmos.color = Color.red;
            Gizmos.DrawLine(splineSample.position, splineSample.position + (Vector3.Cross(splineSample.tangent.normalized, splineSample.up) * 0.5f));
        }

        // Restores the matrix so gizmos drawn later are unaffected.
        Gizmos.matrix = matrixBefore;
    }
}
