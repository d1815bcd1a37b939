/*
 * Static helpers that draw debug shapes as gizmo lines and rays: a pie-shaped arc in the XZ plane,
 * a circle around any normal, and two arrow styles. DrawGizmoArrow sets Gizmos.color and leaves it
 * changed, while the other methods draw with whatever colour the caller left set.
 */
using UnityEngine;

public class GizmosExtensions : MonoBehaviour
{
    private static Color defaultColor;
    /// <summary>
    /// Draws a wedge. A line runs from position to the first arc point, maxSteps+1 arc points
    /// follow, and a final line returns to position. Example: anglesRange 90 with maxSteps 20 gives
    /// 4.5-degree steps from heading-45 to heading+45.
    /// </summary>
    public static void DrawWireArc(Vector3 position, Vector3 dir, float anglesRange, float radius, float maxSteps = 20)
    {
        float srcAngles = GetAnglesFromDir(position, dir);
        var initialPos = position;
        var posA = initialPos;
        var stepAngles = anglesRange / maxSteps;
        var angle = srcAngles - anglesRange / 2;
        for (var i = 0; i <= maxSteps; i++)
        {
            var rad = Mathf.Deg2Rad * (angle);
            var posB = initialPos;
            posB += new Vector3(radius * Mathf.Cos(rad), 0, radius * Mathf.Sin(rad));

            Gizmos.DrawLine(posA, posB);

            angle += stepAngles;
            posA = posB;
        }
        Gizmos.DrawLine(posA, initialPos);
    }
    /// <summary>
    /// position cancels out, so this is Atan2(dir.z, dir.x) in degrees, measured from +X toward +Z;
    /// dir's y is ignored, and (0,0,1) gives 90.
    /// </summary>
    private static float GetAnglesFromDir(Vector3 position, Vector3 dir)
    {
        var forwardLimitPos = position + dir;
        return Mathf.Rad2Deg * Mathf.Atan2(forwardLimitPos.z - position.z, forwardLimitPos.x - position.x);
    }

    public static void DrawGizmosCircle(Vector3 pos, Vector3 normal, float radius, int numSegments)
    {
        // Picks whichever of world X or Z the normal has the smaller component on, so the cross
        // products are not degenerate; axis2 and axis3 then span the circle's plane.
        Vector3 axis1 = Mathf.Abs(normal.x) < Mathf.Abs(normal.z) ? new Vector3(1, 0, 0) : new Vector3(0, 0, 1);
        Vector3 axis2 = Vector3.Cross(normal, axis1).normalized;
        Vector3 axis3 = Vector3.Cross(axis2, normal).normalized;

        Vector3 initPos = pos + axis2 * radius;
        float segmentAngle = 2f * Mathf.PI / numSegments;
        for (int i = 0; i < numSegments; i++)
        {
            // The last segment uses angle 0, which lands exactly on the start point and closes the
            // loop without rounding drift.
            float angle = (i == numSegments - 1) ? 0f : ((i + 1) * segmentAngle);
            Vector3 nextPoint = new Vector3(Mathf.Sin(angle), 0, Mathf.Cos(angle)) * radius;
            Vector3 nextPos = pos + axis3 * nextPoint.x + axis2 * nextPoint.z;

            Gizmos.DrawLine(initPos, nextPos);
            initPos = nextPos;
        }
    }

    public static void DrawGizmoArrow(Vector3 pos, Vector3 direction, Color color, float arrowHeadLength = 1f, float arrowHeadAngle = 20.0f)
    {
        Gizmos.color = color;
        Gizmos.DrawRay(pos, direction);

        Vector3 right = Quaternion.LookRotation(direction) * Quaternion.Euler(0, 180 + arrowHeadAngle, 0) * new Vector3(0, 0, 1);
        Vector3 left = Quaternion.LookRotation(direction) * Quaternion.Euler(0, 180 - arrowHeadAngle, 0) * new Vector3(0, 0, 1);
        Gizmos.DrawRay(pos + direction * 0.5f, right * arrowHeadLength);
        Gizmos.DrawRay(pos + direction * 0.5f, left * arrowHeadLength);

        // n is half the arrow's length, truncated, and extra chevrons sit at fractions i/n. A
        // length of 6 gives heads at one third and two thirds besides the midpoint head, and below
        // length 2 the loop is skipped.
        int n = (int)(direction.magnitude * 0.5f);
        float posStep = 1f / n;

        for (int i = 1; i < n; i++)
        {
            Gizmos.DrawRay(pos + direction * i * posStep, right * arrowHeadLength);
            Gizmos.DrawRay(pos + direction * i * posStep, left * arrowHeadLength);
        }
    }

    public static void DrawDebugArrow(Vector3 pos, Vector3 direction, float arrowHeadLength = 1f, float arrowHeadAngle = 20.0f)
    {
        Gizmos.DrawRay(pos, direction);

        Vector3 right = Quaternion.LookRotation(direction) * Quaternion.Euler(0, 180 + arrowHeadAngle, 0) * new Vector3(0, 0, 1);
        Vector3 left = Quaternion.LookRotation(direction) * Quaternion.Euler(0, 180 - arrowHeadAngle, 0) * new Vector3(0, 0, 1);
        Gizmos.DrawRay(pos + direction, right * arrowHeadLength);
        Gizmos.DrawRay(pos + direction, left * arrowHeadLength);
    }
}
