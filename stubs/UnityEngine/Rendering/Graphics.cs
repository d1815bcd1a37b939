// Stand-in for Unity's Graphics, GL, CommandBuffer and GraphicsBuffer: draw calls and commands are kept in lists a test can read, buffers keep their bytes; nothing is rasterised.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Unity.Collections;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
    public enum BuiltinRenderTextureType { None = 0, CurrentActive = 1, CameraTarget = 2, Depth = 3 }

    // Where a blit or draw goes: a texture, a buffer of one, a built-in target or a property id.
    public struct RenderTargetIdentifier
    {
        public object target; public BuiltinRenderTextureType type; public int nameID;
        public static implicit operator RenderTargetIdentifier(BuiltinRenderTextureType t) => new() { type = t };
        public static implicit operator RenderTargetIdentifier(Texture t) => new() { target = t };
        public static implicit operator RenderTargetIdentifier(RenderBuffer b) => new() { target = b.texture };
        public static implicit operator RenderTargetIdentifier(int id) => new() { nameID = id };
        public static implicit operator RenderTargetIdentifier(string name) => new() { nameID = Shader.PropertyToID(name) };
    }

    // One recorded command: its name and arguments.
    public readonly record struct Command(string name, object[] args);

    public class CommandBuffer : IDisposable
    {
        public string name { get; set; } = "";
        public readonly List<Command> commands = new();
        public List<Graphics.Draw> drawn = new();
        void Add(string n, params object[] a) => commands.Add(new Command(n, a));
        public void Clear() { commands.Clear(); drawn.Clear(); }
        public void Release() => Clear();
        public void Dispose() => Clear();
        public void BeginSample(string n) => Add(nameof(BeginSample), n);
        public void EndSample(string n) => Add(nameof(EndSample), n);
        public void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int submeshIndex = 0, int shaderPass = -1, MaterialPropertyBlock properties = null)
        {
            Add(nameof(DrawMesh), mesh, matrix, material, submeshIndex, shaderPass);
            drawn.Add(new Graphics.Draw(mesh, matrix, material, Graphics.Copy(properties)) { submesh = submeshIndex });
        }
        public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest, Material mat = null) => Add(nameof(Blit), source, dest, mat);
        public void SetRenderTarget(RenderTargetIdentifier rt) => Add(nameof(SetRenderTarget), rt);
        public void SetGlobalVector(string n, Vector4 v) => Add(nameof(SetGlobalVector), n, v);
        public void SetGlobalFloat(string n, float v) => Add(nameof(SetGlobalFloat), n, v);
        public void SetGlobalTexture(string n, RenderTargetIdentifier v) => Add(nameof(SetGlobalTexture), n, v);
        internal void Record(string n, params object[] a) => Add(n, a);
    }

    public struct GraphicsBufferHandle { public int value; }
}

namespace UnityEngine
{
    public enum CubemapFace { Unknown = -1 }

    public sealed class GraphicsBuffer : IDisposable
    {
        public enum Target { Vertex = 1, Index = 2, Structured = 16, Raw = 32 }
        static int handles;
        byte[] data;
        public Target target { get; }
        public int count { get; }
        public int stride { get; }
        public GraphicsBufferHandle bufferHandle { get; }
        public bool IsValid() => data != null;
        public GraphicsBuffer(Target target, int count, int stride)
        {
            this.target = target; this.count = count; this.stride = stride; data = new byte[(long)count * stride];
            bufferHandle = new GraphicsBufferHandle { value = ++handles };
            BatchRendererGroup.Track(this);
        }
        internal float[] ReadFloats(long offset, int n) => data == null || offset + n * 4L > data.Length ? null : MemoryMarshal.Cast<byte, float>(data.AsSpan((int)offset, n * 4)).ToArray();
        public void SetData<T>(T[] values) where T : struct => MemoryMarshal.AsBytes(values.AsSpan()).CopyTo(data);
        public void SetData<T>(List<T> values) where T : struct => SetData(values.ToArray());
        public void SetData<T>(NativeArray<T> values) where T : struct
        {
            var a = new T[values.Length];
            for (int i = 0; i < a.Length; i++) a[i] = values[i];
            SetData(a);
        }
        // Copies count elements of size T from values[sourceIndex] to element bufferIndex.
        public void SetData<T>(T[] values, int sourceIndex, int bufferIndex, int count) where T : struct
            => MemoryMarshal.AsBytes(values.AsSpan(sourceIndex, count)).CopyTo(data.AsSpan(bufferIndex * Marshal.SizeOf<T>()));
        public void GetData<T>(T[] values) where T : struct
        {
            var dst = MemoryMarshal.AsBytes(values.AsSpan());
            data.AsSpan(0, Math.Min(dst.Length, data.Length)).CopyTo(dst);
        }
        public void Release() => data = null;
        public void Dispose() => data = null;
    }

