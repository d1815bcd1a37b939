// Stand-in for Unity's Mesh: keeps vertices, normals, uvs and indices on the CPU, computes bounds; nothing is uploaded.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum MeshTopology { Triangles = 0, Quads = 2, Lines = 3, LineStrip = 4, Points = 5 }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public sealed class Mesh : Object
    {
        List<Vector3> verts = new(), norms = new();
        readonly Dictionary<int, List<Vector3>> uvs = new();
        List<int[]> subMeshes = new() { new int[0] };
        public Bounds bounds { get; set; }
        public int subMeshCount { get => subMeshes.Count; set { while (subMeshes.Count < value) subMeshes.Add(new int[0]); subMeshes.RemoveRange(value, subMeshes.Count - value); } }
        public int vertexCount => verts.Count;
        public bool isDynamic { get; private set; }
        public bool isReadable { get; private set; } = true;
        public Vector3[] vertices { get => verts.ToArray(); set { verts = new(value); RecalculateBounds(); } }
        public Vector3[] normals { get => norms.ToArray(); set => norms = new(value); }
        public int[] triangles { get => subMeshes.SelectMany(s => s).ToArray(); set { subMeshes = new() { (int[])value.Clone() }; RecalculateBounds(); } }

        public void Clear() { verts.Clear(); norms.Clear(); uvs.Clear(); subMeshes = new() { new int[0] }; bounds = default; }
        public void SetVertices(List<Vector3> v) => vertices = v.ToArray();
        public void SetVertices(Vector3[] v) => vertices = v;
        public void SetNormals(List<Vector3> n) => norms = new(n);
        public void SetUVs(int channel, List<Vector3> uv) => uvs[channel] = new(uv);
        /// <summary>
        /// The topology argument is ignored in this stub, which keeps only the index array, unlike
        /// Unity, which records the topology per submesh.
        /// </summary>
        public void SetIndices(int[] indices, MeshTopology topology, int submesh, bool calculateBounds = true)
        {
            if (submesh >= subMeshCount) subMeshCount = submesh + 1;
            subMeshes[submesh] = (int[])indices.Clone();
            if (calculateBounds) RecalculateBounds();
        }
        public void SetIndices(List<int> indices, MeshTopology topology, int submesh, bool calculateBounds = true) => SetIndices(indices.ToArray(), topology, submesh, calculateBounds);
        public void RecalculateBounds()
        {
            if (verts.Count == 0) { bounds = default; return; }
            var b = new Bounds(verts[0], Vector3.zero);
            foreach (var v in verts) b.Encapsulate(v);
            bounds = b;
        }
        /// <summary>
        /// Tangents are left untouched in this stub, unlike Unity, which computes them from the
        /// normals and UVs.
        /// </summary>
        public void RecalculateTangents() { }
        public void MarkDynamic() => isDynamic = true;
        /// <summary>
        /// Nothing is sent to a GPU in this stub and only isReadable changes, unlike Unity, which
        /// frees the CPU copy when markNoLongerReadable is true.
        /// </summary>
        public void UploadMeshData(bool markNoLongerReadable) => isReadable = !markNoLongerReadable;

        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes = true, bool useMatrices = true, bool hasLightmapData = false)
        {
            var v = new List<Vector3>(); var n = new List<Vector3>(); var merged = new List<int>(); var subs = new List<int[]>();
            foreach (var c in combine)
            {
                if (c.mesh == null) continue;
                int start = v.Count;
                foreach (var p in c.mesh.verts) v.Add(useMatrices ? c.transform.MultiplyPoint3x4(p) : p);
                foreach (var p in c.mesh.norms) n.Add(useMatrices ? c.transform.MultiplyVector(p).normalized : p);
                var idx = c.mesh.subMeshes[c.subMeshIndex].Select(i => i + start).ToArray();
                if (mergeSubMeshes) merged.AddRange(idx); else subs.Add(idx);
            }
            verts = v; norms = n; subMeshes = mergeSubMeshes ? new() { merged.ToArray() } : subs;
            RecalculateBounds();
        }

        // Copies the geometry (used by skinned and particle mesh baking).
        internal void CopyFrom(Mesh m)
        {
            verts = new(m.verts); norms = new(m.norms); subMeshes = m.subMeshes.Select(s => (int[])s.Clone()).ToList(); bounds = m.bounds;
        }
    }
}
