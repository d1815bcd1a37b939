/*
 * Makes this object trail a target with frame-rate-scaled smoothing, and turns it only around the
 * world up axis to face the target.
 */
using UnityEngine;

public class DogTransformFollower : MonoBehaviour
{
    public Transform target;
    public float speed = 1f;
    public float rotationSpeed = 1f;
    public float turbulenceAmount = 1f;
    // Update is called once per frame
    void Update()
    {
        // Each frame closes a fraction deltaTime × speed of the remaining gap. For example, speed
        // 1 at 60 fps moves about 1/60 of the distance, so the approach slows as it nears the
        // target.
        transform.position = Vector3.Lerp(transform.position, target.position, Time.deltaTime * speed);
        // The look direction is flattened onto the horizontal plane, so the object stays upright
        // and only yaws toward the target.
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Vector3.ProjectOnPlane(target.position - transform.position, Vector3.up), Vector3.up), rotationSpeed * Time.deltaTime);

    }

    /// <summary>
    /// Jumps straight up by LoopCube's current height, without smoothing.
    /// </summary>
    public void ManualMoveUp()
    {
        transform.position += new Vector3(0, LoopCube.CurrentSize.y, 0);
    }
}
