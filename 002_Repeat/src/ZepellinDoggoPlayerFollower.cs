/*
 * Places this object on a spline at the point nearest the player, which is searched for every
 * frame in the spline's local space. In setByClosestPosition mode it follows that point directly.
 * With rotateDirection set, it instead takes the spline parameter from the player's height between
 * the spline's two end points and faces against the spline's up vector. In onlyIncreaseByT mode it
 * keeps the highest parameter reached, so it never moves back along the spline. It can reset that
 * value to 0 when the player states report that death has finished.
 */
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.Splines;
using Quaternion = UnityEngine.Quaternion;
using Vector3 = UnityEngine.Vector3;

public class ZepellinDoggoPlayerFollower : MonoBehaviour
{
    public SplineContainer spline;
    private Transform targetTransform;

    public SplinePlayerFollowerMovementType movementType = SplinePlayerFollowerMovementType.setByClosestPosition;
    [SerializeField, Header("Only increase by T parameters")] private bool resetTonDeath = true;

    public enum SplinePlayerFollowerMovementType
    {
        setByClosestPosition, onlyIncreaseByT
    }
    public bool rotateDirection = false;
    [SerializeField]private float debugLineLength = 20f;
    [SerializeField]private float splineDistanceDelta = 0.01f;
    private Vector3 positionToSet;


    //Only increase by T stuff
    private float lastT;
    [SerializeField] private PlayerStates states;

    // Start is called before the first frame update
    void Start()
    {
        // Zeroing locally puts the object at its parent's origin, where the spline container is
        // looked up if none is assigned.
        transform.localPosition = Vector3.zero;
        targetTransform = FindObjectOfType<PlayerController>().transform;
        if (spline == null)
        {
            spline = transform.parent.GetComponent<SplineContainer>();
        }
        if (spline == null)
        {
            Debug.LogError("spline follower: " + transform.name + ", has null spline and no SplineContainer was found in parent transform");
        }

        if (resetTonDeath && movementType == SplinePlayerFollowerMovementType.onlyIncreaseByT && states != null)
        {
            // The listener is only added in Start, so changing movementType or resetTonDeath later
            // neither adds nor removes it.
            states.OnDeathFinish.AddListener(()=>{lastT =0f;});
        }
    }
    
    [SerializeField,Header("Debug lines")]private bool drawDebugLines;
    private float maxY;
    private float minY;
    // Update is called once per frame
    void Update()
    {
        // The player position is converted into the spline's local space because GetNearestPoint
        // works on the untransformed spline. t is the normalized parameter, from 0 to 1, of the
        // nearest point.
        SplineUtility.GetNearestPoint(spline.Spline,spline.transform.InverseTransformPoint(targetTransform.transform.position),out float3 nearest,out float t, 2, 1);
        if (movementType == SplinePlayerFollowerMovementType.setByClosestPosition)
        {
            if (rotateDirection)
            {
                maxY = spline.transform.TransformPoint(SplineUtility.EvaluatePosition(spline.Spline,1)).y;
                minY = spline.transform.TransformPoint(SplineUtility.EvaluatePosition(spline.Spline,0)).y;
                float yDistanceDelta = maxY - minY;
                float targetDistance = maxY - targetTransform.position.y;
                // For example, with end y 100, start y 0 and the player at y 25, targetDistance is
                // 75 and percent is 0.25. A player above the end or below the start gives a
                // percent outside 0 to 1.
                float percent = 1f - targetDistance / yDistanceDelta;
                transform.forward =
                    -spline.EvaluateUpVector(percent);
                transform.position = spline.EvaluatePosition(percent);
                
            }
            else
            {
                transform.position = spline.EvaluatePosition(t);
            }
        }
        else if(movementType == SplinePlayerFollowerMovementType.onlyIncreaseByT)
        {
            // Only forward progress is kept, and lastT starts at 0, so the object can only advance
            // from the spline start until a death reset.
            if (t > lastT)
            {
                lastT = t;
            }
            transform.position = spline.EvaluatePosition(lastT);
            if(rotateDirection)
                transform.forward =
                spline.EvaluateUpVector(lastT);
        }
    }

    private void OnDrawGizmos()
    {
        if (rotateDirection && drawDebugLines)
        {
            Gizmos.color = Color.red;
            Gizmos.DrawSphere(spline.transform.TransformPoint(SplineUtility.EvaluatePosition(spline.Spline,1)),5f);
            Gizmos.DrawSphere(spline.transform.TransformPoint(SplineUtility.EvaluatePosition(spline.Spline,0)),5f);
            // Samples the spline every splineDistanceDelta and draws each up vector as a line. A
            // non-positive step is reset to 0.01 so the loop still advances.
            for (float t = 0; t < 1f; t += splineDistanceDelta)
            {
                Vector3 point = spline.EvaluatePosition(t);
                Gizmos.DrawLine(point, point - (Vector3)spline.EvaluateUpVector(t) * debugLineLength);
                if (splineDistanceDelta <= 0f)
                {
                    splineDistanceDelta = 0.01f;
                }
            }
        }
    }
}
