/*
 * Keeps a particle system consistent across loop wraparound in one of two modes. In static mode,
 * the default, rendering is left alone, and each time the player crosses a loop edge every live
 * particle is shifted back by the wrap offset. Otherwise, while in a loop, the particles are baked
 * into a mesh every frame and LoopRenderer draws that mesh at each looped transform.
 */
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// so for simplicity sake, particle systems are static, not simulated
/// </summary>
[RequireComponent(typeof(ParticleSystemRenderer))]
[RequireComponent(typeof(ParticleSystem))]
public class ParticleSystemLoopRenderer : MonoBehaviour
{
    private ParticleSystem targetSystem;
    private ParticleSystemRenderer targetRenderer;
    private LoopRenderer loopRenderer;
    private PlayerController player;
    private ParticleSystem.Particle[] particles;
    private Mesh cachedMesh;

    public bool isStatic = true;

    void Start()
    {
        targetSystem = GetComponent<ParticleSystem>();
        targetRenderer = GetComponent<ParticleSystemRenderer>();
        loopRenderer = FindObjectOfType<LoopRenderer>();
        player = FindObjectOfType<PlayerController>();

        // The buffer is sized once from maxParticles, so GetParticles never copies more than that
        // many.
        particles = new ParticleSystem.Particle[targetSystem.main.maxParticles];
        player.OnPlayerEdgeCross.AddListener(OnPlayerEdgeCross);
    }
    
    void Update()
    {
        if (isStatic) return;

        if (cachedMesh == null)
        {
            cachedMesh = new Mesh();
            // DontSave keeps this runtime mesh from being saved with the scene.
            cachedMesh.hideFlags |= HideFlags.DontSave;
        }

        if (LoopState.CurrentIsInLoop)
        {
            targetRenderer.BakeMesh(cachedMesh, true);
            loopRenderer.RenderLoopedInstnaces(
                RenderLoopedInstances,
                null,
                targetRenderer.localToWorldMatrix,
                targetRenderer.bounds);
        }
    }

    void RenderLoopedInstances (Matrix4x4 matrix, object data)
    {
        Graphics.DrawMesh(cachedMesh, matrix, targetRenderer.material, 0);
    }

    private void OnPlayerEdgeCross(Vector3 direction)
    {
        if (!isStatic) return;

        // Only the live particles returned in count are moved and written back.
        int count = targetSystem.GetParticles(particles);
        Vector3 translate = LoopCube.WrapOffset(direction, LoopCube.CurrentSize);
        for (int i = 0; i < count; ++i)
        {
            particles[i].position -= translate;
        }
        targetSystem.SetParticles(particles, count);
    }
}
