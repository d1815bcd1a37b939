/*
 * Stretches this object along its local Y axis so its length follows the distance to a target, and
 * turns it so that axis points at the target. The length is scaled relative to the distance
 * measured in Awake.
 */
using UnityEngine;

public class ExtendToTarget : MonoBehaviour
{
    public Transform target;
    float originalDist;

    Vector3 forward;

    private void Awake()
    {
        originalDist = Vector3.Magnitude(transform.position - target.position);
        // The forward direction is captured once and reused, so the object keeps its initial
        // facing while only its up axis tracks the target.
        forward = transform.forward;
    }

    // Update is called once per frame
    void Update()
    {
        float currentDist = Vector3.Magnitude(transform.position - target.position);

        // For example, a distance of 5 in Awake and 7.5 now gives a Y scale of 1.5; X and Z stay
        // at 1.
        transform.localScale = new Vector3(1, 1 * currentDist / originalDist, 1);

        transform.rotation = Quaternion.LookRotation(forward, target.position - transform.position);
    }
}
