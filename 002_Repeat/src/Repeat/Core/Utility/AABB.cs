using Unity.Mathematics;

namespace Repeat.Core.Utility
{
    /// <summary>
    /// An axis-aligned box kept as its center and half size.
    /// </summary>
    public struct AABB
    {
        public float3 Center;
        public float3 Extents;

        public float3 Min => Center - Extents;
        public float3 Max => Center + Extents;
    }
}
