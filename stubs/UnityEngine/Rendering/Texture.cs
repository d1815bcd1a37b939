// Stand-in for Unity's textures and render textures (Texture, Texture2D/2DArray/3D, RenderTexture, RenderBuffer): sizes and slices are kept, no pixels.
using UnityEngine.Experimental.Rendering;
using UnityEngine.Rendering;

namespace UnityEngine.Experimental.Rendering
{
    public enum GraphicsFormat { None = 0, R8G8B8A8_UNorm = 8, R16G16B16A16_SFloat = 48, B10G11R11_UFloatPack32 = 74 }
}

namespace UnityEngine.Rendering
{
    public enum TextureDimension { Unknown = -1, None = 0, Any = 1, Tex2D = 2, Tex3D = 3, Cube = 4, Tex2DArray = 5, CubeArray = 6 }
}

namespace UnityEngine
{
    public enum TextureFormat { RGBA32 = 4, ARGB32 = 5, RGB24 = 3, RGBAHalf = 17, BC6H = 24, BC7 = 25 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, DefaultHDR = 9, RGB111110Float = 22 }
    public enum RenderTextureReadWrite { Default = 0, Linear = 1, sRGB = 2 }

    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
        public virtual TextureDimension dimension => TextureDimension.Tex2D;
    }

    public sealed class Texture2D : Texture
    {
        public TextureFormat format { get; }
        public Texture2D(int width, int height, TextureFormat textureFormat = TextureFormat.RGBA32, bool mipChain = true) { this.width = width; this.height = height; format = textureFormat; }
    }

    public sealed class Texture3D : Texture
    {
        public int depth { get; }
        public Texture3D(int width, int height, int depth, TextureFormat textureFormat, bool mipChain) { this.width = width; this.height = height; this.depth = depth; }
        public override TextureDimension dimension => TextureDimension.Tex3D;
    }

    public sealed class Texture2DArray : Texture
    {
        public int depth { get; }
        public TextureFormat format { get; }
        internal readonly Texture[] slices;
        public Texture2DArray(int width, int height, int depth, TextureFormat textureFormat, bool mipChain)
        { this.width = width; this.height = height; this.depth = depth; format = textureFormat; slices = new Texture[depth]; }
        public override TextureDimension dimension => TextureDimension.Tex2DArray;
        // The texture copied into a slice by Graphics.CopyTexture.
    }

    public struct RenderBuffer
    {
        internal RenderTexture texture; internal bool depth;
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public bool isTemporary { get; internal set; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format = RenderTextureFormat.ARGB32)
        { this.width = width; this.height = height; this.depth = depth; this.format = format; }
        public RenderBuffer colorBuffer => new RenderBuffer { texture = this };
        public RenderBuffer depthBuffer => new RenderBuffer { texture = this, depth = true };
        /// <summary>
        /// Create allocates nothing and always reports success, and Release frees nothing, unlike
        /// Unity, where these create and free the GPU resource.
        /// </summary>
        public bool Create() => true;
        public void Release() { }
        /// <summary>
        /// Each call builds a new texture in this stub, unlike Unity, which hands back a pooled one
        /// when a matching texture is free.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.ARGB32, RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default)
            => new RenderTexture(width, height, depthBuffer, format) { isTemporary = true };
        public static void ReleaseTemporary(RenderTexture temp) { if (temp) temp.isTemporary = false; }
    }
}
