/*
 * Save record tags; Load casts each entry's uint type to one.
 */
namespace Repeat.SaveSystem
{
	public enum SerializationType
	{
		Destroy,
		PlayerData,
		Scene,
		Transform
	}
}
