/*
 * Pairs binary reads with writes for saved data: an ID is read as one unsigned 64-bit value, a
 * Vector3 as three floats x, y, z and a Quaternion as four floats x, y, z, w, so reads must follow
 * the written order.
 */
using System.IO;
using UnityEngine;

namespace Repeat.SaveSystem
{
	public static class Extensions
	{
		public static ID ReadID(this BinaryReader reader) => new ID() {value = reader.ReadUInt64()};

		public static Vector3 ReadVector3(this BinaryReader reader) =>
			new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());

		public static Quaternion ReadQuaternion(this BinaryReader reader) =>
			new Quaternion(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());

		public static void WriteID(this BinaryWriter writer, ID id) => writer.Write(id.value);

		public static void WriteVector3(this BinaryWriter writer, Vector3 v)
		{
			writer.Write(v.x);
			writer.Write(v.y);
			writer.Write(v.z);
		}

		public static void WriteQuaternion(this BinaryWriter writer, Quaternion q)
		{
			writer.Write(q.x);
			writer.Write(q.y);
			writer.Write(q.z);
			writer.Write(q.w);
		}
	}
}
