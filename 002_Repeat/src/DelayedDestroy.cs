/*
 * Destroys this GameObject a set number of seconds after a trigger. The trigger is either Start,
 * when initiateOnStart is set, or a call to InitiateDelayedDestroy.
 */
using System.Collections;
using UnityEngine;

public class DelayedDestroy : MonoBehaviour
{
    [SerializeField]
    private float time = 2.0f;

    [SerializeField]
    private bool initiateOnStart = true;

    private void Start()
    {
        if (initiateOnStart)
        {
            StartCoroutine(DestroyWithDelay(time));
        }
    }

    public void InitiateDelayedDestroy()
    {
        // Each call starts a separate timer; the first timer to finish destroys the object and the
        // coroutines with it.
        StartCoroutine(DestroyWithDelay(time));
    }

    IEnumerator DestroyWithDelay(float t)
    {
        // WaitForSeconds uses scaled time, so a paused timescale delays the destroy.
        yield return new WaitForSeconds(t);
        Destroy(gameObject);
    }
}
