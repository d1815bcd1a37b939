/*
 * Builds and draws a square tube mesh along a list of local-space points. GenerateMesh places an
 * eight-vertex ring at each point, oriented halfway between its incoming and outgoing segments,
 * and joins consecutive rings with four quads. The U coordinate accumulates segment length for
 * texture tiling. Update rebuilds only when pathDirty is set or no mesh exists, then draws the
 * mesh with Graphics.DrawMesh. When a LoopRenderer is present and renderInLoop is on, Update also
 * passes it a callback that redraws the same mesh at each offset matrix. ExecuteAlways makes this
 * run in edit mode too.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

[ExecuteAlways]
public class Cable : MonoBehaviour
{
    /// <summary>
    /// Points are in this object's local space, because the mesh is drawn with localToWorldMatrix.
    /// </summary>
    public List<Vector3> path = new List<Vector3>() {Vector3.zero, Vector3.forward};
    public Material material;
    [Range(0.005f, 1.5f)]
    public float width = 0.05f;

    /// <summary>
    /// Editing path alone does not rebuild the mesh; whoever changes it must set this flag or call
    /// ForceUpdate.
    /// </summary>
    [HideInInspector]
    public bool pathDirty = true;

    [Range(1f, 4f)]
    [Header("Material")]
    public float tilingScale = 1;

    [Header("Lighting")]
    public ShadowCastingMode castShadows = ShadowCastingMode.On;
    public bool receiveShadows = true;

    Mesh cachedMesh;
    public Mesh Mesh { get { return cachedMesh; } }

    MaterialPropertyBlock propertyBlock;
    LoopRenderer loopRenderer;
    Bounds bounds;

    [Header("Loop Behaviour")]
    public bool renderInLoop = true; 

    /// <summary>
    /// Lets CableOptimizer get a built mesh before this component's Update has ever run.
    /// </summary>
    public void ForceUpdate()
    {
        GenerateMesh();
    }

    // Start is called before the first frame update
    void Start()
    {
        loopRenderer = FindObjectOfType<LoopRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // The mesh persists between frames and is rebuilt only when missing or flagged dirty.
        if (!cachedMesh || pathDirty)
            GenerateMesh();

        Graphics.DrawMesh(cachedMesh, transform.localToWorldMatrix, material, 
            0, null, 0, propertyBlock, castShadows, receiveShadows, transform);

        if (loopRenderer && renderInLoop)
        {
            Bounds b;
            Matrix4x4 localToWorld = transform.localToWorldMatrix;
            b = BoundsUtility.TransformBounds(cachedMesh.bounds, localToWorld);
            // The mesh bounds are transformed into world space before being handed to the loop
            // renderer, which calls RenderInLoop with each offset matrix.
            loopRenderer.RenderLoopedInstnaces(RenderInLoop, null, transform.localToWorldMatrix, b);
        }
        
    }

    void RenderInLoop(Matrix4x4 offset, object data)
    {
        Graphics.DrawMesh(cachedMesh, offset, material, 
            0, null, 0, propertyBlock, castShadows, receiveShadows, transform);
    }

    void OnDestroy()
    {
        if (cachedMesh == null)
            return;
        // Destroy is not allowed outside play mode, so DestroyImmediate is used in the editor.
        if (Application.isPlaying)
            Destroy(cachedMesh);
        else
            DestroyImmediate(cachedMesh);
        cachedMesh = null;
    }

    void GenerateMesh()
    {
        if (cachedMesh == null)
            cachedMesh = new Mesh();
        else
            cachedMesh.Clear();

        // With fewer than two points, the mesh is left cleared and pathDirty stays set, so the
        // mesh is rebuilt as empty on every frame until the path grows.
        if (path.Count < 2)
            return;

        cachedMesh.name = gameObject.name + " - cable mesh";

        // Each corner appears twice so the two faces meeting there can use different V values;
        // with the indices below, every side spans V from 0 to 1.
        Vector3[] vertices = new Vector3[]
        {
            new Vector3(-width, -width, 0),
            new Vector3(-width, -width, 0),
            new Vector3(-width, width, 0),
            new Vector3(-width, width, 0),
            new Vector3(width, width, 0),
            new Vector3(width, width, 0),
            new Vector3(width, -width, 0),
            new Vector3(width, -width, 0)
        };

        // x is always 1, so the U formula further down reduces to the running distance; the
        // Vector2 values widen to Vector3 with z set to 0.
        Vector3[] uvs = new Vector3[]
        {
            new Vector2(1, 1),
            new Vector2(1, 0),
            new Vector2(1, 1),
            new Vector2(1, 0),
            new Vector2(1, 1),
            new Vector2(1, 0),
            new Vector2(1, 1),
            new Vector2(1, 0)
        };

        // Both copies of a corner share one diagonal normal, which smooths the shading around the
        // tube's edges.
        Vector3[] normalsModel = new Vector3[]
        {
            new Vector3(-1, -1, 0).normalized,
            new Vector3(-1, -1, 0).normalized,
            new Vector3(-1, 1, 0).normalized,
            new Vector3(-1, 1, 0).normalized,
            new Vector3(1, 1, 0).normalized,
            new Vector3(1, 1, 0).normalized,
            new Vector3(1, -1, 0).normalized,
            new Vector3(1, -1, 0).normalized
        };

        List<Vector3> vertexStream = new List<Vector3>();
        List<Vector3> normalStream = new List<Vector3>();
        List<Vector3> uvStream = new List<Vector3>();
        List<int> indexStream = new List<int>();

        float uvDistance = 0;
        for (int i = 0; i < path.Count - 1; i++)
        {
            // The first point has no predecessor, so path[i+1] only fills the slot; for i 0 it is
            // used neither for rotation nor for distance.
            Vector3 beforeP = i > 0 ? path[i - 1] : path[i + 1];
            Vector3 p = path[i];
            Vector3 afterP = path[i + 1];

            Quaternion forwardRotation = Quaternion.LookRotation((afterP - p).normalized, Vector3.up);
            Quaternion backwardsRotation = i > 0? Quaternion.LookRotation((p - beforeP).normalized, Vector3.up) : forwardRotation;
            // Slerping halfway bisects the bend, so at a 90 degree turn the ring sits at 45
            // degrees and the tube keeps its width through the corner.
            Quaternion rotation = Quaternion.Slerp(forwardRotation, backwardsRotation, 0.5f);

            Matrix4x4 matrix = Matrix4x4.TRS(p, rotation, Vector3.one);
            Vector3[] vs = new Vector3[vertices.Length];
            Vector3[] ns = new Vector3[normalsModel.Length];
            Vector3[] us = new Vector3[uvs.Length];

            for (int v = 0; v < vertices.Length; v++)
            {
                vs[v] = matrix.MultiplyPoint(vertices[v]);
                ns[v] = matrix.MultiplyVector(normalsModel[v]);
            }

            float cachedUvDistance = uvDistance;
            // Every vertex of ring i gets U equal to the running total. For points
            // (0,0,0),(0,0,2),(0,0,5) with tiling 1, ring 0 gets U 1, ring 1 gets U 1+2=3, and the
            // last ring after the loop gets U 3+3=6.
            uvDistance += i > 0? Vector3.Distance(beforeP, p) * tilingScale : 1;

            for (int u = 0; u < uvs.Length; u++)
            {
                us[u].x = uvs[u].x * (uvDistance - cachedUvDistance) + cachedUvDistance;
                us[u].y = uvs[u].y;
            }

            vertexStream.AddRange(vs);
            normalStream.AddRange(ns);
            uvStream.AddRange(us);

            // Ring i occupies vertices i*8 to i*8+7, and the indices refer to ring i+1 before it
            // is added; that ring comes either from the next iteration or from the final ring
            // after the loop.
            int baseA = i * vertices.Length;
            int baseB = (i + 1) * vertices.Length;

            // Four sides, each two triangles, for 24 indices per segment.
            indexStream.AddRange
                (
                    new int[]{
                        baseA,
                        baseA + 7,
                        baseB + 7,
                        baseB + 7,
                        baseB,
                        baseA,
                        baseA + 6,
                        baseA + 5,
                        baseB + 5,
                        baseB + 5,
                        baseB + 6,
                        baseA + 6,
                        baseA + 4,
                        baseA + 3,
                        baseB + 3,
                        baseB + 3,
                        baseB + 4,
                        baseA + 4,
                        baseB + 1,
                        baseB + 2,
                        baseA + 2,
                        baseA + 2,
                        baseA + 1,
                        baseB + 1
                    }
                );
        }

        // The end ring follows only the last segment's direction, so the tube ends square to that
        // segment rather than mitered.
        Quaternion lastRotation = Quaternion.LookRotation(
            path[path.Count - 1] - path[path.Count - 2], Vector3.up);
        Matrix4x4 lastMatrix = Matrix4x4.TRS(path[path.Count - 1], lastRotation, Vector3.one);
        Vector3[] lvs = new Vector3[vertices.Length];
        Vector3[] lns = new Vector3[normalsModel.Length];
        Vector3[] lus = new Vector3[uvs.Length];


        for (int i = 0; i < vertices.Length; i++)
        {
            lvs[i] = lastMatrix.MultiplyPoint(vertices[i]);
            lns[i] = lastMatrix.MultiplyVector(normalsModel[i]);
        }

        float lastUvDistance = uvDistance;
        uvDistance += Vector3.Distance(path[path.Count - 2], path[path.Count - 1]) * tilingScale;

        for (int i = 0; i < uvs.Length; i++)
        {
            lus[i].x = uvs[i].x * (uvDistance - lastUvDistance) + lastUvDistance;
            lus[i].y = uvs[i].y;
        }

        vertexStream.AddRange(lvs);
        normalStream.AddRange(lns);
        uvStream.AddRange(lus);

        cachedMesh.SetVertices(vertexStream);
        cachedMesh.SetNormals(normalStream);
        cachedMesh.SetUVs(0, uvStream);
        // Bounds are not computed here because RecalculateBounds runs after the tangents.
        cachedMesh.SetIndices(indexStream, MeshTopology.Triangles, 0, false);
        cachedMesh.RecalculateTangents();
        cachedMesh.RecalculateBounds();
        // Passing false keeps the mesh readable on the CPU, which CombineMeshes in CableOptimizer
        // relies on.
        cachedMesh.UploadMeshData(false);

        // The flag is cleared only after a complete build.
        pathDirty = false;        
    }
}
