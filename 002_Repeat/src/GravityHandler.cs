/*
 * Owns Physics.gravity and keeps each listed ObiSolver's gravity equal to it. The magnitude is
 * fixed in Awake from the level default, and only the direction changes afterwards. Set(Vector3)
 * applies a direction at once, and Set(Vector3, float) eases toward it once per fixed step through
 * a coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Obi;

public class GravityHandler:MonoBehaviour
{
    public UtilityResetGravityOnStart utilityResetGravity;
    Vector3 direction = Vector3.down;
    public List<ObiSolver> solvers;
    float amount;
    Coroutine lerpRoutine;
    public void Awake() {
        // utilityResetGravity must be assigned before Awake, or amount cannot be read.
        amount = utilityResetGravity.thisLevelDefaultGravity.magnitude;
    }

    public void Set(Vector3 g, float time)
    {
        Debug.Log("Set gravity to " + g);
        // Stops any running ease first so that two lerps never write gravity at the same time.
        if (lerpRoutine != null) StopCoroutine(lerpRoutine);
        lerpRoutine = StartCoroutine(LerpGravity(g, time));
    }

    public void Set(Vector3 g) {
        direction = g;
        Set ();
    }
    public void Set()
    {
        Physics.gravity = direction.normalized * amount;
        foreach (ObiSolver o in solvers) {
            o.gravity = Physics.gravity;
        }
    }
    private void FixedUpdate()
    {
    }
    IEnumerator LerpGravity(Vector3 gravityToSet, float time)
    {
        Debug.Log("Set gravity coroutine started " + gravityToSet);
        float t = 0;
        Vector3 startGravity = Physics.gravity;

        while (t < time)
        {
            t += Time.fixedDeltaTime;
            // Slerp also blends the vectors' lengths, but Set() normalizes the result, so only the
            // direction matters. If time is 0 or less, the loop never runs and gravity stays
            // unchanged.
            direction = Vector3.Slerp(startGravity, gravityToSet, t / time);
            Physics.gravity = direction * amount;
            Set();
            yield return new WaitForFixedUpdate();
        }
        yield break;
    }
}
