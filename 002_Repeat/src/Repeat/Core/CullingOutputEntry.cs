namespace Repeat.Core
{
	/// <summary>
	/// A culling result: bit n of mask is set when the copy with visibilityIndex n is visible,
	/// meshKey is the group's handle and splitVisibility has a bit per visible shadow split.
	/// </summary>
	public struct CullingOutputEntry
	{
		public int mask;
		public int meshKey;
		public ulong splitVisibility;
	}
}
