/*
 * Plays the frames array as a looping flipbook on an HDRP DecalProjector by swapping its
 * material's base and emissive textures.
 */
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

public class AnimatedProjector : MonoBehaviour
{
    public Texture2D[] frames;
    public float fps = 30f; // Frames per second
    private int frameIndex;
    private DecalProjector projector;

    void Start()
    {
        projector = GetComponent<DecalProjector>();
        // The rate is fixed when Start runs, so later changes to fps have no effect.
        InvokeRepeating("NextFrame", 0f, 1f / fps);
    }

    void NextFrame()
    {
        projector.material.mainTexture = frames[frameIndex];
        projector.material.EnableKeyword("_EMISSION");
        projector.material.SetTexture("_EmissiveColorMap", frames[frameIndex]);
        // The index wraps around; with 3 frames it runs 0, 1, 2, 0, …
        frameIndex = (frameIndex + 1) % frames.Length;
    }
}
