/*
 * Burst-compiled jobs for a looping renderer: they find which bounds cross loop seams, gather
 * changed transforms and expand each into repeated translated copies, cull entries against camera
 * or light planes with loop offsets applied, compact the culling results, and copy probe lighting
 * into output buffers. CheckCrossingSeams fills a per-entry seam list that CullObjectsAABB reads
 * back through CullingEntry when the IsCrossingSeam flag is set. GatherDirtyTransforms writes a
 * compacted list and its length into info[0] for UpdateTransforms, so the gather job must finish
 * first. The culling jobs write one CullingOutputEntry per entry, and CollectCullingOutput then
 * packs the ones with a nonzero mask.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Repeat.Core.Utility;
using SplineMesh;
using Unity.Burst;
using Unity.Burst.Intrinsics;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Profiling;
using UnityEngine.Rendering;
using UnityEngine.Serialization;
using AABB = Repeat.Core.Utility.AABB;
using Color = UnityEngine.Color;
using Debug = UnityEngine.Debug;
using float3 = Unity.Mathematics.float3;
using float3x4 = Unity.Mathematics.float3x4;
using float4 = Unity.Mathematics.float4;
using float4x4 = Unity.Mathematics.float4x4;

using bool2 = Unity.Mathematics.bool2;

namespace Repeat.Core
{
    #region Culling Code
    
    /// <summary>
    /// Compacts culling results by keeping, in order, only entries whose mask is nonzero, and
    /// reports how many were kept.
    /// </summary>
    [BurstCompile]
    struct CollectCullingOutput : IJob
    {
        /// <summary>
        /// Raw pointer so the kept count can be read after the job completes; it is written once,
        /// after the loop.
        /// </summary>
        [NativeDisableUnsafePtrRestriction]
        [WriteOnly]
        public unsafe int* totalCount;
        [ReadOnly]
        public NativeArray<CullingOutputEntry> input;
        [WriteOnly]
        public NativeArray<CullingOutputEntry> output;

        public unsafe void Execute()
        {
            var j = 0;
            // Iterates over output's length and reads input at the same index, so input must be at
            // least as long as output. For masks 0, 5, 0, 2 the output begins with the 5 and 2
            // entries and the count is 2.
            for (var i = 0; i < output.Length; i++) {
                var current = input[i];
                if (current.mask == 0) { continue; }
                output[j++] = current;
            }
            *totalCount = j;
        }
    }
    
    /// <summary>
    /// Tests each culling entry against the camera planes once per visible loop offset and builds a
    /// bit mask of the visibility slots that see it.
    /// </summary>
    [BurstCompile]
    unsafe struct CullObjectsAABB : IJobParallelFor
    {
        [ReadOnly] public NativeArray<int> splitCounts;
        [ReadOnly] public int repeatTimesTotal;

        [ReadOnly] 
        public NativeArray<LoopRendererBRG.VisibleInstance> visibleBufferIndices;
        
        [ReadOnly] public float3 loopCubeSize;
        [ReadOnly] public float3 scaledLoopDirection;
        
        [Unity.Collections.LowLevel.Unsafe.NativeDisableUnsafePtrRestriction] 
        [ReadOnly] public NativeArray<CullingEntry> entries;

        [ReadOnly] 
        public NativeArray<FrustumPlanes.PlanePacket4> cullingPlanes;
        
        [WriteOnly]
        public NativeArray<CullingOutputEntry> output;

        /// <summary>
        /// i is the culling entry index; the mask is the OR of the bits of every visible instance
        /// whose shifted box intersects.
        /// </summary>
        public void Execute(int i)
        {
            var result = 0;

            for (int j = 0; j < visibleBufferIndices.Length; j++) {
                var bounds1 = entries[i].bounds;
                // Shifts the box by a whole number of loop steps; an offsetIndex of -1 moves the
                // center one scaledLoopDirection backwards.
                bounds1.Center += scaledLoopDirection * visibleBufferIndices[j].offsetIndex;
                if (FrustumPlanes.Intersect2NoPartial(cullingPlanes, bounds1) != FrustumPlanes.IntersectResult.Out) {
                    // A visibilityIndex of 3 sets the bit with value 8.
                    result |= 1 << visibleBufferIndices[j].visibilityIndex;
                }
                
                // Entries straddling a seam are also tested at each seam-shifted position, so the
                // part that wraps to the other side of the loop cube still marks the entry
                // visible.
                if ((entries[i].flags & LoopRendererBRG.LODProxyFlags.IsCrossingSeam) == LoopRendererBRG.LODProxyFlags.IsCrossingSeam) {
                    for (var k = 0; k < entries[i].seamCount; k++) {
                        var seam = entries[i].seamDirections[k];
                        var seamBounds = entries[i].bounds;
                        seamBounds.Center += scaledLoopDirection * visibleBufferIndices[j].offsetIndex;
                        // Both the loop offset and one loopCubeSize step along the seam direction
                        // are applied, combining the repeated copy with the wrap-around.
                        seamBounds.Center += loopCubeSize * seam;
                        if (FrustumPlanes.Intersect2NoPartial(cullingPlanes, seamBounds) != FrustumPlanes.IntersectResult.Out) {
                            result |= 1 << visibleBufferIndices[j].visibilityIndex;
                        }
                    }
                }
            }

            // splitVisibility is set to 0xffff here whatever the test gives; only mask carries the
            // camera result.
            output[i] = new CullingOutputEntry {
                mask = result,
                meshKey = entries[i].meshKey,
                splitVisibility = 0xffff
            };
        }
    }
    /// <summary>
    /// Culls entries for a light by testing five loop offsets, -2 to 2 steps of
    /// scaledLoopDirection, either against the light's sphere or against the planes of each culling
    /// split.
    /// </summary>
    [BurstCompile]
    struct LightCullObjectsAABB : IJobParallelFor
    {
        [ReadOnly] public bool shouldUseSphereCheck;
        [ReadOnly] public float4 lightPositionAndRange;
        
        [ReadOnly] public NativeArray<int> splitCounts;
        [ReadOnly] public int repeatTimesTotal;

        [ReadOnly]
        public NativeArray<LoopRendererBRG.VisibleInstance> visibleBufferIndices;
        
        [ReadOnly] public float3 scaledLoopDirection;

        [ReadOnly] public NativeArray<FrustumPlanes.PlanePacket4> cullingPlanes;
        [ReadOnly] public uint actualEntriesCount;
        
        [ReadOnly] public NativeArray<CullingEntry> entries;
        
        [WriteOnly] public NativeArray<CullingOutputEntry> output;

        public void Execute(int i)
        {
            ulong splitResults = 0;
            var sphereResult = false;
            
            // Results are ORed across all five offsets, so an entry counts as visible if any
            // shifted copy passes.
            for (int j = -2; j <= 2; j++) {
                var bounds1 = entries[i].bounds;
                bounds1.Center += scaledLoopDirection * j;
                // lightPositionAndRange carries the sphere center in xyz and its radius in w.
                sphereResult |= LoopRendererBRG.TestSphereAABB(lightPositionAndRange.xyz, lightPositionAndRange.w,
                    bounds1);
            
                splitResults |= FrustumPlanes.Intersect2NoPartialMulti(cullingPlanes, splitCounts, bounds1);
            }

            output[i] = new CullingOutputEntry {
                meshKey = entries[i].meshKey,
                splitVisibility = shouldUseSphereCheck ? (sphereResult ? 0xffffffff : 0x0) : splitResults, 
                mask = 0b00111110
            };
        }
    }

    #endregion
    
    /// <summary>
    /// Runs once per bounding box and records how many seams it crosses and in which directions.
    /// </summary>
    [BurstCompile]
    struct CheckCrossingSeams : IJobParallelFor
    {
        public bool loopingEnabled;
        public float seamOffset;
        public float3 loopDirection, loopSize;
        public LevelSettings.LoopSettings loopSettings;
        [ReadOnly] public NativeArray<AABB> bounds;
        [WriteOnly] public NativeArray<int> seamCount;
        [Unity.Collections.LowLevel.Unsafe.NativeDisableUnsafePtrRestriction]
        [WriteOnly] public unsafe float3* seams;

        public unsafe void Execute(int i)
        {
            // Each entry owns a fixed block of seven float3 slots, so seams must hold 7 *
            // bounds.Length values; entry 2 writes from element 14.
            var seamsPtr = seams + (7 * i);
            // IsCrossingSeam writes the directions through seamsPtr and returns their count, which
            // is stored for the culling pass.
            seamCount[i] = LoopRendererBRG.IsCrossingSeam(loopingEnabled, seamOffset, loopDirection, loopSize, bounds[i].Center, bounds[i].Extents, seamsPtr, loopSettings);
        }
    }

    /// <summary>
    /// Builds the list of transforms to upload; it runs single-threaded because every item appends
    /// through one shared write position.
    /// </summary>
    [BurstCompile]
    struct GatherDirtyTransforms : IJob
    {
        /// <summary>
        /// origin is the previously uploaded matrix and newOrigin the current one; comparing them
        /// detects movement.
        /// </summary>
        public struct Input
        {
            public int handle;
            public float4x4 origin;
            public float4x4 newOrigin;
            public LoopRendererBRG.LODProxyFlags flags;
            public float3 center;
        }
        
        /// <summary>
        /// When set, every input is queued and the flag and matrix checks are skipped.
        /// </summary>
        [ReadOnly] public bool forceUpdateAll;
        [ReadOnly] public NativeArray<Input> input;
        
        /// <summary>
        /// Must be at least input.Length long; only the first info[0] elements are meaningful.
        /// </summary>
        [WriteOnly] public NativeArray<UpdateTransforms.Input> toUpdate;
        
        [WriteOnly] public NativeArray<int> info;

        public void Execute()
        {
            var pos = 0;
            if (forceUpdateAll) {
                for (int i = 0; i < input.Length; i++) {
                    toUpdate[pos++] = new UpdateTransforms.Input {
                        handle = input[i].handle,
                        origin = input[i].newOrigin,
                        center = input[i].center
                    };
                }

                info[0] = input.Length;
                return;
            }
            
            for (var i = 0; i < input.Length; i++) {
                // Entries flagged for first upload are queued even if the matrix is unchanged, and
                // continue skips the comparison so they are not added twice.
                if ((input[i].flags & LoopRendererBRG.LODProxyFlags.RequireFirstUpload) == LoopRendererBRG.LODProxyFlags.RequireFirstUpload) {
                    toUpdate[pos++] = new UpdateTransforms.Input {
                        handle = input[i].handle,
                        origin = input[i].newOrigin,
                        center = input[i].center
                    };
                    continue;
                }

                // Exact float comparison, so any change to the matrix queues an update.
                if (!input[i].origin.Equals(input[i].newOrigin)) {
                    toUpdate[pos++] = new UpdateTransforms.Input {
                        handle = input[i].handle,
                        origin = input[i].newOrigin,
                        center = input[i].center
                    };
                }
            }

            // The count goes into info[0] so the next job knows how many toUpdate entries are
            // valid.
            info[0] = pos;
        }
    }
    
    /// <summary>
    /// Expands each queued transform into instanceCount translated copies along the three loop axes
    /// plus one untranslated copy, writing positions, packed matrices and packed inverses.
    /// </summary>
    [BurstCompile]
    struct UpdateTransforms : IJobParallelFor
    {
        public struct Input
        {
            public int handle;
            public float4x4 origin;
            public float3 center;
        }

        [ReadOnly] public float3 loopSize;
        [ReadOnly] public int instanceCount;

        [ReadOnly, NativeDisableParallelForRestriction] public NativeArray<int> info;
        [ReadOnly, NativeDisableParallelForRestriction] public NativeArray<Input> input;
        
        /// <summary>
        /// The parallel restriction is lifted because each invocation writes a block of
        /// instanceCount + 1 slots rather than only index i; blocks for different i do not overlap.
        /// </summary>
        [NativeDisableParallelForRestriction] [WriteOnly] public NativeArray<float3> positions;
        [NativeDisableParallelForRestriction] [WriteOnly] public NativeArray<float3x4> matrices;
        [NativeDisableParallelForRestriction] [WriteOnly] public NativeArray<float3x4> inverseMatrices;

        public void Execute(int i)
        {
            for (var axis = 0; axis < 3; axis++) {
                var direction = LoopRendererBRG.DirectionVectorFromIndex(axis);
                // The step along this axis is the length of loopSize scaled componentwise by the
                // axis direction.
                var distance = Vector3.Scale(loopSize, direction).magnitude;
                // Copies are split evenly among the three axes; with instanceCount 12 each axis
                // gets 4.
                var instancesPerAxis = instanceCount / 3;
                for (var copy = 0; copy < instancesPerAxis; copy++) {
                    var copyNumberPlusOne = copy + 1;
                    var halfWay = instancesPerAxis / 2;

                    // The first half of the copies step forward and the rest backward: with 4 per
                    // axis and halfWay 2, copies 0 to 3 are offset by +1, +2, -1 and -2 steps.
                    var directionMatrix = float4x4.Translate(
                        direction * distance * (copyNumberPlusOne > halfWay ? -(copyNumberPlusOne - halfWay) : copyNumberPlusOne)
                    );
                    // The translation is multiplied on the left, so it moves the object in world
                    // space after its own transform.
                    var originNew = math.mul(directionMatrix, input[i].origin);

                    var fillerOffset = i * (instanceCount + 1);
                    // Blocks have a stride of instanceCount + 1; with instanceCount 12, input 1,
                    // axis 2 and copy 3 land at 13 + 8 + 3 = 24.
                    var index = fillerOffset + instancesPerAxis * axis + copy;
                    
                    ref var p = ref positions.GetRef(index);
                    ref var m = ref matrices.GetRef(index);
                    ref var im = ref inverseMatrices.GetRef(index);
                    
                    // Every copy keeps the untranslated center in positions; only the matrices are
                    // shifted.
                    p = input[i].center;
                    m = LoopRendererBRG.PackMatrix(originNew);
                    im = LoopRendererBRG.PackMatrix(math.inverse(originNew));
                }
            }
            // The last slot of each block holds the original transform; for input 1 with
            // instanceCount 12 that is index 25.
            var origo = i * (instanceCount + 1) + instanceCount;
            
            ref var p0 = ref positions.GetRef(origo);
            ref var m0 = ref matrices.GetRef(origo);
            ref var im0 = ref inverseMatrices.GetRef(origo);
            
            p0 = input[i].center;
            m0 = LoopRendererBRG.PackMatrix(input[i].origin);
            im0 = LoopRendererBRG.PackMatrix(math.inverse(input[i].origin));
        }
    }

    /// <summary>
    /// For each job index i, copies entryCount[i] spherical harmonics, converted to SHCoefficients,
    /// together with the matching occlusion values.
    /// </summary>
    [BurstCompile]
    public struct ArrangeSHResults : IJobParallelFor
    {
        [ReadOnly] [NativeDisableUnsafePtrRestriction] public unsafe uint* entryCount;
        [ReadOnly] [NativeDisableUnsafePtrRestriction] public unsafe SphericalHarmonicsL2** immediateSH;
        [ReadOnly] [NativeDisableUnsafePtrRestriction] public unsafe float4** immediateProbesOcclusion;
        
        [WriteOnly] [NativeDisableUnsafePtrRestriction] public unsafe SHCoefficients** outputSH;
        [WriteOnly] [NativeDisableUnsafePtrRestriction] public unsafe float4** outputProbesOcclusion;
        
        public unsafe void Execute(int i)
        {
            // Each pointer-to-pointer holds one array per job index; the inner arrays must hold at
            // least entryCount[i] elements.
            var imSH = immediateSH[i];
            var imOcc = immediateProbesOcclusion[i];
            var outSH = outputSH[i];
            var outOcc = outputProbesOcclusion[i];
            
            for (var j = 0; j < entryCount[i]; j++) {
                outSH[j] = new SHCoefficients(imSH[j]);
                outOcc[j] = imOcc[j];
            }
        }
    }
}
