using Repeat.Core.Utility;
using Unity.Collections;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Rendering;

namespace Repeat.Core
{
	/// <summary>
	/// Tests boxes against culling planes four at a time. A box is out when it lies wholly behind
	/// any plane; boxes cut by a plane count as in.
	/// </summary>
	public static class FrustumPlanes
	{
		public enum IntersectResult { Out, In, Partial }

		/// <summary>
		/// Four planes: their normals' x, y and z and their distances. An unused slot holds a plane
		/// with a zero normal and distance 1, which culls nothing.
		/// </summary>
		public struct PlanePacket4
		{
			public float4 nx, ny, nz, d;
		}

		/// <summary>
		/// Packs each split's planes into packets, split after split; splitCounts gets the number of
		/// packets of each split.
		/// </summary>
		public static NativeArray<PlanePacket4> BuildPlanePackets(NativeArray<Plane> planes, NativeArray<CullingSplit> splits,
																  Allocator allocator, out NativeArray<int> splitCounts)
		{
			splitCounts = new NativeArray<int>(splits.Length, allocator);
			int total = 0;
			for (int s = 0; s < splits.Length; s++)
			{
				splitCounts[s] = (splits[s].cullingPlaneCount + 3) / 4;
				total += splitCounts[s];
			}

			var packets = new NativeArray<PlanePacket4>(total, allocator);
			int p = 0;
			for (int s = 0; s < splits.Length; s++)
			{
				for (int i = 0; i < splits[s].cullingPlaneCount; i += 4, p++)
				{
					var packet = new PlanePacket4 { d = new float4(1) };
					for (int k = 0; k < 4 && i + k < splits[s].cullingPlaneCount; k++)
					{
						var plane = planes[splits[s].cullingPlaneOffset + i + k];
						packet.nx[k] = plane.normal.x;
						packet.ny[k] = plane.normal.y;
						packet.nz[k] = plane.normal.z;
						packet.d[k] = plane.distance;
					}

					packets[p] = packet;
				}
			}

			return packets;
		}

		static bool IsOut(PlanePacket4 p, AABB a)
		{
			var c = a.Center;
			var e = a.Extents;
			float4 reach = p.nx * c.x + p.ny * c.y + p.nz * c.z + p.d
						   + math.abs(p.nx) * e.x + math.abs(p.ny) * e.y + math.abs(p.nz) * e.z;
			return reach.x < 0 || reach.y < 0 || reach.z < 0 || reach.w < 0;
		}

		public static IntersectResult Intersect2NoPartial(NativeArray<PlanePacket4> packets, AABB a)
		{
			for (int i = 0; i < packets.Length; i++)
			{
				if (IsOut(packets[i], a))
					return IntersectResult.Out;
			}

			return IntersectResult.In;
		}

		/// <summary>
		/// Bit s of the result is set when the box is in split s.
		/// </summary>
		public static ulong Intersect2NoPartialMulti(NativeArray<PlanePacket4> packets, NativeArray<int> splitCounts, AABB a)
		{
			ulong result = 0;
			int start = 0;
			for (int s = 0; s < splitCounts.Length; s++)
			{
				bool isIn = true;
				for (int i = start; i < start + splitCounts[s] && isIn; i++)
					isIn = !IsOut(packets[i], a);

				if (isIn)
					result |= 1ul << s;
				start += splitCounts[s];
			}

			return result;
		}
	}
}
