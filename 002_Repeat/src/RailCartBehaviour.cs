/*
 * Keeps a cart's rotator and hanging hook oriented as its spline follower moves, and passes the
 * follower's spline event points on to one event. Awake records the hook's distance from its
 * pivot, the rotator's forward direction and the pivot's world rotation. Each onMoved call applies
 * these again. The rotator keeps its starting forward but takes the head follower's up, the pivot
 * keeps a fixed world rotation, and the hook hangs at the recorded distance below the pivot.
 */
using FMODUnity;
using UnityEngine;
using UnityEngine.Events;

public class RailCartBehaviour : MonoBehaviour
{
    public SplineFollower mainFollower;
    public GameObject headFollower;
    public GameObject rotatorObject;
    public GameObject hookObject;
    public GameObject hookGravityPivot;
    private Vector3 hookOffset;

    public GameObject cargo;

    public Vector3 rotatorForward;
    public Vector3 hookGravityWorldEulerRotation;

    public float range = 10f;

    [Header("Audio")]
    public StudioEventEmitter railCartEmitter;

    [Header("Follower reached pline event point reached")] 
    public UnityEvent onSplineFollowerEventPointReached;
    public bool invokeOnlyWhenPlayerInRange;

    void Awake()
    {
        // Only the length of this offset is used later, so the hook always hangs straight down
        // from the pivot.
        hookOffset = hookObject.transform.position - hookGravityPivot.transform.position;
        rotatorForward = rotatorObject.transform.forward;
        hookGravityWorldEulerRotation = hookGravityPivot.transform.rotation.eulerAngles;
        if (mainFollower != null)
        {
            mainFollower.onMoved.AddListener(Move);
            // Every event point on the follower fires the same relay event.
            foreach (var splineEvent in mainFollower.splineEvents)
            {
                splineEvent.onPointReached.AddListener(() => 
                { 
                    onSplineFollowerEventPointReached.Invoke();
                });
            }
        }
    }

    void Move()
    {
        rotatorObject.transform.rotation = Quaternion.LookRotation(rotatorForward, headFollower.transform.up);
        hookGravityPivot.transform.rotation = Quaternion.Euler(hookGravityWorldEulerRotation);
        // E.g. with an offset 2 units long, the hook is placed 2 units along the pivot's down
        // direction.
        hookObject.transform.position = hookGravityPivot.transform.position - hookGravityPivot.transform.up * hookOffset.magnitude;
        hookObject.transform.rotation = hookGravityPivot.transform.rotation;
    }
    
    void OnDrawGizmosSelected()
    {
        if (hookGravityPivot != null)
            Gizmos.DrawWireSphere(hookGravityPivot.transform.position, 0.5f);
    }
}
