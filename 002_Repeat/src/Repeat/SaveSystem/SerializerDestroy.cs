/*
 * Saves and restores which scene objects carrying DestroyBehaviour have been destroyed. After each
 * scene change it snapshots every DestroyBehaviour present. Save writes the ids of snapshot
 * entries no longer found in the scene, and Load destroys the snapshot objects whose ids appear in
 * the entry. Both rely on the snapshot having been taken for the current scene.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;

namespace Repeat.SaveSystem
{
	public class SerializerDestroy : IReceivesSaveGameEvents
	{
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
		private static void Initialize()
		{
			// Subscribes for later scene changes and snapshots the scene that is already loaded.
			SceneSystem.OnSceneChangeFinished += OnSceneChanged;
			OnSceneChanged();
		}

		static DestroyBehaviour[] initialSceneState;

		public static void OnSceneChanged()
		{
			initialSceneState = Object.FindObjectsOfType<DestroyBehaviour>();
		}

		public async Task Load(SaveEntry entry)
		{
			// Load uses the snapshot rather than a fresh search, so only objects present when the
			// scene finished loading are candidates.
			var instances = initialSceneState;

			var ms     = new MemoryStream(entry.data);
			var reader = new BinaryReader(ms);

			// The layout is an int count followed by that many IDs, matching what Save writes.
			int length = reader.ReadInt32();
			var ids    = new ID[length];
			for (int i = 0; i < length; i++)
			{
				ids[i] = reader.ReadID();
			}

			// destroy objects that were already destroyed in the save entry.
			int num = 0;
			foreach (var candidate in instances)
			{
				if (ids.Contains(candidate.uniqueId))
				{
					// The behaviour is notified first, then its whole GameObject is destroyed;
					// Unity removes it at the end of the frame.
					candidate.NotifyDestroyFromSaveSystem();
					Object.Destroy(candidate.gameObject);
					num++;
				}
			}

			Serialization.saveSystemLog.AppendLine($"   Destroyed {num} objects.");
		}

		public async Task<SaveResult> Save()
		{
			var candidates = Object.FindObjectsOfType<DestroyBehaviour>();
			var collect    = new List<ID>();

			// Collect all destroyBehaviours that dont exist anymore.
			foreach (var afterScene in initialSceneState)
			{
				// A destroyed object no longer turns up in FindObjectsOfType, so any snapshot
				// entry missing from the current search counts as destroyed.
				if (!candidates.Contains(afterScene))
				{
					collect.Add(afterScene.uniqueId);
				}
			}

			// The buffer holds a 4-byte count plus 8 bytes per ID, e.g. 3 ids give 3*2*4+4 = 28
			// bytes. The MemoryStream over a fixed array cannot grow, so WriteID must stay within
			// 8 bytes.
			var output = new byte[collect.Count * 2 * sizeof(int) + sizeof(int)];
			var ms     = new MemoryStream(output);
			var writer = new BinaryWriter(ms);

			writer.Write(collect.Count); // store amount of ids saved
			foreach (var id in collect)
			{
				writer.WriteID(id);
			}

			Serialization.saveSystemLog.AppendLine($" > Saving {collect.Count} destroyed instance IDs.");

			return new SaveResult()
			{
				entry = new SaveEntry()
				{
					length = (uint) output.Length, type = (uint) SerializationType.Destroy, data = output
				},
				written = true
			};
		}
	}
}
