/*
 * Animates one wall's shader fade and hover values through a per-renderer MaterialPropertyBlock,
 * and mirrors the fade into a shared global shader vector keyed by the wall's loop axis. OnEnable
 * builds the block with fade 1 and hover 0 and registers the wall in a static list. LateUpdate
 * pushes the block to the renderer every frame, so the coroutines only have to write values into
 * it. FadeOut and FadeIn restart the fade toward 0 or 1 and switch the collider at once, so
 * raycasts stop or resume hitting the wall before the animation ends.
 */
using UnityEngine;
using UnityEngine.Serialization;

using System;
using System.Collections;
using System.Collections.Generic;

public class WallAnimations : MonoBehaviour
{
    public float fadeDuration = 0.3f;
    public float hoverDuration = 0.5f;

    private readonly int PropertyID_FadeAmount = Shader.PropertyToID("_FadeAmount");
    private readonly int PropertyID_HoverAmount = Shader.PropertyToID("_HoverAmount");
    private readonly int PropertyID_WallAnimationData = Shader.PropertyToID("_RepeatWallAnimationData");

    /// <summary>
    /// Holds every enabled instance; OnEnable adds to it and OnDisable removes from it.
    /// </summary>
    private static List<WallAnimations> AllAnimations = new List<WallAnimations>();

    [FormerlySerializedAs("thisWallLoop")]
    public SelectedLoop loopDirection;
    [FormerlySerializedAs("normalMat")]
    public Material material;

    private MeshRenderer renderer;
    private new Collider collider;
    private MaterialPropertyBlock propertyBlock;

    private bool isFadeing;
    private bool isHovering;

    private Coroutine currentFadeing;
    private Coroutine currentHovering;

    public void FadeOut()
    {
        // Stopping the running fade first keeps two coroutines from writing the same property; the
        // new fade starts from whatever value the old one reached.
        if (currentFadeing != null)
            StopCoroutine(currentFadeing);
        currentFadeing = StartCoroutine(FadeWall(0, () => { }));

        collider.enabled = false;
    }
    public void FadeIn()
    {
        if (currentFadeing != null)
            StopCoroutine(currentFadeing);
        currentFadeing = StartCoroutine(FadeWall(1, () => { }));

        collider.enabled = true;
    }
    public void HoverIn()
    {
        // Both hover methods stop a running hover coroutine and clear its handle.
        if (currentHovering != null)
        {
            StopCoroutine(currentHovering);
            currentHovering = null;
        }
    }
    public void HoverOut()
    {
        if (currentHovering != null)
        {
            StopCoroutine(currentHovering);
            currentHovering = null;
        }
    }
    private void OnEnable()
    {
        renderer = GetComponent<MeshRenderer>();
        collider = GetComponent<Collider>();

        propertyBlock = new MaterialPropertyBlock();
        renderer.GetPropertyBlock(propertyBlock);
        propertyBlock.SetFloat(PropertyID_FadeAmount, 1);
        propertyBlock.SetFloat(PropertyID_HoverAmount, 0);


        AllAnimations.Add(this);
    }
    private void OnDisable()
    {
        AllAnimations.Remove(this);
    }
    private void LateUpdate()
    {
        // Applying the block here, after the frame's Update and coroutine steps, makes the latest
        // fade and hover values visible once per frame.
        renderer.SetPropertyBlock(propertyBlock);
    }
    private IEnumerator FadeWall(float target, Action onCompleted)
    {
        isFadeing = true;
        float startTime = Time.time;
        // Starting from the current value lets an interrupted fade continue smoothly instead of
        // jumping.
        float from = propertyBlock.GetFloat(PropertyID_FadeAmount);
        float alpha = 0;

        while (alpha < 1)
        {
            // The loop ends on the frame this reaches 1, so the last pass always writes the exact
            // target.
            alpha = Mathf.Clamp01((Time.time - startTime) / fadeDuration);

            float fadeAmount = Mathf.Clamp01(Mathf.Lerp(from, target, AlphaFunction(alpha)));
            propertyBlock.SetFloat(PropertyID_FadeAmount, fadeAmount);

            Vector3 axis = LoopState.SelectedLoopToDirectionVector(loopDirection);
            // Keeps the global vector's components off the loop axis and replaces the axis
            // component with 1 - fadeAmount; with axis (1,0,0) and fadeAmount 0.25, x becomes 0.75
            // while y and z stay.
            Vector3 fadeData =
                Vector3.Scale(Shader.GetGlobalVector("_RepeatWallFadeData"), Vector3.one - axis)
                + axis * (1 - fadeAmount);
            Shader.SetGlobalVector("_RepeatWallFadeData", fadeData);

            yield return null;
        }

        onCompleted?.Invoke();
        isFadeing = false;
    }
    private IEnumerator HoverWall(float target)
    {
        isHovering = true;
        float startTime = Time.time;
        float from = propertyBlock.GetFloat(PropertyID_HoverAmount);
        float alpha = 0;

        while (alpha < 1)
        {
            alpha = Mathf.Clamp01((Time.time - startTime) / hoverDuration);

            float hoverAmount = Mathf.Clamp01(Mathf.Lerp(from, target, AlphaFunction(alpha)));
            propertyBlock.SetFloat(PropertyID_HoverAmount, hoverAmount);

            Vector3 axis = LoopState.SelectedLoopToDirectionVector(loopDirection);
            Vector3 fadeData =
                Vector3.Scale(Shader.GetGlobalVector("_RepeatWallHoverData"), Vector3.one - axis)
                + axis * (hoverAmount);
            Shader.SetGlobalVector("_RepeatWallHoverData", fadeData);

            yield return null;
        }

        isHovering = false;
    }
    /// <summary>
    /// Cubic ease-in-out from 0..1 onto 0..1: x 0.25 gives 4·0.25³ = 0.0625, and x 0.75 gives 1 -
    /// 0.5³/2 = 0.9375; both halves meet at 0.5.
    /// </summary>
    private float AlphaFunction(float x)
    {
        if (x < 0.5)
            return 4 * x * x * x;
        else
            return 1 - Mathf.Pow(-2 * x + 2, 3) / 2;
    }
}
