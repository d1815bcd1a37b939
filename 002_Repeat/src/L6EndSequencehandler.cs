/*
 * Pushes the player through an end sequence while they are inside a trigger. On entering, the
 * player controller's speed, floaty and air-control settings are overwritten. Then, on each
 * physics step inside the trigger, both gravity and a forward impulse are blended from start to
 * end values. The blend depends on how far the player is from startPoint relative to the
 * start-to-end distance. Start waits one second before capturing gravity and registering the
 * listener, and FixedUpdate does nothing until then.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class L6EndSequenceHandler : MonoBehaviour
{
    [Header("Parameters:")]
    public float forceMultiplier = 1f;
    public Vector3 startForceForward = new Vector3(-20f , 0 , 0);
    public Vector3 endForceForward = new Vector3(-15f, -10f, 0);

    [Header("Player override parameters")]
    public float maxHorizontalSpeed;
    public float floatyMaxFallSpeed;
    public float floatyMaxAscendSpeed;
    public float floatyUpForce; 
    public float airControlMultiplier;
    public Vector3 targetGravity;
    Vector3 startGravity;

    [Header("References:")]
    public PlayerTrigger trigger;
    public GravityHandler gravityHandler;
    public Transform startPoint;
    public Transform endPoint;
    float pointToPointDistance;
    BoxCollider triggerCol;



    IEnumerator Start()
    {
        triggerCol = trigger.GetComponent<BoxCollider>();

        yield return new WaitForSeconds(1f);
        startGravity = Physics.gravity;
        
        pointToPointDistance = (startPoint.position - endPoint.position).magnitude;

        trigger.onPlayerEntered.AddListener(() => {
            PlayerController pc = GameMaster.currentController;
            pc.maxHorizontalSpeed = maxHorizontalSpeed;
            pc.floatyMaxFallSpeed = floatyMaxFallSpeed;
            pc.floatyAscendSpeed = floatyMaxAscendSpeed;
            pc.floatyUpForce = floatyUpForce;
            pc.advancedSettings.externalAirControlMultiplier = airControlMultiplier;
        });
    }

    void FixedUpdate()
    {
        // startGravity stays zero until Start's one-second wait ends, which holds the effect back
        // until the listener and distance are set.
        if (trigger.PlayerInTrigger && startGravity != Vector3.zero)
        {
            Vector3 dir = GameMaster.currentController.transform.position - startPoint.position;
            float dist = dir.magnitude;
            // This is a distance ratio, not progress along the line: 50 units from startPoint with
            // the points 100 apart gives 0.5. Slerp clamps the ratio to 0..1, so any distance
            // beyond endPoint's uses the end values.
            float val = dist / pointToPointDistance;

            gravityHandler.Set(Vector3.Slerp(startGravity, targetGravity, val));

            Vector3 force = Vector3.Slerp(startForceForward, endForceForward, val) * forceMultiplier;

            // The impulse is added every FixedUpdate, so the total push grows with both time spent
            // in the trigger and the physics step rate.
            GameMaster.currentController.GetRigidbody().AddForce(force, ForceMode.Impulse);
        }
    }

    void OnDrawGizmos()
    {
        if (triggerCol == null)
        {
            triggerCol = trigger.GetComponent<BoxCollider>();
        }

        if (startPoint != null && endPoint != null)
        {
            Gizmos.color = Color.green;
            Gizmos.DrawWireSphere(startPoint.position, 20f);
            Gizmos.DrawSphere(startPoint.position, 2f);

            Gizmos.color = Color.red;
            Gizmos.DrawWireSphere(endPoint.position, 20f);
            Gizmos.DrawSphere(endPoint.position, 2f);
        }
    }
}
