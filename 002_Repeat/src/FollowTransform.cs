/*
 * Makes this object follow a target, keeping the position and rotation offsets it had at start.
 */
using UnityEngine;

public class FollowTransform : MonoBehaviour
{
    public Transform target;

    private Vector3 posOffset;
    private Vector3 rotOffset;

    
    void Start()
    {
        // The position offset is stored in world space, so it does not turn with the target, while
        // the rotation offset is relative to the target.
        posOffset         = transform.position - target.position;
        rotOffset         = (Quaternion.Inverse(target.rotation) * transform.rotation).eulerAngles;
    }

    private void FixedUpdate()
    {
        transform.position = target.position + posOffset;
        transform.rotation = target.rotation * Quaternion.Euler(rotOffset);
    }

}
