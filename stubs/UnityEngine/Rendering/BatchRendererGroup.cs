// Stand-in for Unity's BatchRendererGroup and its culling types: batches, meshes and materials are registered; Camera.Render runs the culling callback and records each visible instance as a draw in Graphics.drawn.
using System;
using System.Collections.Generic;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;

namespace UnityEngine.Rendering
{
    public enum BatchCullingViewType { Unknown = 0, Camera = 1, Light = 2, Picking = 3, SelectionOutline = 4, Filtering = 5 }
    public enum BatchCullingProjectionType { Unknown = 0, Perspective = 1, Orthographic = 2 }
    [Flags] public enum BatchDrawCommandFlags { None = 0, FlipWinding = 1, HasMotion = 2, IsLightMapped = 4, HasSortingPosition = 8, LODCrossFade = 16 }

    public struct BatchID : IEquatable<BatchID>
    {
        public static readonly BatchID Null = default;
        public uint value;
        public bool Equals(BatchID o) => value == o.value;
        public override bool Equals(object o) => o is BatchID b && Equals(b);
        public override int GetHashCode() => (int)value;
        public static bool operator ==(BatchID a, BatchID b) => a.value == b.value;
        public static bool operator !=(BatchID a, BatchID b) => a.value != b.value;
    }
    public struct BatchMeshID : IEquatable<BatchMeshID>
    {
        public static readonly BatchMeshID Null = default;
        public uint value;
        public bool Equals(BatchMeshID o) => value == o.value;
        public override bool Equals(object o) => o is BatchMeshID b && Equals(b);
        public override int GetHashCode() => (int)value;
        public static bool operator ==(BatchMeshID a, BatchMeshID b) => a.value == b.value;
        public static bool operator !=(BatchMeshID a, BatchMeshID b) => a.value != b.value;
    }
    public struct BatchMaterialID : IEquatable<BatchMaterialID>
    {
        public static readonly BatchMaterialID Null = default;
        public uint value;
        public bool Equals(BatchMaterialID o) => value == o.value;
        public override bool Equals(object o) => o is BatchMaterialID b && Equals(b);
        public override int GetHashCode() => (int)value;
        public static bool operator ==(BatchMaterialID a, BatchMaterialID b) => a.value == b.value;
        public static bool operator !=(BatchMaterialID a, BatchMaterialID b) => a.value != b.value;
    }

    // A shader property (NameID) found at byte offset Value in the batch's buffer; bit 31 set = one value per instance.
    public struct MetadataValue { public int NameID; public uint Value; }

    public struct CullingSplit
    {
        public Vector3 sphereCenter; public float sphereRadius;
        public int cullingPlaneOffset; public int cullingPlaneCount;
    }

    public struct LODParameters
    {
        public Vector3 cameraPosition { get; set; }
        public float fieldOfView { get; set; }
    }

    // The camera or light being culled.
    public struct BatchPackedCullingViewID
    {
        internal int instanceID;
        public int GetInstanceID() => instanceID;
    }

    public struct BatchCullingContext
    {
        public BatchPackedCullingViewID viewID;
        public NativeArray<Plane> cullingPlanes;
        public NativeArray<CullingSplit> cullingSplits;
        public LODParameters lodParameters;
        public Matrix4x4 localToWorldMatrix;
        public BatchCullingViewType viewType;
        public BatchCullingProjectionType projectionType;
        public uint cullingLayerMask;
        public int receiverPlaneOffset, receiverPlaneCount;
    }

    public struct BatchFilterSettings
    {
        public uint renderingLayerMask; public byte layer;
        public MotionVectorGenerationMode motionMode; public ShadowCastingMode shadowCastingMode;
        public bool receiveShadows, staticShadowCaster, allDepthSorted;
    }

    public struct BatchDrawRange { public uint drawCommandsBegin, drawCommandsCount; public BatchFilterSettings filterSettings; }

    public struct BatchDrawCommand
    {
        public uint visibleOffset, visibleCount;
        public BatchID batchID; public BatchMaterialID materialID; public BatchMeshID meshID;
        public ushort submeshIndex, splitVisibilityMask;
        public BatchDrawCommandFlags flags; public int sortingPosition;
    }

    // Arrays the culling callback allocates with UnsafeUtility.Malloc(Allocator.TempJob); the group frees them.
    public unsafe struct BatchCullingOutputDrawCommands
    {
        public BatchDrawCommand* drawCommands; public int* visibleInstances; public BatchDrawRange* drawRanges;
        public float* instanceSortingPositions; public int* drawCommandPickingInstanceIDs;
        public int drawCommandCount, visibleInstanceCount, drawRangeCount, instanceSortingPositionFloatCount;
    }

