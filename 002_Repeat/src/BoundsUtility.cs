/*
 * Finds the world axis-aligned box around a box after an affine matrix is applied: all eight
 * corners are transformed and a new box is grown around them.
 */
using UnityEngine;

public static class BoundsUtility
{
    public static unsafe Bounds TransformBounds(Bounds in_bounds, Matrix4x4 in_matrix)
    {

        Bounds s_bounds = in_bounds;
        // extend bounds to each direction individually to get future Min/Max values
        Vector3* points = stackalloc Vector3[8];

        // The eight corners are the center plus every sign combination of the extents; e.g. center
        // (0,0,0) with extents (1,2,3) gives (1,2,3), (-1,-2,-3) and six mixed corners.
        points[0] = s_bounds.center + s_bounds.extents;
        points[1] = s_bounds.center - s_bounds.extents;
        points[2] = s_bounds.center + new Vector3(-s_bounds.extents.x, s_bounds.extents.y, s_bounds.extents.z);
        points[3] = s_bounds.center + new Vector3(s_bounds.extents.x, -s_bounds.extents.y, s_bounds.extents.z);
        points[4] = s_bounds.center + new Vector3(s_bounds.extents.x, s_bounds.extents.y, -s_bounds.extents.z);
        points[5] = s_bounds.center + new Vector3(-s_bounds.extents.x, -s_bounds.extents.y, s_bounds.extents.z);
        points[6] = s_bounds.center + new Vector3(s_bounds.extents.x, -s_bounds.extents.y, -s_bounds.extents.z);
        points[7] = s_bounds.center + new Vector3(-s_bounds.extents.x, s_bounds.extents.y, -s_bounds.extents.z);

        // Seed with a zero-size box at a transformed corner so that Encapsulate grows only from
        // transformed points and no part of the old box is kept.
        s_bounds = new Bounds(in_matrix.MultiplyPoint3x4(points[0]), Vector3.zero);
        for (uint i = 0; i < 8; ++i)
        {
            s_bounds.Encapsulate(in_matrix.MultiplyPoint3x4(points[i]));
        }

        return s_bounds;
    }
}
