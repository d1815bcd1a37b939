using Repeat.Core.Utility;
using Unity.Collections;
using Unity.Mathematics;

namespace Repeat.Core
{
	/// <summary>
	/// One registered group as the culling jobs read it. seamDirections is the group's own array
	/// and only its first seamCount values are meaningful.
	/// </summary>
	public struct CullingEntry
	{
		public AABB bounds;
		public LoopRendererBRG.LODProxyFlags flags;
		public int seamCount;
		public NativeArray<float3> seamDirections;
		public int meshKey;
	}
}
