/*
 * Runs each culling pass and turns the surviving groups and their repeated copies into batch draw
 * commands. The method packs the culling planes and copies the drawable groups into CullingEntry
 * values. It then lists the copies along the loop axis with their mask bits, runs the camera or
 * light job, and compacts the results. Instance indices follow the slot layout of UpdateTransforms
 * through InstanceIndex and SeamCopyIndex. All jobs are completed inside the method, so it returns
 * a default handle and frees its temporary arrays itself.
 */
using System;
using System.Collections.Generic;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Rendering;

namespace Repeat.Core
{
	public partial class LoopRendererBRG
	{
		/// <summary>
		/// Culls every registered group and its repeated copies with the jobs of LoopRendererBRG.Jobs.cs and
		/// emits one draw command per visible LOD submesh: the main batch draws the visible copies
		/// and, for a group crossing seams, the seam batch draws the same copies at each seam.
		/// </summary>
		unsafe JobHandle OnPerformCulling(BatchRendererGroup group, BatchCullingContext cullingContext,
										  BatchCullingOutput cullingOutput, IntPtr userContext)
		{
			// Returns before allocating anything when nothing is registered or there is no loop
			// cube to size the copies.
			if (registeredMeshes == null || registeredMeshes.Count == 0 || loopCube == null)
				return default;

			bool isLight = cullingContext.viewType == BatchCullingViewType.Light;
			var packets = FrustumPlanes.BuildPlanePackets(cullingContext.cullingPlanes, cullingContext.cullingSplits,
														 Allocator.TempJob, out var splitCounts);

			var groups = new List<LODGroupProxy>();
			foreach (var proxy in registeredMeshes.Values)
			{
				// Hidden groups are skipped in every view, and shadow views keep only groups
				// flagged to cast shadows.
				if (!proxy.flags.HasFlag(LODProxyFlags.Hidden) && (!isLight || proxy.flags.HasFlag(LODProxyFlags.CastsShadows)))
					groups.Add(proxy);
			}

			var entries = new NativeArray<CullingEntry>(groups.Count, Allocator.TempJob);
			for (int i = 0; i < groups.Count; i++)
			{
				bool crossing = groups[i].flags.HasFlag(LODProxyFlags.IsCrossingSeam);
				entries[i] = new CullingEntry
				{
					bounds = groups[i].bounds,
					flags = groups[i].flags,
					seamCount = crossing ? groups[i].seamCount : 0,
					seamDirections = groups[i].seamDirections,
					meshKey = groups[i].handle,
				};
			}

			// The copies along the loop axis that may be drawn, keyed by their mask bit. The light
			// job always marks bits 1 to 5 for the copies -2 to 2.
			var axis = LoopAxisIndex();
			var limits = axis == 1 ? xLimits : axis == 2 ? yLimits : zLimits;
			int reach = loopingEnabled ? repeatTimes : 0;
			var visible = new List<VisibleInstance>();
			for (int offset = -reach; offset <= reach; offset++)
			{
				// Shadow views stop at two copies each way, which keeps their visibilityIndex of
				// offset + 3 within bits 1 to 5.
				if (isLight && math.abs(offset) > 2) continue;
				// A limit trims only when it is enabled. For example, repeatTimes 4 with
				// maxPositive 2 keeps offsets up to +2.
				if (offset > 0 && limits.enablePositive && offset > limits.maxPositive) continue;
				if (offset < 0 && limits.enableNegative && -offset > limits.maxNegative) continue;
				// Camera views number the copies 0 to 2 * reach from the most negative one, so 2 *
				// reach must stay below 32 for the int mask.
				visible.Add(new VisibleInstance { offsetIndex = offset, visibilityIndex = isLight ? offset + 3 : offset + reach });
			}

			var visibleInstances = new NativeArray<VisibleInstance>(visible.ToArray(), Allocator.TempJob);
			// Copies move only along the loop axis, by that axis's loop size. For example,
			// loopSize (10, 5, 8) and loopDirection (0, 0, -1) give (0, 0, 8).
			var scaledLoopDirection = (float3)Vector3.Scale(loopCube.loopSize, math.abs(loopDirection));
			var culled = new NativeArray<CullingOutputEntry>(groups.Count, Allocator.TempJob);
			JobHandle cull;
			if (isLight)
			{
				// A missing light, or one that is not a point light, falls back to the plane test
				// with an unbounded range.
				lights.TryGetValue(cullingContext.viewID.GetInstanceID(), out var lightData);
				var light = lightData ? lightData.GetComponent<Light>() : null;
				cull = new LightCullObjectsAABB
				{
					shouldUseSphereCheck = light && light.type == LightType.Point,
					lightPositionAndRange = light ? new float4(light.transform.position, light.range) : new float4(0, 0, 0, float.MaxValue),
					splitCounts = splitCounts,
					repeatTimesTotal = repeatTimes * 2 + 1,
					visibleBufferIndices = visibleInstances,
					scaledLoopDirection = scaledLoopDirection,
					cullingPlanes = packets,
					actualEntriesCount = (uint)groups.Count,
					entries = entries,
					output = culled,
				}.Schedule(groups.Count, 16);
			}
			else
			{
				cull = new CullObjectsAABB
				{
					splitCounts = splitCounts,
					repeatTimesTotal = repeatTimes * 2 + 1,
					visibleBufferIndices = visibleInstances,
					loopCubeSize = loopCube.loopSize,
					scaledLoopDirection = scaledLoopDirection,
					entries = entries,
					cullingPlanes = packets,
					output = culled,
				}.Schedule(groups.Count, 16);
			}

			int visibleCount = 0;
			var compacted = new NativeArray<CullingOutputEntry>(groups.Count, Allocator.TempJob);
			// Complete waits for both the cull and the compaction, so visibleCount, a stack local,
			// can be read next and the arrays freed below.
			new CollectCullingOutput { totalCount = &visibleCount, input = culled, output = compacted }.Schedule(cull).Complete();

			var commands = new List<BatchDrawCommand>();
			var ranges = new List<BatchDrawRange>();
			var instances = new List<int>();
			var lodParameters = cullingContext.lodParameters;
			for (int e = 0; e < visibleCount; e++)
			{
				var result = compacted[e];
				// The light job writes a fixed mask, so every shadow entry survives compaction; an
				// entry visible in no split is dropped here instead.
				if (isLight && result.splitVisibility == 0) continue;
				var proxy = registeredMeshes[result.meshKey];
				// Shadow views always draw LOD 0. A -1 from SelectLOD, or a LOD without materials,
				// draws nothing.
				int lodIndex = isLight ? 0 : SelectLOD(proxy, lodParameters);
				if (lodIndex < 0 || proxy.lods[lodIndex].materials == null) continue;

				int mainStart = instances.Count;
				foreach (var v in visible)
					if ((result.mask & (1 << v.visibilityIndex)) != 0) instances.Add(InstanceIndex(v.offsetIndex, axis));
				int mainCount = instances.Count - mainStart;

				int seamStart = instances.Count;
				if (proxy.flags.HasFlag(LODProxyFlags.IsCrossingSeam))
				{
					// Each seam gets a run of 2 * repeatTimes + 1 slots repeating the visible
					// copies. For example, with repeatTimes 3, seam 1 maps slot 9 to 7 + 3 = 10.
					// The inner range is fixed before anything is appended, so it reads only the
					// main indices.
					for (int s = 0; s < proxy.seamCount; s++)
						for (int k = mainStart; k < seamStart; k++)
							instances.Add(s * (repeatTimes * 2 + 1) + SeamCopyIndex(instances[k]));
				}

				var lod = proxy.lods[lodIndex];
				var drawFlags = (proxy.flags.HasFlag(LODProxyFlags.FlipWinding) ? BatchDrawCommandFlags.FlipWinding : 0)
								| (proxy.flags.HasFlag(LODProxyFlags.HasLightMap) ? BatchDrawCommandFlags.IsLightMapped : 0);
				var filter = new BatchFilterSettings
				{
					renderingLayerMask = lod.layerMask,
					layer = lod.layer,
					shadowCastingMode = proxy.flags.HasFlag(LODProxyFlags.CastsShadows) ? ShadowCastingMode.On : ShadowCastingMode.Off,
					receiveShadows = true,
				};
				// Each submesh gets its own main and seam commands, and they all share this
				// group's filter.
				for (int sub = 0; sub < lod.materials.Length; sub++)
				{
					AddCommand(lod.batch, mainStart, mainCount, sub);
					if (instances.Count > seamStart)
						AddCommand(lod.seamBatch, seamStart, instances.Count - seamStart, sub);
				}

				void AddCommand(BatchID batch, int start, int count, int submesh)
				{
					// Each command gets a range of its own. Empty runs are skipped, so no
					// zero-count command is emitted.
					if (count == 0) return;
					ranges.Add(new BatchDrawRange { drawCommandsBegin = (uint)commands.Count, drawCommandsCount = 1, filterSettings = filter });
					// Light commands keep only the low 16 bits of the split result, and camera
					// commands use 0xff.
					commands.Add(new BatchDrawCommand
					{
						visibleOffset = (uint)start,
						visibleCount = (uint)count,
						batchID = batch,
						materialID = lod.materials[submesh],
						meshID = lod.mesh,
						submeshIndex = (ushort)submesh,
						splitVisibilityMask = isLight ? (ushort)result.splitVisibility : (ushort)0xff,
						flags = drawFlags,
					});
				}
			}

			cullingOutput.drawCommands[0] = new BatchCullingOutputDrawCommands
			{
				drawCommandCount = commands.Count,
				drawRangeCount = ranges.Count,
				visibleInstanceCount = instances.Count,
				drawCommands = Copy(commands),
				drawRanges = Copy(ranges),
				visibleInstances = Copy(instances),
			};

			// The jobs finished at Complete, so the inputs are freed here. The arrays copied into
			// the output are not freed.
			packets.Dispose();
			splitCounts.Dispose();
			entries.Dispose();
			visibleInstances.Dispose();
			culled.Dispose();
			compacted.Dispose();
			return default;
		}

