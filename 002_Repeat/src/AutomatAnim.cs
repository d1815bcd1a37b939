/*
 * Drives a SpriteRenderer. Play steps through the frames list in a coroutine and holds each sprite
 * for that frame's time. ReturnToDefault, ShowTrue and ShowFalse each set one fixed sprite. Every
 * entry point calls Stop first, so only one sequence runs at a time and a running sequence cannot
 * later overwrite a fixed sprite.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Sprite animation of the automat's screen: frames shown one after another, or a yes/no sprite.
public class AutomatAnim : MonoBehaviour
{
    public SpriteRenderer spriteRenderer;
    public Sprite defaultSprite;
    public Sprite trueSprite;
    public Sprite falseSprite;
    public List<AutomatAnimTiming> frames;

    Coroutine playCoroutine;

    public void Play()
    {
        Stop();
        playCoroutine = StartCoroutine(PlayCoroutine());
    }

    IEnumerator PlayCoroutine()
    {
        foreach (AutomatAnimTiming frame in frames)
        {
            spriteRenderer.sprite = frame.sprite;
            yield return new WaitForSeconds(frame.time);
        }
        // Cleared on finish so a later Stop does not try to stop an ended coroutine; the last
        // frame's sprite stays shown.
        playCoroutine = null;
    }

    public void ReturnToDefault()
    {
        Stop();
        spriteRenderer.sprite = defaultSprite;
    }

    public void ShowTrue()
    {
        Stop();
        spriteRenderer.sprite = trueSprite;
    }

    public void ShowFalse()
    {
        Stop();
        spriteRenderer.sprite = falseSprite;
    }

    void Stop()
    {
        if (playCoroutine != null)
        {
            StopCoroutine(playCoroutine);
            playCoroutine = null;
        }
    }
}
