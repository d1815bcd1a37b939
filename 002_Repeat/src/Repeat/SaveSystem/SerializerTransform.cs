/*
 * Saves and restores the local position, rotation and scale of every transform in a static
 * ID-to-Transform map, which UniqueID fills on Awake and empties on OnDestroy. Save writes a
 * count, then one record per entry. Load reads the same records and applies those whose id is
 * currently registered.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using UnityEngine;
using static Repeat.SaveSystem.Extensions;

namespace Repeat.SaveSystem
{
	public class SerializerTransform : IReceivesSaveGameEvents
	{
		public static readonly Dictionary<ID, Transform> Transforms = new Dictionary<ID, Transform>();

		public async Task Load(SaveEntry entry)
		{
			var ms     = new MemoryStream(entry.data);
			var reader = new BinaryReader(ms);

			int size = reader.ReadInt32();
			Serialization.saveSystemLog.AppendLine($" > Loaded {size} transforms.");
			for (int i = 0; i < size; i++)
			{
				var id       = reader.ReadID();
				var position = reader.ReadVector3();
				var rotation = reader.ReadQuaternion();
				var scale    = reader.ReadVector3();
				// Records whose id has no registered transform are still read in full, which keeps
				// the stream aligned for the next record.
				if (SerializerTransform.Transforms.ContainsKey(id))
				{
					var transform = SerializerTransform.Transforms[id];
					transform.localPosition = position;
					transform.localRotation = rotation;
					transform.localScale    = scale;
				}
			}
		}

		public async Task<SaveResult> Save()
		{
			var output = new byte[MeasureOutputSize()];
			var ms     = new MemoryStream(output);
			var writer = new BinaryWriter(ms);

			// The count goes first so Load knows how many records follow.
			writer.Write(Transforms.Count);
			foreach (var pair in Transforms)
			{
				writer.WriteID(pair.Key);
				writer.WriteVector3(pair.Value.localPosition);
				writer.WriteQuaternion(pair.Value.localRotation);
				writer.WriteVector3(pair.Value.localScale);
			}

			return new SaveResult()
			{
				entry = new SaveEntry()
				{
					length = (uint) output.Length, type = (uint) SerializationType.Transform, data = output
				},
				written = true
			};
		}

		int MeasureOutputSize()
		{
			// This is 4 bytes for the count plus 48 per record, e.g. 3 transforms give 4+144 = 148
			// bytes. The buffer is fixed, so 48 must match what WriteID, WriteVector3,
			// WriteQuaternion and WriteVector3 emit together.
			return 4 + (Transforms.Count) * 48;
		}
	}
}
