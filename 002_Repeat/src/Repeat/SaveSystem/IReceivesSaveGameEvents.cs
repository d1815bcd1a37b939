/*
 * Save hands GameSave an entry; Load receives entries of its type back.
 */
using System.Threading.Tasks;

namespace Repeat.SaveSystem
{
	public interface IReceivesSaveGameEvents
	{
		Task Load(SaveEntry entry);
		Task<SaveResult> Save();
	}
}
