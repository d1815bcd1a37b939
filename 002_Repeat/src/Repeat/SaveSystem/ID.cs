/*
 * Wraps a 64-bit value as an identifier: Random fills it from one shared System.Random, equality
 * and hashing use only the value, and ToString prints 16 lowercase hex digits.
 */
using System;

namespace Repeat.SaveSystem
{
	// 8 bytes identifying an object across a save and a load.
	[Serializable]
	public struct ID : IEquatable<ID>
	{
		public ulong value;

		static readonly System.Random random = new System.Random();

		public static ID Random()
		{
			var bytes = new byte[8];
			random.NextBytes(bytes);
			return new ID() {value = BitConverter.ToUInt64(bytes, 0)};
		}

		public bool Equals(ID other) => value == other.value;
		public override bool Equals(object obj) => obj is ID other && Equals(other);
		public override int GetHashCode() => value.GetHashCode();
		public override string ToString() => value.ToString("x16");
	}
}