		// The array Unity frees after drawing.
		static unsafe T* Copy<T>(List<T> list) where T : unmanaged
		{
			// At least one element is allocated, so an empty list still gets a valid pointer.
			var memory = (T*)UnsafeUtility.Malloc(UnsafeUtility.SizeOf<T>() * math.max(list.Count, 1), UnsafeUtility.AlignOf<T>(), Allocator.TempJob);
			for (int i = 0; i < list.Count; i++)
				memory[i] = list[i];
			return memory;
		}

		// The axis of DirectionVectorFromIndex that loopDirection follows.
		int LoopAxisIndex()
		{
			var d = math.abs(loopDirection);
			// Ties go to x, then y. For example, loopDirection (0, 0, -1) gives d (0, 0, 1), which
			// fails both x tests and y >= z, so the result is 0.
			return d.x >= d.y && d.x >= d.z ? 1 : d.y >= d.z ? 2 : 0;
		}

		/// <summary>
		/// The slot UpdateTransforms writes a copy to: per axis, copies +1..+R then -1..-R, and the
		/// original in the last slot.
		/// </summary>
		int InstanceIndex(int offset, int axis)
		{
			int perAxis = repeatTimes * 2;
			if (offset == 0) return perAxis * 3;
			return perAxis * axis + (offset > 0 ? offset - 1 : repeatTimes - offset - 1);
		}

