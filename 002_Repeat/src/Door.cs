/*
 * Opens and closes a door by scaling its geometry between its original scale and zero over 0.3
 * seconds. The change comes from a button press, through the ButtonControllable override, or from
 * loop-state events, depending on loopBehaviour. The opened flag flips as soon as a change is
 * requested, not when the animation ends. Open and Close do nothing when the door is already in
 * that state. Any animation still running is stopped before a new one starts from the current
 * scale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[SelectionBase]
public class Door : ButtonControllable
{
    [Header("Door Specific: ")]
    public GameObject doorGeo;
    public bool startOpened = false;
    bool opened = false;

    Vector3 origScale;
    private void OnEnable()
    {
        // The subscription is paired with removal in OnDisable, so an inactive door does not react
        // to loop changes.
        LoopState.OnLoopStateChanged += LoopStateChanged;

    }

    private void OnDisable()
    {
        LoopState.OnLoopStateChanged -= LoopStateChanged;
    }
    // Start is called before the first frame update
    void Start()
    {
        base.Start();
        // The editor scale of the geometry is cached here as the closed scale that Close restores.
        origScale = doorGeo.transform.localScale;

        StartCheck();

    }

    /// <summary>
    /// Applies the initial state instantly, without animating.
    /// </summary>
    void StartCheck()
    {
        if (startOpened)
        {
            opened = true;
            doorGeo.transform.localScale = Vector3.zero;
        }
        else
        {
            opened = false;
            doorGeo.transform.localScale = origScale;
        }

    }

    public void Open()
    {
        if (!opened)
        {
            // Stops an unfinished Close so the two scale coroutines never fight over the geometry.
            StopAllCoroutines();
            StartCoroutine(SetScale(Vector3.zero));
            
            
            opened = true;
        }
    }
    public void Close()
    {
        if (opened)
        {
            StopAllCoroutines();
            StartCoroutine(SetScale(origScale));

            opened = false;
        }
    }

    IEnumerator SetScale(Vector3 scale)
    {
        float time = 0.3f;
        float t = 0f;

        Vector3 startScale = doorGeo.transform.localScale;
        while (t < time)
        {
            // Scale is blended from where it was when the call came in, so reversing mid-animation
            // continues smoothly.
            doorGeo.transform.localScale = Vector3.Lerp(startScale, scale, UtilityCurves.GetSmoothCurve().Evaluate(t / time));
            t += Time.deltaTime;
            yield return null;
        }

        doorGeo.transform.localScale = scale;

        
    }

    /// <summary>
    /// activeInLoop closes the door while the current state is in the loop and opens it otherwise;
    /// inactiveInLoop does the reverse. Other behaviours ignore the event.
    /// </summary>
    private void LoopStateChanged(SelectedLoop direction, Vector3 directionVector)
    {
        if (loopBehaviour == LoopBehaviour.activeInLoop)
        {
            if (LoopState.CurrentIsInLoop)
            {
                Close();

            }
            else
            {
                Open();

            }
        }


        if (loopBehaviour == LoopBehaviour.inactiveInLoop)
        {
            if (LoopState.CurrentIsInLoop)
            {
                Open();

            }
            else
            {
                Close();
            }

        }


    }

    IEnumerator MoveScale(float endScale)
    {
        float time = 0.3f;
        float t = 0f;

        float starsScale = transform.localScale.y;
        while (t < time)
        {
            float scaleY = Mathf.Lerp(starsScale, endScale, t / time);
            transform.localScale = new Vector3(transform.localScale.x, scaleY, transform.localScale.z);
            t += Time.deltaTime;
            yield return null;
        }


    }

    /// <summary>
    /// Toggles based on the requested state, so a second press during an animation reverses it.
    /// </summary>
    public override void ButtonPressed()
    {
        if (opened)
        {
            Close();
        }
        else
        {
            Open();
        }
    }
}
