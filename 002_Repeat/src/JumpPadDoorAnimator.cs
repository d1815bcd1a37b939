/*
 * Tilts the object around its local z axis up by rotationAddition and back down, optionally
 * looping forever with random delays and playing an FMOD emitter each cycle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FMODUnity;

public class JumpPadDoorAnimator : MonoBehaviour
{
    public bool animateContinuously;
    /// <summary>
    /// Captured once on the first play, so later cycles always return to the same starting pose.
    /// </summary>
    Vector3 origRot;
    bool savedRotation;

    /// <summary>
    /// Prevents overlapping coroutines if PlayJumpPadAnim is called mid-animation.
    /// </summary>
    bool animInProgress;

    public float rotationAddition = 25.0f;
    public float speed = 1.0f;

    public StudioEventEmitter moveEmitter;

    private void Start()
    {
        if (animateContinuously)
        {
            // Integer Range excludes the maximum, so the delay is 0, 1 or 2 seconds.
            float delay = Random.Range(0, 3);
            Invoke("PlayJumpPadAnim", delay);
        }
    }

    public void PlayJumpPadAnim()
    {
        if (animInProgress)
        {
            return;
        }
        if (!savedRotation)
        {
            origRot = transform.localRotation.eulerAngles;
            savedRotation = true;
        }

        StartCoroutine(AnimateCoroutine());
    }

    IEnumerator AnimateCoroutine()
    {

        animInProgress = true;
        float t = 0.0f;

        float timeUp = 0.2f;
        float timeDown = 1.0f;

        // Random float wait of 0 to 1.2 seconds before each cycle, which desynchronises multiple
        // pads.
        yield return new WaitForSeconds(Random.Range(0, timeUp + timeDown));

        if (moveEmitter != null)
        {
            moveEmitter.Play();
        }

        // Up takes 0.2 s and down 1.0 s at speed 1; speed 2 halves both to 0.1 s and 0.5 s.
        while (t < timeUp)
        {
            transform.localRotation = Quaternion.Euler(origRot.x, origRot.y, Mathf.Lerp(origRot.z, origRot.z + rotationAddition, t / timeUp));
            yield return null;
            t += Time.deltaTime * speed;
        }
        // Snaps to the exact end angle, since the loop stops on the last frame before t reaches
        // timeUp.
        transform.localRotation = Quaternion.Euler(origRot.x, origRot.y, origRot.z + rotationAddition);

        t = 0.0f;
        while (t < timeDown)
        {
            transform.localRotation = Quaternion.Euler(origRot.x, origRot.y, Mathf.Lerp(origRot.z + rotationAddition, origRot.z, t / timeDown));
            yield return null;
            t += Time.deltaTime * speed;
        }
        transform.localRotation = Quaternion.Euler(origRot);
        animInProgress = false;
        // Looping restarts via PlayJumpPadAnim after animInProgress is cleared, so the guard lets
        // it through.
        if (animateContinuously)
        {
            PlayJumpPadAnim();
        }
    }
}
