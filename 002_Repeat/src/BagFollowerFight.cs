/*
 * Places this object on a circle around a centre transform each Update, steering rotation, height,
 * distance and rope length from fightTarget according to fightType. The order is fixed: the mode
 * computations run first, then ClampValues, then SetTargetWorldTransform builds the point on the
 * helper target, and SetBallPosition copies it. Manual mode runs none of the computations, so the
 * public values are applied as they are set. With executeInEditor it also runs outside play mode.
 */
using UnityEngine;

[ExecuteAlways]
public class BagFollowerFight : MonoBehaviour
{
    [Header("References")]
    public Transform fightTarget;
    public Vector3 targetPosition;
    public Transform center;
    public Transform target;
    public RopeLengthController ropeLengthController;
    public Transform craneRotationHead;

    [Header("Current values:")]
    public float rotation;
    
    /// <summary>
    /// Turn direction (-1, 0 or 1); it persists between frames, which gives SetTurnRotation its
    /// overshoot behaviour.
    /// </summary>
    int rotationDir;
    public float distance = 70;
    public float height = 116;

    [Header("Properties:")]
    public FightType fightType;
    public float ropeExtensionSpeed = 10;
    public float rotationSpeed = 0.2f;
    public Vector2 yMinMax;
    public Vector2 distanceMinMax;

    public float annoyingForwardDistance = 5;

    [Header("Debugnshit")]
    public bool executeInEditor;
    void Start()
    {
        rotation = transform.eulerAngles.y;
    }

    void Update()
    {
        if (!executeInEditor && !Application.isPlaying)
            return;
        
        if (fightType == FightType.opposite)
        {
            targetPosition = fightTarget.transform.position;
            ComputeRotation(true);
            ComputeHeight(true);
            SetRopeLength(true);
        }
        if (fightType == FightType.direct)
        {
            targetPosition = fightTarget.transform.position;
            
            SetTurnRotation(false, 60);
            
            ComputeHeight(false);
            ComputeDistance(false);
            SetRopeLength(false);
        }
        if (fightType == FightType.annoying)
        {
            // Aims annoyingForwardDistance ahead of the target along its forward direction,
            // flattened against gravity so the aim stays level.
            targetPosition = fightTarget.transform.position + Vector3.ProjectOnPlane(fightTarget.transform.forward, Physics.gravity).normalized * annoyingForwardDistance;
            
            SetTurnRotation(false, 0);
            ComputeDistance(false);
            ComputeHeight(false);
            SetRopeLength(false);
        }
        
        
        
        

        ClampValues();
        
        SetTargetWorldTransform();
        SetBallPosition();
    }

    void ComputeRotation(bool inverse)
    {
        Vector3 dir = Vector3.zero;
        if (inverse)
        {
            dir = center.transform.position - targetPosition;
        }
        else
        {
            dir = targetPosition - center.transform.position;
        }
        dir -= Vector3.up * dir.y;
        float angle = Vector3.SignedAngle(center.transform.forward, dir, Vector3.up);
        
        // Unwraps rotation so it chases the near side. For example, rotation 170 and angle -170
        // give a difference of 340, so rotation becomes -190 and then rises toward -170.
        var difference = rotation - angle;
        if (difference > 300)
        {
            rotation -= 360;
        }
        if (difference < -300)
        {
            rotation += 360;
        }

        
        Debug.Log("addin rotation");
        // This checks the angle itself, not its gap to rotation, so adjustment stops while the
        // direction lies within 2 degrees of the centre's forward.
        if (Mathf.Abs(angle) < 2)
        {
            return;
        }
        // Otherwise rotation moves toward angle at rotationSpeed degrees per second.
        if (rotation < angle)
        {
            Debug.Log("+");
            rotation += Time.deltaTime * rotationSpeed;
            
            
        }
        else
        {
            Debug.Log("-");
            rotation -= Time.deltaTime * rotationSpeed;
        }


    }
    
