/*
 * Draws registered meshes through a BatchRendererGroup as many translated copies along the loop
 * axes, so geometry repeats across a looping cube. Registration turns each LODGroup, mesh renderer
 * or skinned renderer into a LODGroupProxy and hides the original renderer. Each proxy gets one
 * CPU memory block plus a matching raw GraphicsBuffer holding per-instance matrices, lightmap data
 * and probe lighting. Each frame Update rebakes changing meshes and runs jobs that pick moved
 * groups and compute copy transforms. LateUpdate must follow the same frame's Update: it consumes
 * those job results, adds seam copies for objects near cube faces, samples light probes and
 * uploads each updated block. OnEnable builds the renderer group and registers the scene;
 * OnDisable restores the original renderers and frees the group buffers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obi;
using Repeat.Core.Collection;
using Repeat.Core.Utility;
using StandardAssets.Effects;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Experimental.Rendering;
using UnityEngine.Profiling;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

namespace Repeat.Core
{
	[ExecuteAlways]
	public partial class LoopRendererBRG : MonoBehaviour
	{
		/// <summary>
		/// Per-group state bits stored in LODGroupProxy.flags. Some are set at registration and
		/// others toggle at run time, and because the proxy is a struct every change must be
		/// written back into registeredMeshes.
		/// </summary>
		[Flags]
		public enum LODProxyFlags
		{
			None = 0,
			/// <summary>
			/// Set for groups from the serialized static lists; the value travels to the gather job
			/// with the other flags.
			/// </summary>
			AssumeStatic = 1 << 0,
			/// <summary>
			/// Set when any lossy scale component of the first renderer is negative.
			/// </summary>
			FlipWinding = 1 << 1,
			/// <summary>
			/// Set at registration and cleared in LateUpdate once the group's transforms have been
			/// copied into its instance data.
			/// </summary>
			RequireFirstUpload = 1 << 2,
			TransformDirty = 1 << 3,
			/// <summary>
			/// Marks renderers that carry an Obi rope renderer; Update re-registers their current
			/// shared mesh every frame.
			/// </summary>
			DynamicMesh = 1 << 4,
			CastsShadows = 1 << 5,
			Hidden = 1 << 6,
			/// <summary>
			/// Set while seam instance memory, seam buffer and per-LOD seam batches exist;
			/// AllocateSeamsMemoryForProxy sets it and FreeSeamsMemoryForProxy clears it.
			/// </summary>
			IsCrossingSeam = 1 << 7,
			ReuploadSeams = 1 << 8,
			/// <summary>
			/// Set for skinned renderers, whose mesh is baked each frame into a private Mesh that
			/// Unregister and DestroyInstanceData destroy.
			/// </summary>
			HasSkinning = 1 << 9,
			/// <summary>
			/// Set when the renderer's lightmap index lies in the range [0, 65533).
			/// </summary>
			HasLightMap = 1 << 10,
			/// <summary>
			/// Keeps the original material at registration;
			/// CreateLightmapMaterialsForRegisteredMeshes later swaps in lightmapped copies for
			/// groups that also have HasLightMap.
			/// </summary>
			DeferLightmapMaterial = 1 << 11,
			BatchIsInvisible = Hidden, // registered hidden; NotifyBatchVisibility(id, true) shows it
		}

		public struct VisibleInstance
		{
			public int visibilityIndex;
			public int offsetIndex;
			public uint splitVisibility;
		}

		[Serializable]
		public struct AxisLimits
		{
			public bool enablePositive;
			public bool enableNegative;
			[Min(0)]
			public int maxPositive;
			[Min(0)]
			public int maxNegative;
		}


		public struct DrawRange
		{
			public ulong layerMask;
			public ulong start;
			public ulong end;
		}

		[Flags]
		private enum UpdateFlags
		{
			None = 0,
			UpdatePositions = 1 << 0,
			UpdateProbesOcclusionAndSphericalHarmonics = 1 << 1,
			All = UpdatePositions | UpdateProbesOcclusionAndSphericalHarmonics
		}

		/// <summary>
		/// One contiguous block of per-instance shader data for a group, laid out as GetMetadata
		/// describes to the renderer group, plus native staging arrays for light probe queries.
		/// From the start of memory: two zeroed float3x4 (96 bytes), lightmapIndex and lightmapST
		/// (one float4 each), then instanceCount entries each of objectToWorld, worldToObject,
		/// probesOcclusion, specCube0HDR and shCoefficients. Dispose frees both the block and the
		/// arrays.
		/// </summary>
		public struct InstanceGPUData : IDisposable
		{
			/// <summary>
			/// Number of entries in each per-instance section of the block and in each staging
			/// array.
			/// </summary>
			public uint instanceCount;
			public unsafe float4* lightmapIndex;
			public unsafe float4* lightmapST;
			public unsafe float3x4* objectToWorld;
			public unsafe float3x4* worldToObject;
			public unsafe float4* probesOcclusion;
			public unsafe float4* specCube0HDR;
			public unsafe SHCoefficients* shCoefficients;

			/// <summary>
			/// Probe sample position per instance, filled before each LightProbesQuery call.
			/// </summary>
			public NativeArray<Vector3> immediatePositions;

			/// <summary>
			/// Tetrahedron indices handed to each probe query alongside the positions.
			/// </summary>
			public NativeArray<int> immediateTetrahedronIndices;
			/// <summary>
			/// Raw probe results per instance, later written into the probesOcclusion and
			/// shCoefficients sections of the block.
			/// </summary>
			public NativeArray<Vector4> immediateOcclusion;
			public NativeArray<SphericalHarmonicsL2> immediateSH;
			/// <summary>
			/// Base of the block; the pointers above point inside it, and the whole block is copied
			/// to the GraphicsBuffer.
			/// </summary>
			public unsafe byte* memory;
			private Allocator allocator;


			/// <summary>
			/// Total bytes of the block: 96 header bytes, 32 lightmap bytes, both matrices per
			/// instance, and the SH, occlusion and reflection entries per instance.
			/// </summary>
			public static long GetSize(uint instanceCount)
			{
				// Returns size of PackedMatrix object. PackedMatrix objects are essentially float3x4::
				long size = UnsafeUtility.SizeOf<float3x4>() * 2;

				size += GetLightmapSize();
				size += GetTransformSize(instanceCount) + GetSHSize(instanceCount);

				return size;
			}

			/// <summary>
			/// Two 48-byte matrices per instance, so 25 instances take 25 × 96 = 2400 bytes.
			/// </summary>
			public static long GetTransformSize(uint instanceCount)
			{
				return instanceCount * UnsafeUtility.SizeOf<float3x4>() * 2;
			}

			public static long GetSHSize(uint instanceCount)
			{
				// Covers shCoefficients plus the probesOcclusion and specCube0HDR float4 entries
				// of every instance.
				return instanceCount * (UnsafeUtility.SizeOf<SHCoefficients>() + UnsafeUtility.SizeOf<float4>() * 2);
			}

			public static long GetLightmapSize()
			{
				// The single lightmapIndex and lightmapST float4 pair shared by all instances of a
				// group.
				return UnsafeUtility.SizeOf<float4>() * 2;
			}

			/// <summary>
			/// Allocates the block 4-byte aligned and zeroes it, so unwritten entries (such as the
			/// lightmap data of skinned groups) read as zero. Each pointer then starts where the
			/// previous section ends. The staging arrays use the same allocator and are cleared.
			/// </summary>
			public unsafe InstanceGPUData(uint inInstanceCount, Allocator inAllocator = Allocator.Persistent)
			{
				allocator = inAllocator;
				instanceCount = inInstanceCount;
				memory = (byte*)UnsafeUtility.Malloc(GetSize(instanceCount), 4, allocator);
				UnsafeUtility.MemClear(memory, GetSize(instanceCount));
				lightmapIndex = Rendering.OffsetByBytes<float4>(memory, UnsafeUtility.SizeOf<float3x4>() * 2);
				lightmapST = Rendering.OffsetByBytes<float4>(lightmapIndex, UnsafeUtility.SizeOf<float4>());
				objectToWorld = Rendering.OffsetByBytes<float3x4>(lightmapST, UnsafeUtility.SizeOf<float4>());
				worldToObject = Rendering.OffsetByBytes<float3x4>(objectToWorld, UnsafeUtility.SizeOf<float3x4>() * instanceCount);
				probesOcclusion = Rendering.OffsetByBytes<float4>(worldToObject, UnsafeUtility.SizeOf<float3x4>() * instanceCount);
				specCube0HDR = Rendering.OffsetByBytes<float4>(probesOcclusion, UnsafeUtility.SizeOf<float4>() * instanceCount);
				shCoefficients = Rendering.OffsetByBytes<SHCoefficients>(specCube0HDR, UnsafeUtility.SizeOf<float4>() * instanceCount);

				immediatePositions =
					new NativeArray<Vector3>((int)instanceCount, inAllocator, NativeArrayOptions.ClearMemory);
				immediateTetrahedronIndices =
					new NativeArray<int>((int)instanceCount, inAllocator, NativeArrayOptions.ClearMemory);
				immediateOcclusion =
					new NativeArray<Vector4>((int)instanceCount, inAllocator, NativeArrayOptions.ClearMemory);
				immediateSH = new NativeArray<SphericalHarmonicsL2>((int)instanceCount, inAllocator,
																	NativeArrayOptions.ClearMemory);
			}

			/// <summary>
			/// Builds seven entries giving each shader property's byte offset from the start of
			/// memory. The lightmap pair uses CreateMetadataSingle, matching its single entry in
			/// the layout, while the per-instance sections use CreateMetadata. Offsets are pointer
			/// differences, so they only hold for pointers inside this block. The array uses
			/// Allocator.Temp and every caller passes it straight to AddBatch.
			/// </summary>
			public unsafe NativeArray<MetadataValue> GetMetadata()
			{

				var metadata = new NativeArray<MetadataValue>(7, Allocator.Temp);

				uint byteAddress = (uint)memory;

				metadata[0] = Rendering.CreateMetadataSingle("unity_LightmapIndex", (uint)lightmapIndex - byteAddress);
				metadata[1] = Rendering.CreateMetadataSingle("unity_LightmapST", (uint)lightmapST - byteAddress);
				metadata[2] = Rendering.CreateMetadata("unity_ObjectToWorld", (uint)objectToWorld - byteAddress);
				metadata[3] = Rendering.CreateMetadata("unity_WorldToObject", (uint)worldToObject - byteAddress);
				metadata[4] = Rendering.CreateMetadata("unity_ProbesOcclusion", (uint)probesOcclusion - byteAddress);
				metadata[5] = Rendering.CreateMetadata("unity_SpecCube0_HDR", (uint)specCube0HDR - byteAddress);
				metadata[6] = Rendering.CreateMetadata("unity_SHCoefficients", (uint)shCoefficients - byteAddress);

				return metadata;
			}

			/// <summary>
			/// Frees the block with the allocator it was made with, then the four staging arrays.
			/// </summary>
			public unsafe void Dispose()
			{
				UnsafeUtility.Free(memory, allocator);

				immediatePositions.Dispose();
				immediateTetrahedronIndices.Dispose();
				immediateOcclusion.Dispose();
				immediateSH.Dispose();
			}
		}

		/// <summary>
		/// Registration data for one LOD level: its batch, mesh and per-submesh materials in the
		/// renderer group, its LOD transition values and its source renderer. renderer is set for
		/// mesh renderers; skinnedRenderer and skinnedMesh for skinned ones.
		/// </summary>
		public struct LODProxy
		{
			public byte layer;
			public uint layerMask;
			public uint submeshCount;
			public float fadeTransitionWidth;
			public float screenRelativeTransitionHeight;
			public BatchID batch;
			public BatchMeshID mesh;
			public BatchMaterialID[] materials;

			/// <summary>
			/// Extra batch drawn from the group's seam buffer; only valid while the group has
			/// IsCrossingSeam.
			/// </summary>
			public BatchID seamBatch;

			public MeshRenderer renderer;
			public SkinnedMeshRenderer skinnedRenderer;
			public Mesh skinnedMesh;
		}

		/// <summary>
		/// Everything kept per registered object, stored in registeredMeshes under handle, the
		/// instance ID of the LODGroup or renderer. Being a struct, any changed copy has to be
		/// stored back into the dictionary.
		/// </summary>
		public struct LODGroupProxy
		{
			public int handle;
			public float3 localReferencePoint;
			public float localSize;
			public LODProxy[] lods;
			public AABB bounds;
			public LODProxyFlags flags;
			/// <summary>
			/// localToWorld of the first renderer as last processed; Update hands it to the gather
			/// job together with the current matrix.
			/// </summary>
			public float4x4 origin;
			/// <summary>
			/// Raw GPU copy of instanceData with one 4-byte element per block word; every LOD batch
			/// of the group reads from it.
			/// </summary>
			public GraphicsBuffer buffer;
			public InstanceGPUData instanceData;
			/// <summary>
			/// Number of valid entries in seamDirections, at most MaxSeamDirections.
			/// </summary>
			public int seamCount;
			public NativeArray<float3> seamDirections;
			public GraphicsBuffer seamBuffer;
			public InstanceGPUData seamInstanceData;
		}

		/// <summary>
		/// Set to the most recently enabled instance in OnEnable.
		/// </summary>
		public static LoopRendererBRG instance;

		public LoopCube loopCube;

		/// <summary>
		/// Passed to the seam job and switched by OnLoopStateChanged.
		/// </summary>
		public bool loopingEnabled = false;

		[Header("Limits")]
		public AxisLimits xLimits;
		public AxisLimits yLimits;
		public AxisLimits zLimits;

		BatchRendererGroup rendererGroup;

		private bool staticMeshesRefreshSH = false;
		Dictionary<int, LODGroupProxy> registeredMeshes;
		Dictionary<int, HDAdditionalLightData> lights;

		AABB rootCubeAABB;

		private int frameCount = 0;
		/// <summary>
		/// Room per group for seam directions from IsCrossingSeam, which writes at most six.
		/// </summary>
		public const int MaxSeamDirections = 7;

		[Header("Settings")]
		public int repeatTimes = 4;

		/// <summary>
		/// Absolute axis the loop runs along, (1, 0, 0) by default; OnEnable and OnLoopStateChanged
		/// can replace it.
		/// </summary>
		public UnityEngine.Vector3 loopDirection = math.abs(UnityEngine.Vector3.left);

		/// <summary>
		/// A negative value widens the band near each cube face that counts as crossing a seam:
		/// with −3, an object counts on the low X side while position.x &lt; extents.x + 3.
		/// </summary>
		public float seamOffset = -3f;

		Texture2DArray lightmapColors;
		Texture2DArray lightmapDirection;
		Texture2DArray lightmapShadowMask;


		/// <summary>
		/// Sphere-box overlap: true when the squared distance from center to the box is at most
		/// radius squared. For center (5, 0, 0), a box from 0 to 2 on each axis and radius 3, 9 ≤ 9
		/// gives true, so touching counts as overlap.
		/// </summary>
		public static bool TestSphereAABB(float3 center, float radius, AABB bounds)
		{
			float sqDist = SqDistPointAABB(center, bounds);
			return sqDist <= radius * radius;
		}

		/// <summary>
		/// Sums the squared excess beyond the box on each axis; a point inside the box gives 0.
		/// </summary>
		static float SqDistPointAABB(float3 p, AABB b)
		{
			float sqDist = 0.0f;
			for (int i = 0; i < 3; i++)
			{
				// For each axis count any excess distance outside box extents 
				float v = p[i];
				if (v < b.Min[i]) sqDist += (b.Min[i] - v) * (b.Min[i] - v);
				if (v > b.Max[i]) sqDist += (v - b.Max[i]) * (v - b.Max[i]);
			}

			return sqDist;
		}

		static Material pickingMaterial;
		static Material errorMaterial;
		static Material loadingMaterial;

		static Material PickingMaterial
		{
			get
			{
				// Loaded on first use and loaded again if the cached material was destroyed, since
				// Unity's bool conversion treats a destroyed object as false; the other two
				// properties work the same way.
				if (!pickingMaterial)
				{
					pickingMaterial = Rendering.LoadMaterialWithHideAndDontSave("Hidden/HDRP/BRGPicking");
				}

				return pickingMaterial;
			}
		}

		static Material ErrorMaterial
		{
			get
			{
				if (!errorMaterial)
				{
					errorMaterial = Rendering.LoadMaterialWithHideAndDontSave("Hidden/HDRP/MaterialError");
				}

				return errorMaterial;
			}
		}

		static Material LoadingMaterial
		{
			get
			{
				if (!loadingMaterial)
				{
					loadingMaterial = Rendering.LoadMaterialWithHideAndDontSave("Hidden/HDRP/MaterialLoading");
				}

				return loadingMaterial;
			}
		}

		/// <summary>
		/// Only its length, 3, is read here, as the axis count in each group's instance count.
		/// </summary>
		readonly float3[] staticLoopDirections = new float3[]
		{
			math.abs(math.forward()),
			math.abs(math.left()),
			math.abs(math.up()),
		};

		/// <summary>
		/// Frame countdown before static meshes refresh their probe lighting; -1 means idle and
		/// OnTetrahedralizationCompleted sets 5.
		/// </summary>
		private int updateSphericalHarmonicsAfterFrames = -1;
		/// <summary>
		/// Renderers and LOD groups registered with AssumeStatic by GatherSceneAndRegisterMeshes
		/// and excluded from its search for dynamic objects.
		/// </summary>
		[SerializeField, HideInInspector]
		MeshRenderer[] staticMeshRenderers;
		[SerializeField, HideInInspector]
		LODGroup[] staticLodGroups;
		/// <summary>
		/// Job structs kept from Update, which schedules them, until LateUpdate, which completes
		/// them and disposes their native arrays.
		/// </summary>
		private UpdateTransforms updateJob;
		private GatherDirtyTransforms gatherDirtyJob;
		private JobHandle updateJobHandle;

		/// <summary>
		/// Maps 0, 1 and 2 to forward, right and up; any other index gives the zero vector.
		/// </summary>
		static public float3 DirectionVectorFromIndex(int i)
		{
			switch (i)
			{
				case 0: return math.forward();
				case 1: return math.right();
				case 2: return math.up();
				default: return new float3(0, 0, 0);
			}
		}

		/// <summary>
		/// Keeps the top three rows of each column and drops the constant bottom row, so column 3
		/// holds the translation: a matrix translating by (1, 2, 3) packs with c3 = (1, 2, 3). This
		/// is the 48-byte form the instance block stores.
		/// </summary>
		public static float3x4 PackMatrix(Matrix4x4 m)
		{
			return math.float3x4(math.float3(m.m00, m.m10, m.m20),
								 math.float3(m.m01, m.m11, m.m21),
								 math.float3(m.m02, m.m12, m.m22),
								 math.float3(m.m03, m.m13, m.m23));
		}

		public static float4x4 UnpackMatrix(float3x4 m)
		{
			return math.float4x4(math.float4(m.c0[0], m.c1[0], m.c2[0], m.c3[0]),
								 math.float4(m.c0[1], m.c1[1], m.c2[1], m.c3[1]),
								 math.float4(m.c0[2], m.c1[2], m.c2[2], m.c3[2]),
								 math.float4(0, 0, 0, 1));
		}


		/// <summary>
		/// Registers a LODGroup as one proxy whose instance data all LOD levels share. Origin,
		/// bounds, shadow and mirroring flags come from the first renderer of LOD 0, and each LOD
		/// uses only its own first renderer. Does nothing while the component is disabled and warns
		/// on an ID that is already registered.
		/// </summary>
		public void RegisterLODGroup(LODGroup lodGroup, LODProxyFlags additionalFlags = LODProxyFlags.None)
		{
			if (!enabled)
				return;

			if (registeredMeshes.ContainsKey(lodGroup.GetInstanceID()))
			{
				UnityEngine.Debug.LogWarning($"Trying to register already registered LODGroup {lodGroup.gameObject.name}.");
				return;
			}


			// One origin copy plus repeatTimes copies on each side of each of three axes: 4 × 2 ×
			// 3 + 1 = 25 for the default.
			uint instanceCount = (uint)(repeatTimes * 2 * staticLoopDirections.Length + 1);

			var lods = lodGroup.GetLODs();

			LODGroupProxy group = new LODGroupProxy
			{
				handle = lodGroup.GetInstanceID(),
				lods = new LODProxy[lods.Length],
				origin = lods[0].renderers[0].transform.localToWorldMatrix,
				instanceData = new InstanceGPUData(instanceCount),
				buffer = new GraphicsBuffer(GraphicsBuffer.Target.Raw, (int)InstanceGPUData.GetSize(instanceCount) / 4, 4),
				flags = additionalFlags | LODProxyFlags.RequireFirstUpload,
				bounds = new AABB
				{
					Center = lods[0].renderers[0].bounds.center,
					Extents = lods[0].renderers[0].bounds.extents,
				},
				localReferencePoint = lodGroup.localReferencePoint,
				localSize = lodGroup.size,
			};


			// A negative component means the transform mirrors, which flips triangle winding.
			float3 lossyScale = lods[0].renderers[0].transform.lossyScale;

			if (lossyScale.x < 0 || lossyScale.y < 0 || lossyScale.z < 0)
			{
				group.flags |= LODProxyFlags.FlipWinding;
			}

			if (lods[0].renderers[0].shadowCastingMode != ShadowCastingMode.Off)
			{
				group.flags |= LODProxyFlags.CastsShadows;
			}

			// lodIndex advances only for LODs that get registered, so those fill the front of lods
			// in order.
			int lodIndex = 0;
			foreach (var lod in lods)
			{
				var meshRenderer = lod.renderers[0];

				var meshFilter = meshRenderer.GetComponent<MeshFilter>();
				LODProxy proxy = default;

				// A LOD without a mesh or material is left out.
				if (meshFilter.sharedMesh == null || meshRenderer.sharedMaterial == null)
					continue;

				proxy.layer =
					(byte)meshRenderer.gameObject
									  .layer;
				proxy.layerMask = meshRenderer.renderingLayerMask;
				proxy.submeshCount = (uint)meshFilter.sharedMesh.subMeshCount;
				proxy.mesh = rendererGroup.RegisterMesh(meshFilter.sharedMesh);
				// One material per submesh, taken from sharedMaterials in submesh order.
				proxy.materials = new BatchMaterialID[(int)proxy.submeshCount];

				for (int i = 0; i < proxy.submeshCount; i++)
					proxy.materials[i] = rendererGroup.RegisterMaterial(meshRenderer.sharedMaterials[i]);

				proxy.fadeTransitionWidth = lod.fadeTransitionWidth;
				proxy.screenRelativeTransitionHeight = lod.screenRelativeTransitionHeight;

				// Each LOD gets its own batch, but all of them point at the same buffer with the
				// same metadata.
				proxy.batch = rendererGroup.AddBatch(group.instanceData.GetMetadata(), group.buffer.bufferHandle);
				proxy.renderer = meshRenderer as MeshRenderer;

				// The original renderer stops drawing, so the object is drawn only through the
				// renderer group.
				meshRenderer.forceRenderingOff = true;

				group.lods[lodIndex++] = proxy;
			}

			registeredMeshes.Add(group.handle, group);
		}

		/// <summary>
		/// Registers a skinned renderer as a single-LOD proxy whose mesh is a private dynamic Mesh
		/// rebaked from the renderer in Update. Renderers whose first material's shader name
		/// contains "Legacy Shaders", or that have no material, are skipped.
		/// </summary>
		public void RegisterStandaloneSkinnedMesh(SkinnedMeshRenderer renderer,
												  LODProxyFlags additionalFlags = LODProxyFlags.None)
		{
			if (!enabled)
				return;

			if (registeredMeshes.ContainsKey(renderer.GetInstanceID()))
			{
				UnityEngine.Debug.LogWarning($"Trying to register already registered SkinnedMeshRenderer {renderer.gameObject.name}.");
				return;
			}

			if (renderer && renderer.sharedMaterial && renderer.sharedMaterial.shader
				&& renderer.sharedMaterial.shader.name.Contains("Legacy Shaders"))
				return;

			if (renderer.sharedMaterial == null)
				return;


			uint instanceCount = (uint)(repeatTimes * 2 * staticLoopDirections.Length + 1);
			LODGroupProxy group = new LODGroupProxy
			{
				handle = renderer.GetInstanceID(),
				lods = new LODProxy[1],
				origin = renderer.transform.localToWorldMatrix,
				instanceData = new InstanceGPUData(instanceCount),
				buffer = new GraphicsBuffer(GraphicsBuffer.Target.Raw, (int)InstanceGPUData.GetSize(instanceCount) / 4, 4),
				bounds = new AABB
				{
					Center = renderer.bounds.center,
					Extents = renderer.bounds.extents,
				},
			};

			var proxy = new LODProxy
			{
				layer = (byte)renderer.gameObject.layer,
				layerMask = renderer.renderingLayerMask,
				skinnedRenderer = renderer,
				skinnedMesh = new Mesh
				{
					name = $"SkinnedMesh for {renderer.sharedMesh.name}",
					hideFlags = HideFlags.DontSave
				},
				submeshCount = (uint)renderer.sharedMaterials.Length
			};


			// Marked dynamic because UpdateSkinnedMesh bakes into it every frame.
			proxy.skinnedMesh.MarkDynamic();
			proxy.mesh = rendererGroup.RegisterMesh(proxy.skinnedMesh);
			proxy.materials = new BatchMaterialID[(int)proxy.submeshCount];

			// The submesh count here is the number of shared materials, not the baked mesh's
			// subMeshCount.
			for (int i = 0; i < proxy.submeshCount; i++)
				proxy.materials[i] = rendererGroup.RegisterMaterial(renderer.sharedMaterials[i]);

			group.flags = additionalFlags | LODProxyFlags.RequireFirstUpload |
										  LODProxyFlags.HasSkinning;
			if (renderer.shadowCastingMode != UnityEngine.Rendering.ShadowCastingMode.Off)
			{
				group.flags |= LODProxyFlags.CastsShadows;
			}

			var lossyScale = renderer.transform.lossyScale;
			if (lossyScale.x < 0 || lossyScale.y < 0 || lossyScale.z < 0)
			{
				group.flags |= LODProxyFlags.FlipWinding;
			}

			// An Obi rope renderer on the object sets DynamicMesh; Update tests that flag before
			// HasSkinning.
			foreach (var type in RequiresDynamicMesh)
			{
				if (renderer.GetComponent(type))
				{
					group.flags |= LODProxyFlags.DynamicMesh;
					break;
				}
			}

			// A single LOD uses transition height 1 and no fade width.
			proxy.fadeTransitionWidth = 0;
			proxy.screenRelativeTransitionHeight = 1.0f;

			proxy.batch = rendererGroup.AddBatch(group.instanceData.GetMetadata(), group.buffer.bufferHandle);

			renderer.forceRenderingOff = true;

			group.lods[0] = proxy;

			registeredMeshes.Add(group.handle, group);
		}

		/// <summary>
		/// Registers a plain mesh renderer as a single-LOD proxy. Renderers with a legacy shader,
		/// no MeshFilter or mesh, or no material are skipped. Lightmap data is written once into
		/// the block because all copies share those entries.
		/// </summary>
		public unsafe void RegisterStandaloneMesh(MeshRenderer renderer, LODProxyFlags additionalFlags = LODProxyFlags.None)
		{
			if (!enabled)
				return;

			if (registeredMeshes.ContainsKey(renderer.GetInstanceID()))
			{
				UnityEngine.Debug.LogWarning($"Trying to register already registered MeshRenderer {renderer.gameObject.name}.");
				return;
			}

			if (renderer && renderer.sharedMaterial && renderer.sharedMaterial.shader
				&& renderer.sharedMaterial.shader.name.Contains("Legacy Shaders"))
				return;

			var meshFilter = renderer.GetComponent<MeshFilter>();
			if (!meshFilter || !meshFilter.sharedMesh)
				return;

			if (renderer.sharedMaterial == null)
				return;


			uint instanceCount = (uint)(repeatTimes * 2 * staticLoopDirections.Length + 1);
			LODGroupProxy group = new LODGroupProxy
			{
				handle = renderer.GetInstanceID(),
				lods = new LODProxy[1],
				origin = renderer.transform.localToWorldMatrix,
				instanceData = new InstanceGPUData(instanceCount),
				buffer = new GraphicsBuffer(GraphicsBuffer.Target.Raw, (int)InstanceGPUData.GetSize(instanceCount) / 4, 4),
				bounds = new AABB
				{
					Center = renderer.bounds.center,
					Extents = renderer.bounds.extents,
				},
			};

			var proxy = new LODProxy
			{
				layer = (byte)renderer.gameObject.layer,
				layerMask = renderer.renderingLayerMask,
				submeshCount = (uint)renderer.sharedMaterials.Length,
			};


			proxy.mesh = rendererGroup.RegisterMesh(meshFilter.sharedMesh);
			proxy.materials = new BatchMaterialID[(int)proxy.submeshCount];

			for (int i = 0; i < proxy.submeshCount; i++)
			{
				var material = renderer.sharedMaterials[i];
				// Lightmapped material copies are made now unless DeferLightmapMaterial leaves
				// them to CreateLightmapMaterialsForRegisteredMeshes.
				if (!additionalFlags.HasFlag(LODProxyFlags.DeferLightmapMaterial)
					&& renderer.lightmapIndex >= 0 && renderer.lightmapIndex < 65533)
				{
					material = GetLightmappedMaterial(material);
					UnityEngine.Debug.Log(
						$"Resolving lightmapped material for object {renderer.transform.name} with lightmap index {renderer.lightmapIndex}");
				}

				proxy.materials[i] = rendererGroup.RegisterMaterial(material);
			}

			group.flags = additionalFlags | LODProxyFlags.RequireFirstUpload;
			if (renderer.shadowCastingMode != UnityEngine.Rendering.ShadowCastingMode.Off)
			{
				group.flags |= LODProxyFlags.CastsShadows;
			}

			var lossyScale = renderer.transform.lossyScale;
			if (lossyScale.x < 0 || lossyScale.y < 0 || lossyScale.z < 0)
			{
				group.flags |= LODProxyFlags.FlipWinding;
			}

			foreach (var type in RequiresDynamicMesh)
			{
				if (renderer.GetComponent(type))
				{
					group.flags |= LODProxyFlags.DynamicMesh;
					break;
				}
			}

			// The lightmap index is then written into lightmapIndex, broadcast to all four float
			// components, along with lightmapScaleOffset, whether or not the index is in range.
			if (renderer.lightmapIndex >= 0 && renderer.lightmapIndex < 65533)
			{
				group.flags |= LODProxyFlags.HasLightMap;
			}

			*group.instanceData.lightmapIndex = renderer.lightmapIndex;
			*group.instanceData.lightmapST = renderer.lightmapScaleOffset;

			proxy.fadeTransitionWidth = 0;
			proxy.screenRelativeTransitionHeight = 1.0f;

			proxy.batch = rendererGroup.AddBatch(group.instanceData.GetMetadata(), group.buffer.bufferHandle);

			proxy.renderer = renderer;
			renderer.forceRenderingOff = true;
			group.lods[0] = proxy;

			registeredMeshes.Add(group.handle, group);
		}

		/// <summary>
		/// Shows or hides a registered group by clearing or setting Hidden; unknown IDs and a
		/// missing dictionary are ignored. The changed struct is stored back under the same ID.
		/// </summary>
		public void NotifyBatchVisibility(int id, bool visibility)
		{
			if (registeredMeshes == null || !registeredMeshes.ContainsKey(id))
				return;

			var group = registeredMeshes[id];

			if (visibility)
			{
				group.flags &= ~LODProxyFlags.Hidden;
			}
			else
			{
				group.flags |= LODProxyFlags.Hidden;
			}

			registeredMeshes[id] = group;
		}

		/// <summary>
		/// Calls Deinitialize on every NotifyLoopRendererVisibility below this object, inactive
		/// ones included, then unregisters each key from a copied key array, since Unregister
		/// removes entries as it goes.
		/// </summary>
		public void UnregisterAll()
		{
			foreach (var notifyLooping in GetComponentsInChildren<NotifyLoopRendererVisibility>(true))
			{
				notifyLooping.Deinitialize(this);
			}

			foreach (var key in registeredMeshes.Keys.ToArray())
			{
				Unregister(key);
			}
		}

		/// <summary>
		/// Releases what a group registered: per LOD its batch, mesh, materials, seam batch and
		/// baked skinned mesh, then the seam memory, buffer and block. Ignored while disabled,
		/// before the renderer group exists, or for unknown IDs.
		/// </summary>
		public void Unregister(int instanceID)
		{
			if (!enabled)
				return;

			if (rendererGroup == null)
				return;

			if (!registeredMeshes.ContainsKey(instanceID))
				return;

			LODGroupProxy group = registeredMeshes[instanceID];
			foreach (var proxy in group.lods)
			{
				rendererGroup.RemoveBatch(proxy.batch);
				rendererGroup.UnregisterMesh(proxy.mesh);
				foreach (var material in proxy.materials)
					rendererGroup.UnregisterMaterial(material);
				if (group.flags.HasFlag(LODProxyFlags.IsCrossingSeam))
					rendererGroup.RemoveBatch(proxy.seamBatch);
				if (group.flags.HasFlag(LODProxyFlags.HasSkinning))
					Destroy(proxy.skinnedMesh);
			}

			// Runs after the LOD loop, so the seam batches are already removed when their buffer
			// is freed.
			if (group.flags.HasFlag(LODProxyFlags.IsCrossingSeam))
				FreeSeamsMemoryForProxy(ref group);
			group.buffer.Dispose();
			group.instanceData.Dispose();

			registeredMeshes.Remove(instanceID);
		}

		/// <summary>
		/// Clears all registrations and rebuilds them from this object's active children.
		/// Serialized static groups and renderers come first with AssumeStatic. Then enabled LOD
		/// groups, enabled mesh renderers and enabled skinned renderers not under a LODGroup
		/// follow, each leaving out objects with NotifyLoopRenderer or
		/// NotifyLoopRendererVisibility. NotifyLoopRendererVisibility components, inactive ones
		/// included, are initialized last.
		/// </summary>
		public void GatherSceneAndRegisterMeshes()
		{
			UnregisterAll();

			var lodGroups = GetComponentsInChildren<LODGroup>()
				.Where(i => i.enabled)
				.Where(i => i.GetComponent<NotifyLoopRenderer>() == null)
				.Where(i => i.GetComponent<NotifyLoopRendererVisibility>() == null)
				.Where(i => !staticLodGroups.Contains(i));
			var meshRenderers = GetComponentsInChildren<MeshRenderer>()
				.Where(i => i.enabled)
				.Where(i => i.GetComponentInParent<LODGroup>() == null)
				.Where(i => i.GetComponent<NotifyLoopRenderer>() == null)
				.Where(i => i.GetComponent<NotifyLoopRendererVisibility>() == null)
				.Where(i => !staticMeshRenderers.Contains(i));
			var skinnedRenderers = GetComponentsInChildren<SkinnedMeshRenderer>()
				.Where(i => i.enabled)
				.Where(i => i.GetComponentInParent<LODGroup>() == null)
				.Where(i => i.GetComponent<NotifyLoopRenderer>() == null)
				.Where(i => i.GetComponent<NotifyLoopRendererVisibility>() == null);
			var notifyLooping = GetComponentsInChildren<NotifyLoopRendererVisibility>(true);

			foreach (var lodGroup in staticLodGroups)
			{
				RegisterLODGroup(lodGroup, LODProxyFlags.AssumeStatic);
			}

			// Static mesh renderers always defer their lightmapped materials.
			foreach (var meshRenderer in staticMeshRenderers)
			{
				RegisterStandaloneMesh(meshRenderer, LODProxyFlags.AssumeStatic | LODProxyFlags.DeferLightmapMaterial);
			}

			foreach (var lodGroup in lodGroups)
			{
				RegisterLODGroup(lodGroup);
			}

			foreach (var meshRenderer in meshRenderers)
			{
				// Destroyed renderers test false and are passed over.
				if (!meshRenderer) continue;
				RegisterStandaloneMesh(meshRenderer, LODProxyFlags.DeferLightmapMaterial);
			}

			foreach (var skinnedRenderer in skinnedRenderers)
			{
				if (!skinnedRenderer) continue;
				RegisterStandaloneSkinnedMesh(skinnedRenderer);
			}

			foreach (var notify in notifyLooping)
			{
				notify.Initialize(this);
			}
		}

		/// <summary>
		/// Replaces each LOD's registered mesh with the MeshFilter's current shared mesh, so
		/// swapped or rebuilt meshes are picked up each frame.
		/// </summary>
		private void UpdateDynamicMesh(ref LODGroupProxy proxy)
		{
			for (int i = 0; i < proxy.lods.Length; i++)
			{
				rendererGroup.UnregisterMesh(proxy.lods[i].mesh);
				proxy.lods[i].mesh = rendererGroup.RegisterMesh(
					proxy.lods[i].renderer.GetComponent<MeshFilter>().sharedMesh);
			}
		}

		/// <summary>
		/// For groups that both deferred lightmapped materials and are lightmapped, swaps each
		/// registered material for a lightmapped copy of it. Writing lod back into proxy.lods
		/// updates the stored group because the array is shared with the dictionary entry, even
		/// though proxy is a copy. OnEnable and Start both call it.
		/// </summary>
		void CreateLightmapMaterialsForRegisteredMeshes()
		{
			if (registeredMeshes == null) return;

			foreach (var proxy in registeredMeshes.Values)
			{

				if (proxy.flags.HasFlag(LODProxyFlags.DeferLightmapMaterial)
					&& proxy.flags.HasFlag(LODProxyFlags.HasLightMap))
				{
					for (int l = 0; l < proxy.lods.Length; l++)
					{
						var lod = proxy.lods[l];

						for (int i = 0; i < lod.materials.Length; i++)
						{
							var original = rendererGroup.GetRegisteredMaterial(lod.materials[i]);
							rendererGroup.UnregisterMaterial(lod.materials[i]);
							lod.materials[i] = rendererGroup.RegisterMaterial(GetLightmappedMaterial(original));
						}

						proxy.lods[l] = lod;
					}
				}
			}
		}

		/// <summary>
		/// Bakes each skinned LOD into its private mesh and re-registers it, then takes the group
		/// bounds from the first LOD's skinned renderer.
		/// </summary>
		private void UpdateSkinnedMesh(ref LODGroupProxy proxy)
		{
			for (int i = 0; i < proxy.lods.Length; i++)
			{
				ref var info = ref proxy.lods[i];
				if (info.skinnedRenderer)
				{
					rendererGroup.UnregisterMesh(info.mesh);
					info.skinnedRenderer.BakeMesh(info.skinnedMesh, false);
					info.mesh = rendererGroup.RegisterMesh(info.skinnedMesh);
				}
			}

			proxy.bounds = new AABB
			{
				Center = proxy.lods[0].skinnedRenderer.bounds.center,
				Extents = proxy.lods[0].skinnedRenderer.bounds.extents,
			};
		}


		private void OnDrawGizmos()
		{

		}

		/// <summary>
		/// Component types that force DynamicMesh on a registered renderer.
		/// </summary>
		private static readonly Type[] RequiresDynamicMesh =
			{ typeof(ObiRopeLineRenderer), typeof(ObiRopeMeshRenderer) };

		/// <summary>
		/// Starts the frame's transform work. After the probe countdown it rebakes changing meshes.
		/// A gather job then picks the groups to update from each group's stored and current
		/// matrix. An UpdateTransforms job is scheduled over that many groups, and LateUpdate
		/// completes it.
		/// </summary>
		void Update()
		{
			// Countdown from 5: the sixth Update after OnTetrahedralizationCompleted reaches -1
			// and requests a full lighting refresh.
			if (updateSphericalHarmonicsAfterFrames != -1)
			{
				updateSphericalHarmonicsAfterFrames--;

				if (updateSphericalHarmonicsAfterFrames == -1)
				{
					staticMeshesRefreshSH = true;
				}
			}

			// Keys are copied because the loop assigns into the dictionary.
			var registeredMeshesKeys = registeredMeshes.Keys.ToArray();
			for (var i = 0; i < registeredMeshesKeys.Length; i++)
			{
				var handle = registeredMeshesKeys[i];
				var proxy = registeredMeshes[handle];
				if (proxy.flags.HasFlag(LODProxyFlags.DynamicMesh))
				{
					UpdateDynamicMesh(ref proxy);
					registeredMeshes[handle] = proxy;
				}
				else if (proxy.flags.HasFlag(LODProxyFlags.HasSkinning))
				{
					UpdateSkinnedMesh(ref proxy);
					registeredMeshes[handle] = proxy;
				}
			}

			// Sized for all groups, but entries are filled only for groups that still have a
			// renderer, so fewer may be written; info holds a single int.
			gatherDirtyJob = new GatherDirtyTransforms
			{
				forceUpdateAll = staticMeshesRefreshSH,
				input = new NativeArray<GatherDirtyTransforms.Input>(registeredMeshes.Count(), Allocator.TempJob,
																	  NativeArrayOptions.UninitializedMemory),
				toUpdate = new NativeArray<UpdateTransforms.Input>(registeredMeshes.Count(), Allocator.TempJob,
																	NativeArrayOptions.UninitializedMemory),
				info = new NativeArray<int>(1, Allocator.TempJob, NativeArrayOptions.UninitializedMemory)
			};


			// The refresh request is consumed here, after being copied into forceUpdateAll.
			staticMeshesRefreshSH = false;
			int index = 0;
			foreach (var proxy in registeredMeshes.Values)
			{
				Transform transform = null;
				if (proxy.lods[0].renderer)
				{
					transform = proxy.lods[0].renderer.transform;
				}
				else if (proxy.lods[0].skinnedRenderer)
				{
					transform = proxy.lods[0].skinnedRenderer.transform;
				}

				// Groups whose renderers were destroyed get no input entry.
				if (!transform)
					continue;

				gatherDirtyJob.input[index++] =
					new GatherDirtyTransforms.Input
					{
						handle = proxy.handle,
						origin = proxy.origin,
						newOrigin = transform.localToWorldMatrix,
						flags = proxy.flags,
						center = proxy.bounds.Center,
					};
			}

			// Runs synchronously so info[0] is known before the transform job is scheduled.
			gatherDirtyJob.Schedule().Complete();

			gatherDirtyJob.input.Dispose();

			// Same count as at registration: with repeatTimes 4, 1 + 3 × 8 = 25 slots per group,
			// while the instanceCount passed to the job leaves out the origin slot, 24.
			int perAxis = repeatTimes * 2;
			int instancesPerRenderer = 1 + 3 * perAxis;
			// info and toUpdate pass to this job and are disposed in LateUpdate; the output arrays
			// hold instancesPerRenderer slots per group, group i starting at i ×
			// instancesPerRenderer.
			updateJob = new UpdateTransforms
			{
				info = gatherDirtyJob.info,
				input = gatherDirtyJob.toUpdate,

				loopSize = loopCube.loopSize,
				instanceCount = instancesPerRenderer - 1,
				positions = new NativeArray<float3>(registeredMeshes.Count() * instancesPerRenderer, Allocator.TempJob,
													NativeArrayOptions.UninitializedMemory),
				matrices = new NativeArray<float3x4>(registeredMeshes.Count() * instancesPerRenderer, Allocator.TempJob,
													 NativeArrayOptions.UninitializedMemory),
				inverseMatrices = new NativeArray<float3x4>(registeredMeshes.Count() * instancesPerRenderer,
															Allocator.TempJob, NativeArrayOptions.UninitializedMemory)
			};

			// One work item per group to update, four per batch.
			updateJobHandle = updateJob.Schedule(updateJob.info[0], 4);
		}

		/// <summary>
		/// Completes the transform job and finishes the frame. In order it detects seams and builds
		/// seam copies, copies the results into each group's block, computes light probe lighting
		/// and uploads to the GPU buffers. All temporary job memory from Update and this method is
		/// freed at the end.
		/// </summary>
		unsafe void LateUpdate()
		{
			updateJobHandle.Complete();

			int perAxis = repeatTimes * 2;
			int instancesPerRenderer = 1 + 3 * perAxis;

			// Seam detection covers every input slot, with up to MaxSeamDirections float3 per slot
			// in one TempJob allocation.
			var checkCrossingSeams = new CheckCrossingSeams
			{
				loopingEnabled = loopingEnabled,
				seamOffset = seamOffset,
				loopDirection = math.abs(loopDirection),
				loopSize = loopCube.loopSize,
				loopSettings = LevelSettings.Loop,
				bounds = new NativeArray<AABB>(updateJob.input.Length, Allocator.TempJob),
				seamCount = new NativeArray<int>(updateJob.input.Length, Allocator.TempJob),
				seams = (float3*)UnsafeUtility.Malloc(
					UnsafeUtility.SizeOf<float3>() * updateJob.input.Length * MaxSeamDirections,
					4, Allocator.TempJob)
			};

			// Bounds come from the registered groups by handle; slots whose handle is gone keep
			// zeroed bounds.
			for (int i = 0; i < updateJob.input.Length; i++)
			{
				var input = updateJob.input[i];
				if (registeredMeshes.ContainsKey(input.handle))
				{
					checkCrossingSeams.bounds[i] = registeredMeshes[input.handle].bounds;
				}
			}

			var checkCrossingSeamsJob = default(JobHandle);
			checkCrossingSeamsJob = checkCrossingSeams.Schedule(updateJob.input.Length, 16, checkCrossingSeamsJob);
			checkCrossingSeamsJob.Complete();

			// Only the first info[0] entries are groups chosen for update.
			for (int h = 0; h < updateJob.info[0]; h++)
			{
				var input = updateJob.input[h];
				if (registeredMeshes.ContainsKey(input.handle))
				{
					var proxy = registeredMeshes[input.handle];
					// Crossing seams allocation:
					int seamCount = checkCrossingSeams.seamCount[h];
					// This slot's seam directions start at h × MaxSeamDirections in the shared
					// result block.
					var seamDirections = checkCrossingSeams.seams + h * MaxSeamDirections;
					// A group that starts crossing a seam gets seam memory and a seam batch per
					// LOD, and one that stops has them released; the flag set or cleared by those
					// helpers decides the next step.
					if (seamCount > 0 && !proxy.flags.HasFlag(LODProxyFlags.IsCrossingSeam))
					{
						AllocateSeamsMemoryForProxy(ref proxy);
						for (int l = 0; l < proxy.lods.Length; l++)
						{
							var lod = proxy.lods[l];
							lod.seamBatch = rendererGroup.AddBatch(proxy.seamInstanceData.GetMetadata(),
																   proxy.seamBuffer.bufferHandle);
							proxy.lods[l] = lod;
						}
					}
					else if (seamCount == 0 && proxy.flags.HasFlag(LODProxyFlags.IsCrossingSeam))
					{
						FreeSeamsMemoryForProxy(ref proxy);
						for (int l = 0; l < proxy.lods.Length; l++)
						{
							var lod = proxy.lods[l];
							rendererGroup.RemoveBatch(lod.seamBatch);
							proxy.lods[l] = lod;
						}
					}

					// Crossing seams update:
					if (proxy.flags.HasFlag(LODProxyFlags.IsCrossingSeam))
					{
						UnsafeUtility.MemCpy(proxy.seamDirections.GetUnsafePtr(), seamDirections,
											 UnsafeUtility.SizeOf<float3>() * seamCount);
						proxy.seamCount = seamCount;
						// Length of the cube along the loop axis: loopSize (20, 10, 30) with
						// loopDirection (1, 0, 0) gives 20.
						float seamSize = Vector3.Scale(loopCube.loopSize, math.abs(loopDirection)).magnitude;

						// Seam i owns 2 × repeatTimes + 1 slots starting at i × (2 × repeatTimes +
						// 1).
						for (int i = 0; i < seamCount; i++)
						{
							int seamStart = i * (repeatTimes * 2 + 1);
							for (int j = 0; j < repeatTimes * 2; j++)
							{
								// t from 1 to 2 × repeatTimes maps to loop steps +1…+repeatTimes,
								// then −1…−repeatTimes; with repeatTimes 4, t = 6 gives −2. Each
								// copy is also moved one cube size along the seam direction.
								int t = j + 1;
								int center = repeatTimes;
								float3 offset = seamSize * math.abs(loopDirection) * (t > center ? -(t - center) : t) +
												loopCube.loopSize * proxy.seamDirections[i];
								// These copies sample probes at the group centre moved across the
								// seam only, so every copy of seam i samples light at the same
								// point.
								proxy.seamInstanceData.immediatePositions[seamStart + j] =
									proxy.bounds.Center + loopCube.loopSize * proxy.seamDirections[i];
								// The offset is applied in world space after the stored origin.
								Matrix4x4 worldMatrix = Matrix4x4.Translate(offset) * proxy.origin;
								proxy.seamInstanceData.objectToWorld[seamStart + j] = PackMatrix(worldMatrix);
								proxy.seamInstanceData.worldToObject[seamStart + j] =
									PackMatrix(worldMatrix.inverse);
								proxy.seamInstanceData.specCube0HDR[seamStart + j] = ReflectionProbe.defaultTextureHDRDecodeValues;

							}

							// The last slot of the seam block is the copy moved across the seam
							// with no loop step.
							int j1 = seamStart + repeatTimes * 2;
							float3 offset1 = loopCube.loopSize * proxy.seamDirections[i];
							proxy.seamInstanceData.immediatePositions[j1] = proxy.bounds.Center + offset1;
							Matrix4x4 worldMatrix1 = Matrix4x4.Translate(offset1) * proxy.origin;
							proxy.seamInstanceData.objectToWorld[j1] = PackMatrix(worldMatrix1);
							proxy.seamInstanceData.worldToObject[j1] = PackMatrix(worldMatrix1.inverse);
							proxy.seamInstanceData.specCube0HDR[j1] = ReflectionProbe.defaultTextureHDRDecodeValues;
						}


						// Probe lighting is sampled for all seam slots, including those beyond
						// seamCount, and written into the block before the whole block is
						// uploaded.
						var query = new LightProbesQuery(Allocator.Temp);
						query.CalculateInterpolatedLightAndOcclusionProbes(proxy.seamInstanceData.immediatePositions,
																		   proxy.seamInstanceData
																				.immediateTetrahedronIndices,
																		   proxy.seamInstanceData.immediateSH,
																		   proxy.seamInstanceData.immediateOcclusion);
						for (int i = 0; i < proxy.seamInstanceData.instanceCount; i++)
						{
							proxy.seamInstanceData.shCoefficients[i] =
								new SHCoefficients(proxy.seamInstanceData.immediateSH[i]);
							proxy.seamInstanceData.probesOcclusion[i] = proxy.seamInstanceData.immediateOcclusion[i];
						}

						query.Dispose();

						Rendering.MemoryToGrahicsBuffer(proxy.seamInstanceData.memory,
														(int)InstanceGPUData.GetSize(proxy.seamInstanceData
																						  .instanceCount),
														proxy.seamBuffer);
					}

					// Stores the changed struct back, since proxy is a copy.
					registeredMeshes[input.handle] = proxy;
				}
			}

			// Seam results are no longer needed once each group has copied its directions.
			checkCrossingSeams.bounds.Dispose();
			checkCrossingSeams.seamCount.Dispose();
			UnsafeUtility.Free(checkCrossingSeams.seams, Allocator.TempJob);

			// Copies job results into each updated group's block and refreshes its origin and
			// bounds.
			for (int i = 0; i < updateJob.info[0]; i++)
			{
				var input = updateJob.input[i];
				if (registeredMeshes.ContainsKey(input.handle))
				{
					var group = registeredMeshes[input.handle];

					var renderer = group.lods[0].renderer ? (Renderer)group.lods[0].renderer : group.lods[0].skinnedRenderer;

					// The origin kept for the next comparison is the one carried in this group's
					// update entry.
					group.origin = input.origin;
					group.bounds.Center = renderer.bounds.center;
					group.bounds.Extents = renderer.bounds.extents;
					
					// The group has now been copied once, so the first-upload request is cleared.
					group.flags = group.flags & ~LODProxyFlags.RequireFirstUpload;
					
					// Group i's slice starts at i × instancesPerRenderer in each job output array.
					UnsafeUtility.MemCpy(
						group.instanceData.immediatePositions.GetUnsafePtr(),
						((float3*)updateJob.positions.GetUnsafePtr()) +
						i * instancesPerRenderer,
						UnsafeUtility.SizeOf<float3>() * instancesPerRenderer);
						
					UnsafeUtility.MemCpy(group.instanceData.objectToWorld, 
										 ((float3x4*)updateJob.matrices.GetUnsafePtr()) +
										 i * instancesPerRenderer,
										 UnsafeUtility.SizeOf<float3x4>() * instancesPerRenderer);
					
					UnsafeUtility.MemCpy(group.instanceData.worldToObject,
										 ((float3x4*)updateJob.inverseMatrices.GetUnsafePtr()) +
										 i * instancesPerRenderer,
										 UnsafeUtility.SizeOf<float3x4>() * instancesPerRenderer);

					

					registeredMeshes[input.handle] = group;
				}
			}

			int count = 0;
			// Per-group pointer tables for ArrangeSHResults, each sized for info[0] groups; only
			// the first count entries are filled.
			var arrangeSH = new ArrangeSHResults
			{
				entryCount = (uint*)UnsafeUtility.Malloc(4 * updateJob.info[0], 4, Allocator.TempJob),
				immediateSH = (SphericalHarmonicsL2**)UnsafeUtility.Malloc(
					sizeof(void*) * updateJob.info[0],
					4, Allocator.TempJob),
				immediateProbesOcclusion = (float4**)UnsafeUtility.Malloc(
					sizeof(void*) * updateJob.info[0],
					4, Allocator.TempJob),
				outputSH = (SHCoefficients**)UnsafeUtility.Malloc(sizeof(void*) * updateJob.info[0], 4,
																  Allocator.TempJob),
				outputProbesOcclusion = (float4**)UnsafeUtility.Malloc(
					sizeof(void*) * updateJob.info[0], 4, Allocator.TempJob),
			};

			// One probe query fills each updated group's staging SH and occlusion arrays on the
			// main thread before the job runs.
			LightProbesQuery query2 = new LightProbesQuery(Allocator.TempJob);

			for (int h = 0; h < updateJob.info[0]; h++)
			{
				var input = updateJob.input[h];
				if (registeredMeshes.ContainsKey(input.handle))
				{
					var proxy = registeredMeshes[input.handle];
					query2.CalculateInterpolatedLightAndOcclusionProbes(proxy.instanceData.immediatePositions,
																		proxy.instanceData.immediateTetrahedronIndices,
																		proxy.instanceData.immediateSH,
																		proxy.instanceData.immediateOcclusion);

					// Each entry points at the group's staging results and at the block sections
					// that receive the converted values.
					arrangeSH.entryCount[count] = proxy.instanceData.instanceCount;
					arrangeSH.immediateSH[count] = (SphericalHarmonicsL2*)proxy.instanceData.immediateSH
																				.GetUnsafeReadOnlyPtr();
					arrangeSH.immediateProbesOcclusion[count] =
						(float4*)proxy.instanceData.immediateOcclusion.GetUnsafeReadOnlyPtr();
					arrangeSH.outputSH[count] = proxy.instanceData.shCoefficients;
					arrangeSH.outputProbesOcclusion[count] = proxy.instanceData.probesOcclusion;
					count++;
				}
			}

			// One work item per group; it completes before the blocks are uploaded.
			arrangeSH.Schedule(count, 1, default).Complete();

			query2.Dispose();

			// Uploads the full block of each updated group, so matrices, lighting and lightmap
			// data reach the GPU together.
			for (int h = 0; h < updateJob.info[0]; h++)
			{
				var input = updateJob.input[h];
				if (registeredMeshes.ContainsKey(input.handle))
				{
					var proxy = registeredMeshes[input.handle];
					Rendering.MemoryToGrahicsBuffer(proxy.instanceData.memory,
													(int)InstanceGPUData.GetSize(proxy.instanceData.instanceCount),
													proxy.buffer);
				}
			}

			// Frees the pointer tables and every native array left from Update's jobs, including
			// toUpdate and info handed to updateJob there.
			UnsafeUtility.Free(arrangeSH.entryCount, Allocator.TempJob);
			UnsafeUtility.Free(arrangeSH.immediateSH, Allocator.TempJob);
			UnsafeUtility.Free(arrangeSH.immediateProbesOcclusion, Allocator.TempJob);
			UnsafeUtility.Free(arrangeSH.outputSH, Allocator.TempJob);
			UnsafeUtility.Free(arrangeSH.outputProbesOcclusion, Allocator.TempJob);
			updateJob.matrices.Dispose();
			updateJob.positions.Dispose();
			updateJob.inverseMatrices.Dispose();
			updateJob.info.Dispose();
			updateJob.input.Dispose();
		}

		/// <summary>
		/// Creates seam storage for 7 seam directions × (2 × repeatTimes + 1) copies, 63 instances
		/// for repeatTimes 4, and sets IsCrossingSeam; the caller adds the seam batches. Mesh
		/// renderers copy their lightmap index and scale-offset into the seam block, while skinned
		/// groups keep them zero.
		/// </summary>
		private unsafe void AllocateSeamsMemoryForProxy(ref LODGroupProxy proxy)
		{
			uint seamInstanceCount = (uint)((repeatTimes * 2 + 1) * MaxSeamDirections);
			proxy.flags |= LODProxyFlags.IsCrossingSeam;
			proxy.seamInstanceData = new InstanceGPUData(seamInstanceCount);
			proxy.seamBuffer = new GraphicsBuffer(GraphicsBuffer.Target.Raw,
												  (int)(InstanceGPUData.GetSize(seamInstanceCount) / 4), 4);
			proxy.seamDirections =
				new NativeArray<float3>(MaxSeamDirections, Allocator.Persistent, NativeArrayOptions.ClearMemory);

			if (!proxy.lods[0].renderer)
				return;

			*proxy.seamInstanceData.lightmapIndex = proxy.lods[0].renderer.lightmapIndex;
			*proxy.seamInstanceData.lightmapST = proxy.lods[0].renderer.lightmapScaleOffset;
		}

		/// <summary>
		/// Clears IsCrossingSeam and frees the seam storage; the caller removes the seam batches.
		/// </summary>
		private void FreeSeamsMemoryForProxy(ref LODGroupProxy proxy)
		{
			proxy.flags &= ~LODProxyFlags.IsCrossingSeam;
			proxy.seamInstanceData.Dispose();
			proxy.seamBuffer.Dispose();
			proxy.seamDirections.Dispose();
		}

		/// <summary>
		/// Frees every group's buffers, native memory and baked skinned meshes, then drops the
		/// dictionary. Batches, meshes and materials are not unregistered one by one, and OnDisable
		/// calls this after disposing the whole renderer group.
		/// </summary>
		private void DestroyInstanceData()
		{

			foreach (var key in registeredMeshes.Keys.ToArray())
			{
				var proxy = registeredMeshes[key];
				proxy.buffer.Dispose();
				proxy.instanceData.Dispose();
				if (proxy.flags.HasFlag(LODProxyFlags.IsCrossingSeam))
				{
					proxy.seamBuffer.Dispose();
					proxy.seamInstanceData.Dispose();
					proxy.seamDirections.Dispose();
				}

				if (proxy.flags.HasFlag(LODProxyFlags.HasSkinning))
				{
					foreach (var lod in proxy.lods)
						Destroy(lod.skinnedMesh);
				}

				registeredMeshes.Remove(key);
			}

			registeredMeshes = null;
		}


		/// <summary>
		/// Light probes are tetrahedralized before the lightmap arrays are rebuilt and deferred
		/// lightmapped materials created.
		/// </summary>
		void Start()
		{
			LightProbes.Tetrahedralize();
			GenerateLightmapResources();
			CreateLightmapMaterialsForRegisteredMeshes();
		}

		/// <summary>
		/// Sets up the renderer group and registers the scene. The loop cube is looked up when not
		/// assigned, and a starting loop from level settings replaces loopDirection. The dictionary
		/// must exist before GatherSceneAndRegisterMeshes runs, and the lightmap arrays before
		/// lightmapped materials are made.
		/// </summary>
		void OnEnable()
		{
			instance = this;
			UnityEngine.Debug.Log("[LoopRendererBRG] Enable");

			GenerateLightmapResources();

			if (!loopCube)
			{
				loopCube = FindObjectOfType<LoopCube>();
			}

			if (LevelSettings.Loop.onStartLoopState != SelectedLoop.None)
			{
				loopDirection =
					math.abs(LoopState.SelectedLoopToDirectionVector(LevelSettings.Loop
																							  .onStartLoopState));
			}

			// Box from 0 to loopSize + 1 on every axis: loopSize (10, 10, 10) gives centre and
			// extents 5.5, spanning 0 to 11.
			rootCubeAABB = new AABB
			{
				Center = (loopCube.loopSize + Vector3.one) / 2f,
				Extents = (loopCube.loopSize + Vector3.one) / 2f,
			};

			registeredMeshes = new Dictionary<int, LODGroupProxy>();

			if (loopCube == null)
			{
				loopCube = FindObjectOfType<LoopCube>();
			}

			LoopState.OnLoopStateChanged += OnLoopStateChanged;

			// OnPerformCulling is the culling callback, enabled for camera and light views.
			rendererGroup = new BatchRendererGroup(OnPerformCulling, IntPtr.Zero);

			rendererGroup.SetEnabledViewTypes(new BatchCullingViewType[] { BatchCullingViewType.Camera, BatchCullingViewType.Light, });


			rendererGroup.SetErrorMaterial(ErrorMaterial);
			rendererGroup.SetLoadingMaterial(LoadingMaterial);


			// Lights are keyed by their Light component's instance ID, inactive ones included.
			lights = new Dictionary<int, HDAdditionalLightData>();
			var lightsData = FindObjectsOfType<HDAdditionalLightData>(true);
			foreach (var light in lightsData)
			{
				lights.Add(light.GetComponent<Light>().GetInstanceID(), light);
			}

			GatherSceneAndRegisterMeshes();
			CreateLightmapMaterialsForRegisteredMeshes();

			UnityEngine.Debug.LogFormat($"[LoopRendererBRG] Static: Mesh({staticMeshRenderers.Length}) LODGroup({staticLodGroups.Length})");
			LightProbes.tetrahedralizationCompleted += OnTetrahedralizationCompleted;
		}

		/// <summary>
		/// Lets the original renderers draw again, then disposes the renderer group before freeing
		/// per-group memory. It then unsubscribes the events and destroys the lightmap texture
		/// arrays.
		/// </summary>
		void OnDisable()
		{
			UnityEngine.Debug.Log("[LoopRendererBRG] Disable");

			foreach (var pair in registeredMeshes)
			{
				foreach (var lod in pair.Value.lods)
				{
					if (lod.renderer)
						lod.renderer.forceRenderingOff = false;

					if (lod.skinnedRenderer)
						lod.skinnedRenderer.forceRenderingOff = false;
				}
			}

			rendererGroup.Dispose();
			rendererGroup = null;
			DestroyInstanceData();

			LightProbes.tetrahedralizationCompleted -= OnTetrahedralizationCompleted;
			LoopState.OnLoopStateChanged -= OnLoopStateChanged;

			DestroyImmediate(lightmapColors);
			DestroyImmediate(lightmapDirection);
			DestroyImmediate(lightmapShadowMask);


			lightmapColors = null;
			lightmapDirection = null;
			lightmapShadowMask = null;
		}

		/// <summary>
		/// Any loop other than None enables looping and takes the new direction, while None keeps
		/// the last direction; either way static mesh lighting refreshes on the next Update.
		/// </summary>
		private void OnLoopStateChanged(SelectedLoop direction, Vector3 directionVector)
		{
			loopingEnabled = direction != SelectedLoop.None;
			if (loopingEnabled)
				loopDirection = directionVector;
			staticMeshesRefreshSH = true;
		}

		/// <summary>
		/// Waits five frames before refreshing static mesh lighting; see the countdown in Update.
		/// </summary>
		private void OnTetrahedralizationCompleted()
		{
			updateSphericalHarmonicsAfterFrames = 5;
		}

		/// <summary>
		/// Builds three texture arrays from the scene's lightmap colour, direction and shadow-mask
		/// textures, one slice per lightmap in LightmapSettings order, replacing the fields.
		/// </summary>
		void GenerateLightmapResources()
		{
			// collect all lightmaps:
			var lightmaps = LightmapSettings.lightmaps;
			UnityEngine.Debug.Log($"Preparing lightmap resources for {lightmaps.Length} lightmaps.");

			var colors = new Texture2D[lightmaps.Length];
			var direction = new Texture2D[lightmaps.Length];
			var shadowMask = new Texture2D[lightmaps.Length];

			for (int i = 0; i < lightmaps.Length; i++)
			{
				colors[i] = lightmaps[i].lightmapColor;
				direction[i] = lightmaps[i].lightmapDir;
				shadowMask[i] = lightmaps[i].shadowMask;
			}

			// combine the lightmap into texture arrays for easier management:
			lightmapColors = TextureArrayFromArrayOfTextures(colors);
			lightmapDirection = TextureArrayFromArrayOfTextures(direction);
			lightmapShadowMask = TextureArrayFromArrayOfTextures(shadowMask);
		}

		/// <summary>
		/// Returns a new copy of source bound to the lightmap arrays with LIGHTMAP_ON set, plus
		/// DIRLIGHTMAP_COMBINED when a direction array exists; each call creates another material.
		/// </summary>
		Material GetLightmappedMaterial(Material source)
		{
			Material material = new Material(source);
			material.name = material.name + "_lightmapped_";
			material.SetTexture("unity_Lightmaps", lightmapColors);
			material.SetTexture("unity_LightmapsInd", lightmapDirection);
			material.SetTexture("unity_ShadowMasks", lightmapShadowMask);
			material.EnableKeyword("LIGHTMAP_ON");
			if (lightmapDirection != null)
				material.EnableKeyword("DIRLIGHTMAP_COMBINED");

			return material;
		}

		/// <summary>
		/// Finds the cube faces an object's bounds lie close to and writes, for each, the direction
		/// its extra copy is moved toward; returns how many were written. An axis is checked only
		/// when it is not the loop axis and its seam direction is enabled in loopSettings. Near the
		/// low face the copy goes positive and near the high face negative, and a large object can
		/// get both.
		/// </summary>
		public static unsafe int IsCrossingSeam(bool loopingEnabled, float seamOffset, float3 loopDirection, float3 loopSize,
										 float3 position, float3 extents, float3* axes,
										 LevelSettings.LoopSettings loopSettings)
		{
			int colliding = 0;
			bool isLeftRightLoop = math.any(
				math.abs(loopDirection) != math.abs(math.right())) &&
				(loopSettings.enabledSeamDirections & SelectedLoopOptions.LeftRight) == SelectedLoopOptions.LeftRight;
			if (isLeftRightLoop)
			{
				// With seamOffset −3 and extents.x 1, a position.x of 2 is below 1 + 3, so a copy
				// goes to +X.
				if (position.x < 0 + extents.x - seamOffset)
					axes[colliding++] = math.right();

				// With loopSize.x 20, extents.x 1 and seamOffset −3, any position.x above 16 adds
				// −X.
				if (position.x > loopSize.x - extents.x + seamOffset)
					axes[colliding++] = -math.right();
			}

			bool isUpDownLoop = math.any(math.abs(loopDirection) != math.abs(math.up())) &&
										 (loopSettings.enabledSeamDirections & SelectedLoopOptions.UpDown) ==
										 SelectedLoopOptions.UpDown;
			if (isUpDownLoop)
			{
				if (position.y < 0 + extents.y - seamOffset)
					axes[colliding++] = math.up();

				if (position.y > loopSize.y - extents.y + seamOffset)
					axes[colliding++] = -math.up();
			}

			bool isForwardBackLoop = math.any(math.abs(loopDirection) != math.abs(math.forward())) &&
											  (loopSettings.enabledSeamDirections & SelectedLoopOptions.ForwardBack) ==
											  SelectedLoopOptions.ForwardBack;
			if (isForwardBackLoop)
			{
				if (position.z < 0 + extents.z - seamOffset)
					axes[colliding++] = math.forward();

				if (position.z > loopSize.z - extents.z + seamOffset)
					axes[colliding++] = -math.forward();
			}

			// When exactly two faces are crossed, their sum adds a diagonal copy for the corner,
			// such as right + up = (1, 1, 0), giving three directions.
			if (colliding == 2 && math.any(math.abs(axes[0]) != loopDirection) &&
				math.any(math.abs(axes[1]) != loopDirection))
			{
				axes[colliding++] = axes[0] + axes[1];
			}

			return colliding;
		}

		/// <summary>
		/// Resets frameCount on the first LoopRendererBRG found when a scene change finishes.
		/// </summary>
		private static void OnSceneChanged()
		{
			var obj = FindObjectOfType<LoopRendererBRG>();
			if (obj)
				obj.frameCount = 0;
		}

		/// <summary>
		/// Hooks scene-change notifications when the type is first used.
		/// </summary>
		static LoopRendererBRG()
		{
			SceneSystem.OnSceneChangeFinished += OnSceneChanged;
		}


	}
}
