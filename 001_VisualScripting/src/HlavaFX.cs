/*
 * Drives face shader values and a jaw blend shape for a character head. Each frame, SetMouth first
 * maps the player's head audio level to a jaw weight. A flip of LoopState.CurrentIsInLoop then
 * starts a timed transition and fires the blink and loop animator triggers. Two caps, pihyMax and
 * rasyMax, rise during a transition and decay otherwise, within their low/high bounds. The two
 * intensities ramp toward those caps and are then written to the materials.
 */
using System;
using UnityEngine;

public class HlavaFX : MonoBehaviour
{
    [Range(0, 1)]
    [SerializeField] private float pihyIntensity;
    [SerializeField] float pihyLow = 0.5f;
    [SerializeField] float pihyHigh = 0.8f;

    [SerializeField, Range(0f, 1f)] private float faceDarkness;

    [SerializeField, Range(0f, 2.6f)] private float rasyIntensity;
    [SerializeField] float rasyLow = 1.8f;
    [SerializeField] float rasyHigh = 2.6f;
    [SerializeField] private Renderer[] rasyRenderers;

    [SerializeField] private float blendSpeed;
    [SerializeField] private float blinkSpeed;

    private Renderer renderer;
   
    private bool _prevValue = false;

    float transitionTime = 0.5f;
    private Animator anim;

    [SerializeField] private Animator viewmodelAnim;

    float pihyMax;
    float rasyMax;

    bool transitioning;

    private void Start()
    {
        renderer = gameObject.GetComponent<Renderer>();
        // Needs a parent, because the blink Animator is looked up on it; if the parent has no
        // Animator, anim is null and the trigger is skipped.
        anim = transform.parent.gameObject.GetComponent<Animator>();
    }

    private void Update()
    {
        SetMouth();
        if (LoopState.CurrentIsInLoop != _prevValue)
        {
            transitioning = true;
            // transitionTime is rewritten further down, so this delay comes from the previous
            // frame's state: entering the loop waits 0.7 s and leaving it waits 0.5 s.
            Invoke("Transition", transitionTime);
            if (anim != null)
            {
                anim.SetTrigger("blink");
            }

            if (viewmodelAnim != null)
            {
                viewmodelAnim.SetTrigger("loop");
            }
                _prevValue = LoopState.CurrentIsInLoop;
        }
        // The caps are clamped before this frame's change is applied, so they can sit up to one
        // frame's step outside their bounds.
        if (pihyMax < pihyLow)
        {
            pihyMax = pihyLow;
        }
        if (pihyMax > pihyHigh)
        {
            pihyMax = pihyHigh;
        }
        if (rasyMax < rasyLow)
        {
            rasyMax = rasyLow;
        }
        if (rasyMax > rasyHigh)
        {
            rasyMax = rasyHigh;
        }

        if (!transitioning)
        {
            // Example with blinkSpeed 1: pihyMax falls 0.8 per second from 0.8 to 0.5, and rasyMax
            // falls 2 per second from 2.6 to 1.8, each in about 0.4 s.
            pihyMax -= blinkSpeed * 0.8f * Time.deltaTime;
            rasyMax -= blinkSpeed * 2f * Time.deltaTime;
        }
        if (transitioning)
        {
            pihyMax += blinkSpeed * Time.deltaTime;
            rasyMax += blinkSpeed * 3f * Time.deltaTime;
        }

        if (LoopState.CurrentIsInLoop)
        {
            transitionTime = 0.5f;
            pihyIntensity += blendSpeed * Time.deltaTime;
            rasyIntensity += blendSpeed * 3f * Time.deltaTime;
        }

        if (!LoopState.CurrentIsInLoop)
        {
            transitionTime = 0.7f;

            // Outside the loop, the intensities fade at 1.5 and 4.5 times blendSpeed, but they
            // keep rising while a transition runs.
            if (!transitioning)
            {
                pihyIntensity -= blendSpeed * 1.5f * Time.deltaTime;
                rasyIntensity -= blendSpeed * 4.5f * Time.deltaTime;
            }
            if (transitioning)
            {
                pihyIntensity += blendSpeed * Time.deltaTime;
                rasyIntensity += blendSpeed * 3f * Time.deltaTime;
            }
        }

        if (pihyIntensity < 0)
        {
            pihyIntensity = 0;
        }
        if (rasyIntensity < 0)
        {
            rasyIntensity = 0;
        }

        // Each intensity ends every frame between 0 and its cap, so the caps above act as the
        // effective brightness ceiling.
        if (pihyIntensity > pihyMax)
        {
            pihyIntensity = pihyMax;
        }

        if (rasyIntensity > rasyMax)
        {
            rasyIntensity = rasyMax;
        }

        if (renderer != null)
        {


            // Reading renderer.material gives this renderer its own material instance, so other
            // users of the shared material are not changed.
            renderer.material.SetFloat("_Pihy_Intensity", pihyIntensity);
            renderer.material.SetFloat("_Face_Darkness", faceDarkness);
        }

        foreach (var r in rasyRenderers)
        {
            r.material.SetFloat("_Rasy_Intensity", rasyIntensity);
        }
    }

    [SerializeField, Header("Mouth")]
    private SkinnedMeshRenderer jawSkinnedMeshRend;
    [SerializeField] private SkinnedMeshRenderer teethSkinnedMeshRend;
    [SerializeField] private SkinnedMeshRenderer tongueSkinnedMeshRend;

    [SerializeField] private PlayerAudio playerAudio;
    [SerializeField] private AnimationCurve headRmsToJawBlendShape;

    private void SetMouth()
    {
        if (playerAudio)
        {
            // The curve's output is used directly as the weight of blend shape index 1 on the jaw
            // mesh.
            var jawBlend = headRmsToJawBlendShape.Evaluate(playerAudio.HeadRMS);

            jawSkinnedMeshRend.SetBlendShapeWeight(1, jawBlend);
        }
    }

    /// <summary>
    /// Called by name after transitionTime; it ends the rising phase of the caps.
    /// </summary>
    private void Transition()
    {
        transitioning = false;
    }
}
