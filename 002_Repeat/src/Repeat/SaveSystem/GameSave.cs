/*
 * Writes and reads a numbered slot's save file under Application.persistentDataPath. Save asks
 * each receiver in Serialization.SerializationTypeMap for an entry, keeps only those marked
 * written and writes them out. Load reads all entries before applying any, then passes each to the
 * receiver for its type, one awaited call at a time, and raises OnGameLoaded afterwards. Both
 * clear the shared Serialization.saveSystemLog first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using UnityEngine;

namespace Repeat.SaveSystem
{
	// A save file: an int count, then per entry its type, length and data.
	public static class GameSave
	{
		public static event Action OnGameLoaded;

		public static string GetFileNameForSlot(uint slot)
		{
			return Path.Combine(Application.persistentDataPath, $"save{slot}.bin");
		}

		public static bool Exists(uint slot = 0)
		{
			return File.Exists(GetFileNameForSlot(slot));
		}

		public static async Task Save(uint slot = 0)
		{
			var fileName = GetFileNameForSlot(slot);
			Serialization.saveSystemLog.Clear();
			Serialization.saveSystemLog.AppendLine($"Saving {fileName}");

			var entries = new List<SaveEntry>();
			foreach (var pair in Serialization.SerializationTypeMap)
			{
				// Receivers run one after another, each awaited before the next starts; a result
				// with written false adds nothing to the file.
				var result = await pair.Value.Save();
				if (result.written)
				{
					entries.Add(result.entry);
				}
			}

			using (var writer = new BinaryWriter(File.Create(fileName)))
			{
				writer.Write(entries.Count);
				foreach (var entry in entries)
				{
					writer.Write(entry.type);
					writer.Write(entry.length);
					writer.Write(entry.data, 0, (int) entry.length);
				}
			}

			Serialization.saveSystemLog.AppendLine($"Saved {entries.Count} entries.");
		}

		// A missing or truncated file loads nothing: the error is logged and the game stays as it is.
		public static async Task Load(uint slot = 0)
		{
			var fileName = GetFileNameForSlot(slot);
			Serialization.saveSystemLog.Clear();
			Serialization.saveSystemLog.AppendLine($"Loading {fileName}");

			var entries = new List<SaveEntry>();
			try
			{
				using (var reader = new BinaryReader(File.OpenRead(fileName)))
				{
					int count = reader.ReadInt32();
					for (int i = 0; i < count; i++)
					{
						var entry = new SaveEntry() {type = reader.ReadUInt32(), length = reader.ReadUInt32()};
						entry.data = reader.ReadBytes((int) entry.length);
						// ReadBytes returns fewer bytes at end of stream instead of throwing, so a
						// short read is raised as EndOfStreamException for the catch below.
						if (entry.data.Length != entry.length)
						{
							throw new EndOfStreamException();
						}
						entries.Add(entry);
					}
				}
			}
			catch (IOException e)
			{
				Serialization.saveSystemLog.AppendLine($"Cannot load: {e.Message}");
				UnityEngine.Debug.LogError($"GameSave: cannot load {fileName}: {e.Message}");
				return;
			}

			foreach (var entry in entries)
			{
				// Entries whose type has no receiver are skipped, yet they are still counted in
				// the log line below.
				if (Serialization.SerializationTypeMap.TryGetValue((SerializationType) entry.type, out var receiver))
				{
					await receiver.Load(entry);
				}
			}

			Serialization.saveSystemLog.AppendLine($"Loaded {entries.Count} entries.");
			OnGameLoaded?.Invoke();
		}
	}
}