    public sealed class Graphics
    {
        // A draw call: what was drawn where, with a snapshot of its property block.
        public record struct Draw(Mesh mesh, Matrix4x4 matrix, Material material, MaterialPropertyBlock properties)
        {
            public int submesh, count, layer;
            public Bounds bounds;
        }
        public static readonly List<Draw> drawn = new();
        // Blits as (source, destination, material).
        public static readonly List<(Texture source, Texture dest, Material mat)> blits = new();

        internal static MaterialPropertyBlock Copy(MaterialPropertyBlock p)
        {
            if (p == null) return null;
            var c = new MaterialPropertyBlock(); c.props.CopyFrom(p.props); return c;
        }

        /// <summary>
        /// The camera, shadow and probe arguments are ignored. The call is only appended to drawn
        /// with a copy of the block, where it stays until Reset, while Unity draws the mesh in the
        /// current frame only.
        /// </summary>
        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera = null, int submeshIndex = 0, MaterialPropertyBlock properties = null, ShadowCastingMode castShadows = ShadowCastingMode.On, bool receiveShadows = true, Transform probeAnchor = null, LightProbeUsage lightProbeUsage = LightProbeUsage.BlendProbes)
            => drawn.Add(new Draw(mesh, matrix, material, Copy(properties)) { submesh = submeshIndex, layer = layer, count = 1, bounds = mesh ? mesh.bounds : default });
        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera, int submeshIndex, MaterialPropertyBlock properties, ShadowCastingMode castShadows, bool receiveShadows, Transform probeAnchor, bool useLightProbes)
            => DrawMesh(mesh, matrix, material, layer, camera, submeshIndex, properties, castShadows, receiveShadows, probeAnchor, LightProbeUsage.BlendProbes);
        public static void DrawProcedural(Material material, Bounds bounds, MeshTopology topology, int vertexCount, int instanceCount = 1, Camera camera = null, MaterialPropertyBlock properties = null, ShadowCastingMode castShadows = ShadowCastingMode.On, bool receiveShadows = true, int layer = 0)
            => drawn.Add(new Draw(null, Matrix4x4.identity, material, Copy(properties)) { count = vertexCount * instanceCount, layer = layer, bounds = bounds });
        public static void Blit(Texture source, RenderTexture dest) => blits.Add((source, dest, null));
        /// <summary>
        /// The pass number is dropped, so a test cannot tell passes apart, unlike Unity, which
        /// draws with the given pass or with all passes for -1.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1) => blits.Add((source, dest, mat));
        public static void CopyTexture(Texture src, int srcElement, int srcMip, Texture dst, int dstElement, int dstMip)
        {
            // No texels move: only a Texture2DArray destination records the source object in its
            // slot, and any other destination is left as it is, while Unity copies the pixel data
            // of the given element and mip.
            if (dst is Texture2DArray a) a.slices[dstElement] = src;
        }
        internal static void Reset() { drawn.Clear(); blits.Clear(); }
    }

    public sealed class GL
    {
        public static int clearCount { get; private set; }
        /// <summary>
        /// Only counts calls and ignores every argument, while Unity clears the active render
        /// target.
        /// </summary>
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor, float depth = 1) => clearCount++;
    }
}