    void SetTurnRotation(bool inverse, float overShootAngles)
    {
        Vector3 dir = Vector3.zero;
        if (inverse)
        {
            dir = center.transform.position - targetPosition;
        }
        else
        {
            dir = targetPosition - center.transform.position;
        }
        dir -= Vector3.up * dir.y;
        // Measures against the crane head's -right axis, not against rotation.
        float angle = Vector3.SignedAngle(-craneRotationHead.right, dir, Vector3.up);

        // Direction flips only after the target lies more than overShootAngles to one side. With
        // 60, the head keeps turning until it is 60 degrees past the target, then swings back.
        if (angle < -overShootAngles)
        {
            rotationDir = -1;
        }

        if (angle > overShootAngles)
        {
            rotationDir = 1;
        }

        // Only a small overshoot, such as the annoying mode's 0, lets the head stop once within 2
        // degrees.
        if (overShootAngles < 3f && Mathf.Abs(angle) < 2)
        {
            rotationDir = 0;
        }

        
        rotation += rotationDir * Time.deltaTime * rotationSpeed;


    }

    void ComputeDistance(bool inverse)
    {
        Vector3 dir = center.transform.position - targetPosition;
        dir -= Vector3.up * dir.y;
        float dist = dir.magnitude;
        if (inverse)
        {
            // Mirrors the distance within the range; with distanceMinMax (20, 100), a distance of
            // 30 becomes 100 - 10 = 90.
            dist = distanceMinMax.y - (dist - distanceMinMax.x);
        }
        distance = Mathf.Clamp(dist, distanceMinMax.x, distanceMinMax.y);
    }

    void ComputeHeight(bool inverse)
    {
        if (inverse)
        {
            // Mirrors the target height about the centre; a centre at y 50 and a target at 20 give
            // 80.
            height = center.transform.position.y + (center.transform.position.y - targetPosition.y);
        }
        else
        {
            height = targetPosition.y;
        }
    }

    void ClampValues()
    {
        distance = Mathf.Clamp(distance, distanceMinMax.x, distanceMinMax.y);
        height = Mathf.Clamp(height, yMinMax.x, yMinMax.y);
    }

    void SetTargetWorldTransform()
    {
        // Starts from the centre's x and z at y 0, pushes out along world Z by distance and up by
        // height, then orbits the centre by rotation degrees. height therefore ends up as a world
        // y value.
        target.transform.position = new Vector3(center.transform.position.x, 0, center.transform.position.z);
        target.transform.rotation = Quaternion.identity;
        target.transform.position += Vector3.forward * distance;
        target.transform.position += Vector3.up * height;
        
        target.transform.RotateAround(center.transform.position, this.transform.up, rotation);


    }

    void SetBallPosition()
    {
        transform.position = target.transform.position;
    }

    void OnDrawGizmos()
    {
        if (fightType == FightType.annoying)
        {
            Gizmos.DrawWireSphere(targetPosition + fightTarget.forward * annoyingForwardDistance, 10);
            return;
        }
        Gizmos.DrawWireSphere(targetPosition, 10);
    }

    void SetRopeLength(bool inverse)
    {
        float targetLength = 0;
        float diff = 0;
        if (inverse)
        {
            // diff is 0 with the target at yMinMax.y and 1 at yMinMax.x. With (0, 100) and y 25,
            // diff is 0.75, so targetLength is 0.75 of targetLengthOffset, since Lerp clamps diff
            // to 0..1.
            diff = 1 - ((yMinMax.y - targetPosition.y) / (yMinMax.y - yMinMax.x));
        }
        else
        {
            diff = (yMinMax.y - targetPosition.y) / (yMinMax.y - yMinMax.x);
        }
        targetLength = Mathf.Lerp(0, ropeLengthController.targetLengthOffset, diff);

        // A gap under 1 unit leaves the rope alone; otherwise lengthOffset moves toward the target
        // at ropeExtensionSpeed per second.
        if (Mathf.Abs(ropeLengthController.lengthOffset - targetLength) < 1)
        {
            return;
        }

        if (targetLength > ropeLengthController.lengthOffset)
        {
            ropeLengthController.lengthOffset += Time.deltaTime * ropeExtensionSpeed;
            return;
        }

        ropeLengthController.lengthOffset -= Time.deltaTime * ropeExtensionSpeed;

    }

    public void SetAnnoying()
    {
        fightType = FightType.annoying;
    }
    public void SetOpposite()
    {
        fightType = FightType.opposite;
    }
    public void SetDirect()
    {
        fightType = FightType.direct;
    }

    /// <summary>
    /// Manual mode skips every computation in Update; only clamping and placement still run.
    /// </summary>
    public void SetManual()
    {
        fightType = FightType.manual;
    }
}
