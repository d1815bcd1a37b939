/*
 * Casts a 100-unit ray along forward against the "LoopableWalls" layer each frame. If the hit
 * collider is tagged "Loopable", its owning LoopableObject is told it is being looked at, with the
 * hit object passed in. ReportLookAt repeats every frame the look continues. ReportLookAtStop goes
 * to the previous object when the target changes, the hit is untagged or nothing is hit.
 */
using UnityEngine;

public class WallCheckLoopables : MonoBehaviour
{
    LoopableObject lastLoopable;

    void Start()
    {

    }

    void Update()
    {
        RaycastHit hit;
        if (Physics.Raycast(transform.position, transform.forward, out hit, 100, LayerMask.GetMask("LoopableWalls")))
        {
            if (hit.collider.tag == "Loopable")
            {
                // Also searches the collider's parents, so a child collider reports to its owning
                // object; this is null when none has one.
                LoopableObject loopable = hit.collider.GetComponentInParent<LoopableObject>();

                if (lastLoopable != null && lastLoopable != loopable)
                {
                    Debug.Log("Stopped looking at  " + lastLoopable);

                    lastLoopable.ReportLookAtStop();
                }

                lastLoopable = loopable;

                if (loopable != null)
                {
                    Debug.Log("Started Looking at loopable " + hit.collider.gameObject);

                    loopable.ReportLookAt(hit.collider.gameObject);
                }
            }
            else if (lastLoopable != null)
            {
                Debug.Log("Stopped looking at loopable");

                lastLoopable.ReportLookAtStop();
                lastLoopable = null;
            }
        }
        else if (lastLoopable != null)
        {
            Debug.Log("Stopped looking at loopable");

            lastLoopable.ReportLookAtStop();
            lastLoopable = null;
        }
    }

   
}
