// Stand-in for the Addressables and ResourceManagement types the generated AOT code names (names only).
namespace UnityEngine.AddressableAssets
{
    /// <summary>
    /// Empty in this stub, whereas the Addressables AssetReference holds an asset GUID and loads
    /// that asset.
    /// </summary>
    public class AssetReference { }
    public class AssetLabelReference { }
    public class AssetReferenceAtlasedSprite : AssetReference { }
    public class AssetReferenceGameObject : AssetReference { }
    public class AssetReferenceSprite : AssetReference { }
    public class AssetReferenceTexture : AssetReference { }
    public class AssetReferenceTexture2D : AssetReference { }
    public class AssetReferenceTexture3D : AssetReference { }
}
namespace UnityEngine.AddressableAssets.Initialization { public class CacheInitializationData { } }
namespace UnityEngine.ResourceManagement.Util { public struct SerializedType { } }
namespace UnityEngine.ResourceManagement.ResourceProviders { internal static class Marker { } }
