/*
 * Stores the current scene's path as UTF-8 bytes. On load it decodes the path and waits for
 * SceneSystem to finish switching to it.
 */
using System.Text;
using System.Threading.Tasks;
using UnityEngine;

namespace Repeat.SaveSystem
{
	public class SerializerScene : IReceivesSaveGameEvents
	{
		public async Task Load(SaveEntry entry)
		{
			var fileName = Encoding.UTF8.GetString(entry.data);
			await SceneSystem.GoToAsync(fileName).Task;
		}

		public async Task<SaveResult> Save()
		{
			var scene = SceneSystem.GetCurrentScene();

			// With no current scene, the result is marked unwritten and carries no entry.
			if (scene.HasValue)
			{
				var bytes = Encoding.UTF8.GetBytes(scene.Value.path);

				return new SaveResult()
				{
					entry = new SaveEntry()
					{
						data = bytes, length = (uint) bytes.Length, type = (int) SerializationType.Scene
					},
					written = true
				};
			}
			else
			{
				return new SaveResult() {written = false};
			}
		}
	}
}
