/*
 * Finds the point on a BoxCollider nearest to a target transform and moves the listed transforms
 * onto that point each Update. With considerLooping, it also tests copies of the box shifted by
 * one loop-cube size along each axis and keeps the nearest result. Those copies come from one
 * helper collider that Start builds. The point is recomputed every frame, or only when
 * GetClosestPoint is called if updateOnlyOnDemand is set.
 */
using UnityEngine;

public class ClosestPointToVolume : MonoBehaviour
{
    public bool targetPlayer;
    public Transform target;
    public Transform[] transformsToSetClosestPosition;

    public bool considerLooping;
    public bool updateOnlyOnDemand;

    private BoxCollider col;

    private Vector3 closestPoint;

    bool warned;

    // Start is called before the first frame update
    void Start()
    {
        if (targetPlayer)
        {
            // targetPlayer replaces any target assigned in the inspector with the current
            // controller.
            target = GameMaster.currentController.transform;
        }
        // A collider passed to SetTrigger before Start is kept.
        if (col == null)
        {
            col = GetComponent<BoxCollider>();
        }

        if (considerLooping)
        {
            Vector3 loopSize = LoopCube.CurrentSize;
            // Seven offsets: zero, plus or minus the loop size on each axis. Diagonal neighbours
            // are not tested.
            loopOffsets = new Vector3[] {
            new Vector3(0,0,0),
            new Vector3(loopSize.x,0,0),
            new Vector3(-loopSize.x,0,0),
            new Vector3(0,loopSize.y,0),
            new Vector3(0,-loopSize.y,0),
            new Vector3(0,0,loopSize.z),
            new Vector3(0,0,-loopSize.z)
            };
            // The helper copies the box's rotation, world scale, size, centre and trigger flag.
            // Its position is set per offset in CalculateClosestPoint.
            GameObject helpMe = new GameObject();
            helpMe.transform.rotation = col.transform.rotation;
            helpMe.transform.localScale = col.transform.lossyScale;
            helpCollider = helpMe.AddComponent<BoxCollider>();
            helpCollider.name = "ClosestPointToVolumeHelpCollider";
            helpCollider.size = col.size;
            helpCollider.isTrigger = col.isTrigger;
            helpCollider.center = col.center;
        }
    }

    Vector3[] loopOffsets;
    BoxCollider helpCollider;

    // Update is called once per frame
    void Update()
    {
        // In on-demand mode the transforms are still moved every frame, to the point last computed
        // by GetClosestPoint.
        if (!updateOnlyOnDemand)
        {
            CalculateClosestPoint();
        }
        if (transformsToSetClosestPosition != null)
        {
            foreach (Transform help in transformsToSetClosestPosition)
            {
                if (help != null)
                {
                    help.position = closestPoint;
                }
            }
        }
    }

    void CalculateClosestPoint()
    {
        if (target != null)
        {
            closestPoint = col.ClosestPoint(target.transform.position);
            float distance = (target.transform.position - closestPoint).magnitude;
            if (considerLooping)
            {
                foreach (Vector3 help in loopOffsets)
                {
                    // Example, unrotated: a box spanning x -1..1, loop size 20 and a target at x
                    // 18. The real box gives distance 17, while the copy at x 20 spans 19..21 and
                    // gives 1, so its point wins.
                    helpCollider.transform.position = transform.position + help;
                    Vector3 pos = helpCollider.ClosestPoint(target.transform.position);
                    float dist = (target.transform.position - pos).magnitude;
                    if (dist < distance)
                    {
                        distance = dist;
                        closestPoint = pos;
                    }
                }
            }
        }
        else
        {
            // Logs the missing target only once.
            if (!warned)
            {
                Debug.LogWarning("No target on closestToPointVolume component on " + transform.name);
            }
            warned = true;
        }
    }

    public void SetTrigger(BoxCollider newCollider)
    {
        col = newCollider;
    }

    //get info for other scripts
    public Vector3 GetClosestPoint()
    {
        if (updateOnlyOnDemand)
        {
            CalculateClosestPoint();
        }
        return closestPoint;
    }

    private void OnDrawGizmos()
    {
        Gizmos.DrawSphere(closestPoint, 1);
    }
}
