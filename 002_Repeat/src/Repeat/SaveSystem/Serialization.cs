using System.Collections.Generic;
using System.Text;

namespace Repeat.SaveSystem
{
	public static class Serialization
	{
		public static StringBuilder saveSystemLog = new StringBuilder();

		// Saved and loaded in this order: the scene first, so the rest is applied to the loaded scene.
		public static readonly IDictionary<SerializationType, IReceivesSaveGameEvents> SerializationTypeMap =
			new Dictionary<SerializationType, IReceivesSaveGameEvents>()
			{
				{SerializationType.Scene, new SerializerScene()},
				{SerializationType.PlayerData, new SerializerPlayerData()},
				{SerializationType.Destroy, new SerializerDestroy()},
				{SerializationType.Transform, new SerializerTransform()},
			};
	}
}
