/*
 * Saves the player's character and camera look rotations as two quaternions. On load it reapplies
 * them through the mouse-look component and zeroes the body's rotation and velocities. The player
 * is looked up in the scene on each call.
 */
using System.IO;
using System.Threading.Tasks;
using UnityEngine;

namespace Repeat.SaveSystem
{
	public class SerializerPlayerData : IReceivesSaveGameEvents
	{
		public async Task Load(SaveEntry entry)
		{
			var ms     = new MemoryStream(entry.data);
			var reader = new BinaryReader(ms);

			var player = GetPlayer();

			// These are read in the order Save writes them: character first, then camera.
			var characterRotation = reader.ReadQuaternion();
			var cameraRotation = reader.ReadQuaternion();

			player.mouseLook.Init(characterRotation, cameraRotation, true);
			// Resets the transform's own rotation and stops the rigidbody, so no motion from
			// before the load carries over.
			player.transform.localRotation = Quaternion.identity;
			player.GetComponent<Rigidbody>().velocity        = Vector3.zero;
			player.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		}

		public async Task<SaveResult> Save()
		{
			var output = new byte[MeasureOutputSize()];
			var ms     = new MemoryStream(output);
			var writer = new BinaryWriter(ms);

			var player = GetPlayer();

			writer.WriteQuaternion(player.mouseLook.CharacterTargetRotation);
			writer.WriteQuaternion(player.mouseLook.CameraTargetRotation);

			return new SaveResult()
			{
				entry = new SaveEntry()
				{
					length = (uint) output.Length, type = (uint) SerializationType.PlayerData, data = output
				},
				written = true
			};
		}

		PlayerController GetPlayer()
		{
			return Object.FindObjectOfType<PlayerController>();
		}

		/// <summary>
		/// The buffer cannot grow, so this size must equal what WriteQuaternion emits for both
		/// rotations.
		/// </summary>
		int MeasureOutputSize()
		{
			return 32; // 4 floats * 4 bytes * 2
		}
	}
}
