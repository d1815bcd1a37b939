// Stand-in for Unity's renderer components (Renderer, MeshRenderer, MeshFilter, skinned/sprite/trail/line renderers, LODGroup, LensFlare): state is kept, bounds come from the mesh and transform, nothing is drawn.
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum MotionVectorGenerationMode { Camera = 0, Object = 1, ForceNoMotion = 2 }

    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        readonly HashSet<Material> owned = new();
        readonly Dictionary<int, MaterialPropertyBlock> blocks = new();
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Here visibility means only enabled, active in the hierarchy and not forced off, unlike
        /// Unity, where isVisible is true only while some camera actually sees the renderer.
        /// </summary>
        public bool isVisible => enabled && gameObject.activeInHierarchy && !forceRenderingOff;
        public bool forceRenderingOff { get; set; }
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1, 1, 0, 0);
        public MotionVectorGenerationMode motionVectorGenerationMode { get; set; }
        public bool receiveShadows { get; set; } = true;
        public int sortingOrder { get; set; }
        public uint renderingLayerMask { get; set; } = 1;
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
        public Matrix4x4 localToWorldMatrix => transform.localToWorldMatrix;

        // The mesh whose bounds this renderer draws, if any.
        internal virtual Mesh boundsMesh => GetComponent<MeshFilter>()?.sharedMesh;
        public Bounds bounds
        {
            get
            {
                var m = boundsMesh;
                var w = transform.localToWorldMatrix;
                if (m == null) return new Bounds(transform.position, Vector3.zero);
                var b = m.bounds; var c = b.center; var e = b.extents;
                var r = new Bounds(w.MultiplyPoint3x4(c), Vector3.zero);
                for (int i = 0; i < 8; i++)
                    r.Encapsulate(w.MultiplyPoint3x4(c + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
                return r;
            }
        }

        public Material[] sharedMaterials { get => (Material[])shared.Clone(); set => shared = value == null ? new Material[0] : (Material[])value.Clone(); }
        public Material sharedMaterial { get => shared.Length > 0 ? shared[0] : null; set { if (shared.Length == 0) shared = new Material[1]; shared[0] = value; } }
        // Like Unity, reading material(s) gives this renderer its own copies.
        public Material[] materials
        {
            get { for (int i = 0; i < shared.Length; i++) Own(i); return (Material[])shared.Clone(); }
            set { sharedMaterials = value; owned.Clear(); }
        }
        public Material material { get { if (shared.Length == 0) return null; Own(0); return shared[0]; } set => sharedMaterial = value; }
        void Own(int i) { if (shared[i] != null && !owned.Contains(shared[i])) { shared[i] = new Material(shared[i]); owned.Add(shared[i]); } }

        public void GetPropertyBlock(MaterialPropertyBlock dest) => GetPropertyBlock(dest, -1);
        public void GetPropertyBlock(MaterialPropertyBlock dest, int materialIndex)
        {
            if (blocks.TryGetValue(materialIndex, out var b)) dest.props.CopyFrom(b.props); else dest.Clear();
        }
        public void SetPropertyBlock(MaterialPropertyBlock src) => SetPropertyBlock(src, -1);
        public void SetPropertyBlock(MaterialPropertyBlock src, int materialIndex)
        {
            if (src == null) { blocks.Remove(materialIndex); return; }
            var b = new MaterialPropertyBlock(); b.props.CopyFrom(src.props); blocks[materialIndex] = b;
        }
    }

    public class MeshRenderer : Renderer { }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
        public Mesh mesh
        {
            get { if (sharedMesh != null && !ownMesh) { var m = new Mesh { name = sharedMesh.name + " Instance" }; m.CopyFrom(sharedMesh); sharedMesh = m; ownMesh = true; } return sharedMesh; }
            set { sharedMesh = value; ownMesh = false; }
        }
        bool ownMesh;
    }

    public class SkinnedMeshRenderer : Renderer
    {
        readonly Dictionary<int, float> weights = new();
        public Mesh sharedMesh { get; set; }
        internal override Mesh boundsMesh => sharedMesh;
        public void SetBlendShapeWeight(int index, float value) => weights[index] = value;
        public float GetBlendShapeWeight(int index) => weights.TryGetValue(index, out var w) ? w : 0;
        public void BakeMesh(Mesh mesh) => BakeMesh(mesh, false);
        /// <summary>
        /// The shared mesh is copied as it stands in this stub, with no skinning, blend shape
        /// weights or useScale applied, unlike Unity, which bakes the current deformed pose.
        /// </summary>
        public void BakeMesh(Mesh mesh, bool useScale) { if (sharedMesh != null) mesh.CopyFrom(sharedMesh); else mesh.Clear(); }
    }

    public sealed class Sprite : Object { }

    public sealed class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
    }

    public sealed class TrailRenderer : Renderer
    {
        readonly List<Vector3> points = new();
        public int positionCount { get => points.Count; set { while (points.Count < value) points.Add(default); points.RemoveRange(value, points.Count - value); } }
        public float startWidth { get; set; } = 1;
        public float time { get; set; } = 5;
        public void Clear() => points.Clear();
        public Vector3 GetPosition(int i) => points[i];
        public void SetPosition(int i, Vector3 p) => points[i] = p;
        public void ResetBounds() { }
    }

    public sealed class LineRenderer : Renderer
    {
        List<Vector3> points = new() { Vector3.zero, new Vector3(0, 0, 1) };
        public int positionCount { get => points.Count; set { while (points.Count < value) points.Add(default); points.RemoveRange(value, points.Count - value); } }
        public Vector3 GetPosition(int i) => points[i];
        public void SetPosition(int i, Vector3 p) => points[i] = p;
    }

    public struct LOD
    {
        public float screenRelativeTransitionHeight;
        public float fadeTransitionWidth;
        public Renderer[] renderers;
        public LOD(float screenRelativeTransitionHeight, Renderer[] renderers)
        {
            this.screenRelativeTransitionHeight = screenRelativeTransitionHeight; this.renderers = renderers; fadeTransitionWidth = 0;
        }
    }

    public class LODGroup : Component
    {
        LOD[] lods = new LOD[0];
        public bool enabled { get; set; } = true;
        public Vector3 localReferencePoint { get; set; }
        public float size { get; set; } = 1;
        public LOD[] GetLODs() => (LOD[])lods.Clone();
        /// <summary>
        /// Does nothing in this stub, unlike Unity, which recomputes the group's size and reference
        /// point from its renderers.
        /// </summary>
        public void RecalculateBounds() { }
    }

    public sealed class LensFlare : Behaviour
    {
        public float brightness { get; set; } = 1;
        public Color color { get; set; } = Color.white;
    }
}
