/*
 * Fills a holder object with segment objects along the SplineContainer's spline, each with a mesh
 * filter, renderer and mesh collider. RegenerateManual deletes the old segments, derives their
 * count from the mesh's scaled depth and the spline length, and places each at the middle of its
 * share, facing along the tangent.
 */
using UnityEngine;
using UnityEngine.Splines;

namespace Repeat.Splines
{
    /// <summary>
    /// Lays a segment mesh (renderer and collider) along the spline of the SplineContainer, one after another, under the first child
    /// </summary>
    [RequireComponent(typeof(SplineContainer))]
    public class SplineMeshComponent : MonoBehaviour
    {
        [System.Serializable]
        public struct SegmentMeshOverrideEntry
        {
            [Tooltip("Index of the segment that uses these meshes")]
            public int offset;
            public Mesh segmentMesh;
            public Mesh segmentColliderMesh;
        }

        public Mesh segmentMesh;
        public Mesh segmentColliderMesh;
        public Vector3 segmentOffset;
        public Vector3 segmentScale = Vector3.one;
        public Vector3 segmentRotation;
        public SegmentMeshOverrideEntry[] segmentMeshOverrides;

        public void RegenerateManual()
        {
            var container = GetComponent<SplineContainer>();
            if (transform.childCount == 0)
                new GameObject("Segments").transform.SetParent(transform, false);
            Transform segments = transform.GetChild(0);
            // Destroying from the last index down keeps the indices still to visit valid.
            for (int i = segments.childCount - 1; i >= 0; i--)
                DestroyImmediate(segments.GetChild(i).gameObject);

            float segmentLength = segmentMesh != null ? segmentMesh.bounds.size.z * segmentScale.z : 0;
            // Example: a mesh 2 deep scaled by 1.5 makes 3-unit segments, so a 10-unit spline gets
            // round(3.33) = 3. Without a mesh, one segment is made.
            int count = segmentLength > 0 ? Mathf.Max(1, Mathf.RoundToInt(container.CalculateLength() / segmentLength)) : 1;
            for (int i = 0; i < count; i++)
            {
                Mesh mesh = segmentMesh, colliderMesh = segmentColliderMesh;
                // If several overrides share an index the last one wins, and its null meshes
                // replace the defaults too.
                foreach (var entry in segmentMeshOverrides)
                {
                    if (entry.offset == i)
                    {
                        mesh = entry.segmentMesh;
                        colliderMesh = entry.segmentColliderMesh;
                    }
                }

                // With 3 segments t is 1/6, 1/2 and 5/6, the middle of each share.
                float t = (i + 0.5f) / count;
                Quaternion rotation = Quaternion.LookRotation(container.EvaluateTangent(t), container.EvaluateUpVector(t)) * Quaternion.Euler(segmentRotation);
                var segment = new GameObject("segment " + i + " mesh");
                segment.transform.SetParent(segments, false);
                segment.transform.SetPositionAndRotation((Vector3)container.EvaluatePosition(t) + rotation * segmentOffset, rotation);
                segment.transform.localScale = segmentScale;
                segment.AddComponent<MeshFilter>().sharedMesh = mesh;
                segment.AddComponent<MeshRenderer>();
                // Without a collider mesh the render mesh is used.
                segment.AddComponent<MeshCollider>().sharedMesh = colliderMesh != null ? colliderMesh : mesh;
            }
        }
    }
}