		// The slot of the same copy within one seam's run of the seam buffer.
		int SeamCopyIndex(int instanceIndex)
		{
			int perAxis = repeatTimes * 2;
			// The axis part is dropped, so copies from every axis share slots 0 to perAxis - 1,
			// and the original takes perAxis.
			return instanceIndex == perAxis * 3 ? perAxis : instanceIndex % perAxis;
		}

		/// <summary>
		/// Picks the first LOD whose transition height the group's screen height reaches, as
		/// LODGroup does; -1 when it is too small for all of them. A single LOD is always drawn.
		/// </summary>
		static int SelectLOD(LODGroupProxy proxy, LODParameters lodParameters)
		{
			if (proxy.lods.Length == 1) return 0;
			float4x4 origin = proxy.origin;
			var reference = math.mul(origin, new float4(proxy.localReferencePoint, 1)).xyz;
			// Uses the longest axis of the origin matrix, so a non-uniform scale is measured by
			// its widest axis.
			float scale = math.max(math.length(origin.c0.xyz), math.max(math.length(origin.c1.xyz), math.length(origin.c2.xyz)));
			float distance = math.max(math.length(reference - (float3)lodParameters.cameraPosition), 1e-4f);
			// For example, localSize 2, scale 1, distance 10 and a 60 degree field of view give 2
			// / (20 * 0.577), about 0.17.
			float height = proxy.localSize * scale / (2f * distance * Mathf.Tan(lodParameters.fieldOfView * Mathf.Deg2Rad * 0.5f));
			for (int i = 0; i < proxy.lods.Length; i++)
			{
				if (height >= proxy.lods[i].screenRelativeTransitionHeight)
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Stacks the textures into one array texture, a slice each; null when there are none.
		/// </summary>
		Texture2DArray TextureArrayFromArrayOfTextures(Texture2D[] textures)
		{
			if (textures.Length == 0 || textures[0] == null)
				return null;

			// Size, format and name come from the first texture, and the others need the same size
			// and format for CopyTexture. Only mip 0 is copied, and a null entry leaves its slice
			// unfilled.
			var array = new Texture2DArray(textures[0].width, textures[0].height, textures.Length, textures[0].format, true)
			{
				name = textures[0].name + "_array",
				hideFlags = HideFlags.DontSave,
			};
			for (int i = 0; i < textures.Length; i++)
			{
				if (textures[i] != null)
					Graphics.CopyTexture(textures[i], 0, 0, array, i, 0);
			}

			return array;
		}
	}
}
