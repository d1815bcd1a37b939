/*
 * Pulls a rigidbody ball toward a target each physics step, and uses torques to keep it upright
 * and turn its hook toward the target. If it moves slowly for too long, the pull is doubled for a
 * while. It also records the velocity change per pulling step, which GetHorizontalAcceleration and
 * the gizmos read.
 */
using System.Collections;
using UnityEngine;

public class WreckingBallFollower : MonoBehaviour
{
    [Header("References:")]
    public Transform target;
    public Transform hookTip;

    [Header("Parameters:")]
    public float forceAmount = 10;
    public float straightenTorqueForce = 1;
    public float turnToPlayerTorqueForce = 3;
    public bool setTargetPositionOnStart = true;

    Rigidbody r;
    Vector3 _acceleration, _horizontalAcceleration;
    Vector3 _lastFrameVelocity;
    float origForceAmount;
    float stuckTimer;

    void Start()
    {
        origForceAmount = forceAmount;

        r = GetComponent<Rigidbody>();

        if (setTargetPositionOnStart)
            r.position = target.position;
    }

    private void FixedUpdate()
    {
        Vector3 targetDiff = transform.position - target.position;
        float magn = targetDiff.magnitude;

        // Pulls only when more than 1 unit away; the stored acceleration and last velocity update
        // only here, so they hold still near the target.
        if (magn > 1f)
        {
            // Velocity difference between pulling steps, not divided by time.
            _acceleration = r.velocity - _lastFrameVelocity;
            _horizontalAcceleration = _acceleration - new Vector3(0, _acceleration.y, 0);

            r.AddForce((target.position - transform.position).normalized * forceAmount, ForceMode.Acceleration);
            _lastFrameVelocity = r.velocity;
        }

        // Time spent under 3 units/s adds up and is not cleared when speed rises; every 3 s of it
        // starts a 2 s double-force boost.
        if (r.velocity.magnitude < 3)
        {
            stuckTimer += Time.deltaTime;

            if (stuckTimer >= 3)
            {
                StartCoroutine(AttemptUnstuckCoroutine());
                stuckTimer = 0;
            }
        }

        // The rotation that would bring the ball's up to world up, as Euler angles wrapped to
        // -180..180 by OrientTorque and used as a straightening torque.
        Quaternion rotation = Quaternion.FromToRotation(transform.up, Vector3.up);
        Vector3 torqueOrig = rotation.eulerAngles;
        Vector3 torque = OrientTorque(torqueOrig);

        // Signed yaw between the horizontal direction from hook tip to target and the hook's right
        // axis, folded into -90..90 so either side of the hook can face the target; 120 becomes
        // -60, giving a y torque of -60/180·3 = -1 with the default force.
        float angleDiff = Vector3.SignedAngle(Vector3.ProjectOnPlane(target.position - hookTip.position, Vector3.up), Vector3.ProjectOnPlane(hookTip.right, Vector3.up), Vector3.up);
        if (angleDiff > 90)
        {
            angleDiff -= 180;
        }
        if (angleDiff < -90)
        {
            angleDiff += 180;
        }

        Vector3 targetTorque = new Vector3(0, angleDiff / 180 * turnToPlayerTorqueForce);

        float mag = (hookTip.position - target.position).magnitude;
        // Beyond 30 units between hook tip and target, the turning torque is dropped.
        if (mag > 30)
        {
            targetTorque = Vector3.zero;
        }

        Vector3 totalTorque = (torque * straightenTorqueForce) + targetTorque;

        r.AddTorque(totalTorque, ForceMode.Acceleration);
    }

    IEnumerator AttemptUnstuckCoroutine()
    {
        forceAmount = origForceAmount * 2;

        yield return new WaitForSeconds(2);

        forceAmount = origForceAmount;
    }

    public Vector3 GetHorizontalAcceleration()
    {
        return _horizontalAcceleration;
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawLine(transform.position, transform.position + _acceleration * 2000);
        Gizmos.color = new Color(1, 0.5f, 0, 1);
        Gizmos.DrawLine(transform.position, transform.position + _horizontalAcceleration * 2000);
    }

    Vector3 OrientTorque(Vector3 torque)
    {
        // Maps each Euler angle above 180 to its negative form, for example 350 to -10.
        return new Vector3(torque.x > 180f ? torque.x - 360 : torque.x, torque.y > 180f ? torque.y - 360 : torque.y, torque.z > 180f ? torque.z - 360 : torque.z);
    }
}