    public struct BatchCullingOutput { public NativeArray<BatchCullingOutputDrawCommands> drawCommands; }

    public class BatchRendererGroup : IDisposable
    {
        public delegate JobHandle OnPerformCulling(BatchRendererGroup rendererGroup, BatchCullingContext cullingContext, BatchCullingOutput cullingOutput, IntPtr userContext);
        static readonly List<BatchRendererGroup> live = new();
        static readonly Dictionary<int, GraphicsBuffer> buffers = new();
        readonly OnPerformCulling culling; readonly IntPtr user;
        readonly Dictionary<uint, (MetadataValue[] meta, GraphicsBufferHandle buffer)> batches = new();
        readonly Dictionary<uint, (Mesh mesh, int refs)> meshes = new();
        readonly Dictionary<uint, (Material mat, int refs)> materials = new();
        uint nextBatch, nextMesh, nextMaterial;
        public BatchCullingViewType[] enabledViewTypes { get; private set; } = { BatchCullingViewType.Camera, BatchCullingViewType.Light };
        public Material errorMaterial { get; private set; }
        public Material loadingMaterial { get; private set; }

        public BatchRendererGroup(OnPerformCulling cullingCallback, IntPtr userContext) { culling = cullingCallback; user = userContext; live.Add(this); }
        public void Dispose() => live.Remove(this);

        public BatchID AddBatch(NativeArray<MetadataValue> batchMetadata, GraphicsBufferHandle buffer)
        {
            var m = new MetadataValue[batchMetadata.Length];
            for (int i = 0; i < m.Length; i++) m[i] = batchMetadata[i];
            batches[++nextBatch] = (m, buffer);
            return new BatchID { value = nextBatch };
        }
        public void RemoveBatch(BatchID id) => batches.Remove(id.value);

        public BatchMeshID RegisterMesh(Mesh mesh)
        {
            foreach (var kv in meshes) if (kv.Value.mesh == mesh) { meshes[kv.Key] = (mesh, kv.Value.refs + 1); return new BatchMeshID { value = kv.Key }; }
            meshes[++nextMesh] = (mesh, 1);
            return new BatchMeshID { value = nextMesh };
        }
        public void UnregisterMesh(BatchMeshID id) { if (meshes.TryGetValue(id.value, out var e)) { if (e.refs > 1) meshes[id.value] = (e.mesh, e.refs - 1); else meshes.Remove(id.value); } }
        public Mesh GetRegisteredMesh(BatchMeshID id) => meshes.TryGetValue(id.value, out var e) ? e.mesh : null;

        public BatchMaterialID RegisterMaterial(Material material)
        {
            foreach (var kv in materials) if (kv.Value.mat == material) { materials[kv.Key] = (material, kv.Value.refs + 1); return new BatchMaterialID { value = kv.Key }; }
            materials[++nextMaterial] = (material, 1);
            return new BatchMaterialID { value = nextMaterial };
        }
        public void UnregisterMaterial(BatchMaterialID id) { if (materials.TryGetValue(id.value, out var e)) { if (e.refs > 1) materials[id.value] = (e.mat, e.refs - 1); else materials.Remove(id.value); } }
        public Material GetRegisteredMaterial(BatchMaterialID id) => materials.TryGetValue(id.value, out var e) ? e.mat : null;

        public void SetEnabledViewTypes(BatchCullingViewType[] viewTypes) => enabledViewTypes = (BatchCullingViewType[])viewTypes.Clone();
        public void SetErrorMaterial(Material m) => errorMaterial = m;
        public void SetLoadingMaterial(Material m) => loadingMaterial = m;

        internal static void Track(GraphicsBuffer b) => buffers[b.bufferHandle.value] = b;
        internal static void Reset() { live.Clear(); buffers.Clear(); }

        // Runs every group's culling for the camera and records the visible instances.
        internal static void RenderAll(Camera camera)
        {
            // Only camera culling is run, and groups are never called for Light or other view
            // types. Unity also culls for shadow-casting lights when Light is enabled.
            foreach (var g in live.ToArray()) if (Array.IndexOf(g.enabledViewTypes, BatchCullingViewType.Camera) >= 0) g.Render(camera);
        }

