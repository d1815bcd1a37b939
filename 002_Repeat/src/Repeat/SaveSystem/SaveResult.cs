/*
 * Save output; written false leaves the entry out of the file.
 */
namespace Repeat.SaveSystem
{
	public struct SaveResult
	{
		public SaveEntry entry;
		public bool written;
	}
}
