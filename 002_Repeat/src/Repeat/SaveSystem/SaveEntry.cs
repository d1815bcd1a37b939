/*
 * One file record: a type tag, a byte count and the bytes themselves.
 */
namespace Repeat.SaveSystem
{
	public struct SaveEntry
	{
		public uint length;
		public uint type;
		public byte[] data;
	}
}
