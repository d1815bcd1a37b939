/*
 * Steers a NavMeshAgent toward a point placed beyond a target, on the side away from
 * waitForTransform. The agent's speed is scaled by a curve of this object's distance from
 * waitForTransform. The speed is updated every frame. The destination is refreshed every frame
 * while this object is 40 units or more from the target, and otherwise at most once every 2
 * seconds.
 */
using UnityEngine;
using UnityEngine.AI;

public class NavAgentTargetSetter : MonoBehaviour
{

    [SerializeField]
    private NavMeshAgent agent;

    [SerializeField]
    private Transform target;

    /// <summary>
    /// the agent's speed depends on its distance to this, and the destination is placed beyond the target, away from this
    /// </summary>
    [SerializeField]
    private Transform waitForTransform;

    [SerializeField]
    AnimationCurve agentDistanceToSpeedMultiplier;

    private float origSpeed;
    private Vector3 destination;
    private float setDestinationTimer;

    [SerializeField]
    private float distanceOverTarget = 10f;

    private float distToTarget;

    // Start is called before the first frame update
    void Start()
    {
        // The agent's speed at Start is the base that the curve multiplies, so the inspector speed
        // is the value at multiplier 1.
        origSpeed = agent.speed;
    }

    // Update is called once per frame
    void Update()
    {
        setDestinationTimer += Time.deltaTime;

        distToTarget = (target.position - transform.position).magnitude;
        SetAgentSpeed();
        SetAgentDestination();
    }

    private void SetAgentDestination()
    {
        // Within 40 units the path is kept for 2 seconds to avoid constant re-planning; farther
        // away the timer is reset and a new path is requested every frame.
        if (distToTarget < 40f && setDestinationTimer < 2f)
        {
            return;
        }

        setDestinationTimer = 0f;
        if (target != null)
        {


            // The horizontal direction from waitForTransform to the target, normalized, pushes the
            // goal past the target. For example, waitForTransform at the origin, the target at
            // (0,0,20) and distanceOverTarget 10 give (0,0,30).
            destination = target.position + Vector3.ProjectOnPlane(target.position - waitForTransform.position, Vector3.up).normalized * distanceOverTarget;

            agent.SetDestination(destination);
        }
        else
        {
            Debug.LogError("target missing on " + transform.name);
        }
    }

    private void SetAgentSpeed()
    {
        float dist = ((transform.position - waitForTransform.position)).magnitude;
        // For example, if the curve gives 0.5 at the current distance, the agent moves at half its
        // starting speed.
        float mul = agentDistanceToSpeedMultiplier.Evaluate(dist);
        agent.speed = origSpeed * mul;

    }

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.blue;
        Gizmos.DrawSphere(transform.position, 2.0f);
        // The destination marker is raised by the agent's base offset to match the agent's drawn
        // height.
        Gizmos.DrawWireSphere(destination + Vector3.up * agent.baseOffset, 2.2f);

    }
}