        unsafe void Render(Camera camera)
        {
            var planes = new NativeArray<Plane>(camera.FrustumPlanes(), Allocator.TempJob);
            var splits = new NativeArray<CullingSplit>(new[] { new CullingSplit { sphereCenter = camera.transform.position, cullingPlaneCount = planes.Length } }, Allocator.TempJob);
            var output = new BatchCullingOutput { drawCommands = new NativeArray<BatchCullingOutputDrawCommands>(1, Allocator.TempJob, NativeArrayOptions.ClearMemory) };
            var ctx = new BatchCullingContext
            {
                cullingPlanes = planes, cullingSplits = splits, viewType = BatchCullingViewType.Camera, projectionType = BatchCullingProjectionType.Perspective,
                viewID = new BatchPackedCullingViewID { instanceID = camera.GetInstanceID() },
                localToWorldMatrix = camera.transform.localToWorldMatrix, cullingLayerMask = (uint)camera.cullingMask,
                lodParameters = new LODParameters { cameraPosition = camera.transform.position, fieldOfView = camera.fieldOfView },
            };
            culling(this, ctx, output, user).Complete();
            var dc = output.drawCommands[0];
            for (int r = 0; r < dc.drawRangeCount; r++)
            {
                var range = dc.drawRanges[r];
                if ((camera.cullingMask & (1 << range.filterSettings.layer)) == 0) continue;
                for (uint c = range.drawCommandsBegin; c < range.drawCommandsBegin + range.drawCommandsCount; c++)
                {
                    var cmd = dc.drawCommands[c];
                    // Each visible instance is recorded as one draw in Graphics.drawn, not
                    // submitted to the GPU. Sorting positions and picking IDs are freed without
                    // being read.
                    for (uint v = 0; v < cmd.visibleCount; v++)
                        Graphics.drawn.Add(new Graphics.Draw(GetRegisteredMesh(cmd.meshID), InstanceMatrix(cmd.batchID, dc.visibleInstances[cmd.visibleOffset + v]), GetRegisteredMaterial(cmd.materialID), null) { submesh = cmd.submeshIndex, count = 1, layer = range.filterSettings.layer });
                }
            }
            foreach (var p in new void*[] { dc.drawCommands, dc.visibleInstances, dc.drawRanges, dc.instanceSortingPositions, dc.drawCommandPickingInstanceIDs })
                if (p != null) UnsafeUtility.Free(p, Allocator.TempJob);
            output.drawCommands.Dispose(); planes.Dispose(); splits.Dispose();
        }

        // Reads the instance's packed 3x4 unity_ObjectToWorld from the batch's buffer.
        Matrix4x4 InstanceMatrix(BatchID batch, int instance)
        {
            if (!batches.TryGetValue(batch.value, out var b) || !buffers.TryGetValue(b.buffer.value, out var buf)) return Matrix4x4.identity;
            int id = Shader.PropertyToID("unity_ObjectToWorld");
            foreach (var m in b.meta)
            {
                if (m.NameID != id) continue;
                // Only unity_ObjectToWorld is read from the batch, so no other per-instance
                // property reaches the recorded draw, unlike Unity, where the shader reads every
                // property in the metadata.
                long offset = (m.Value & 0x7fffffff) + ((m.Value & 0x80000000) != 0 ? instance * 48L : 0);
                var f = buf.ReadFloats(offset, 12);
                if (f == null) break;
                return new Matrix4x4(new Vector4(f[0], f[1], f[2], 0), new Vector4(f[3], f[4], f[5], 0), new Vector4(f[6], f[7], f[8], 0), new Vector4(f[9], f[10], f[11], 1));
            }
            return Matrix4x4.identity;
        }
    }

    public struct CullingResults { }

    public struct ScriptableCullingParameters
    {
        public Camera camera { get; set; }
        public uint cullingMask { get; set; }
    }

    public struct ScriptableRenderContext
    {
        /// <summary>
        /// Returns empty results without culling anything, whereas Unity culls the scene for the
        /// camera.
        /// </summary>
        public CullingResults Cull(ref ScriptableCullingParameters parameters) => default;
    }

    [Flags] public enum RenderStateMask { Nothing = 0, Blend = 1, Raster = 2, Depth = 4, Stencil = 8, Everything = 15 }

    public struct RenderStateBlock
    {
        public RenderStateMask mask { get; set; }
        public RenderStateBlock(RenderStateMask mask) => this.mask = mask;
    }
}

// The loop renderer imports this namespace; nothing in it is called.
namespace UnityEngine.Profiling { sealed class ProfilingNamespace { } }
