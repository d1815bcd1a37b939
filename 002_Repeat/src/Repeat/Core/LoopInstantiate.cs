/*
 * Makes repeated copies of the decals, particle systems, visual effects, lights and reflection
 * probes found under this object so that they appear to wrap around the loop cube. Start finds
 * each supported component and spawns two kinds of copies for it: axis copies at whole multiples
 * of loopCube.loopSize in each of the six directions, and a pool of hidden seam copies. Every
 * frame, Update moves both kinds to follow their source. Seam copies are switched on only for the
 * offsets that LoopRendererBRG.IsCrossingSeam reports, while LoopState events decide which axis's
 * copies are active. All of this works through the instances dictionary, which is filled once in
 * Start.
 */
using System;
using System.Collections.Generic;
using Repeat.Stores;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.VFX;
using Unity.Mathematics;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Collections;

namespace Repeat.Core
{
    public class LoopInstantiate : MonoBehaviour
    {
        /// <summary>
        /// Number of copies per direction for types that have no entry in LoopCountPerType.
        /// </summary>
        public int loopCount;
        public Vector3 loopDirection;
        /// <summary>
        /// Passed unchanged to LoopRendererBRG.IsCrossingSeam each frame along with the loop size
        /// and source extents.
        /// </summary>
        public float seamOffset = -3f;

        /// <summary>
        /// Keyed by the source GameObject, so a GameObject can hold only one instanced component: a
        /// second Add with the same key throws.
        /// </summary>
        private Dictionary<GameObject, Descriptor> instances = new Dictionary<GameObject, Descriptor>();
        private LoopCube loopCube;

        /// <summary>
        /// All copies made for one source component. Each direction array holds copies at 1, 2, …
        /// loopSize steps away, and seamInstances is a pool that UpdateInstancesPosition moves and
        /// toggles.
        /// </summary>
        public class Descriptor
        {
            public Component[] instancesPositiveX; // instances to [..x+2 x+1 positions]
            public Component[] instancesPositiveY;
            public Component[] instancesPositiveZ;
            public Component[] instancesNegativeX;
            public Component[] instancesNegativeY;
            public Component[] instancesNegativeZ;
            public uint usedSeamInstances;
            /// <summary>
            /// Seam copies left active by the previous frame; they are compared with this frame's
            /// set so copies that are no longer needed get switched off.
            /// </summary>
            public List<Component> enabledSeamInstances = new List<Component>();
            public Component[] seamInstances;
            public Component source;
            public Type sourceType;
            public GameObject sourceGameObject;
        }

        /// <summary>
        /// Start searches the children for exactly these component types, inactive children
        /// included.
        /// </summary>
        private readonly Type[] SupportedTypes =
        {
            typeof(DecalProjector),
            typeof(ParticleSystem),
            typeof(VisualEffect),
            typeof(HDAdditionalLightData),
            typeof(HDAdditionalReflectionData)
        };

        /// <summary>
        /// Looked up by the source's exact runtime type. DecalProjector and
        /// HDAdditionalReflectionData have no entry, so they get loopCount copies; for example,
        /// with loopCount 3 a decal gets 18 axis copies and 126 seam copies.
        /// </summary>
        private readonly Dictionary<Type, int> LoopCountPerType = new Dictionary<Type, int>()
        {
            { typeof(ParticleSystem), 2 },
            { typeof(VisualEffect), 2 },
            { typeof(HDAdditionalLightData), 2 },
        };

        private Dictionary<Type, GameObject[]> sourceObjectsOfType = new Dictionary<Type, GameObject[]>();
        private Dictionary<GameObject, Component[]> spawnedComponents = new Dictionary<GameObject, Component[]>();
        /// <summary>
        /// Only filled for sources that carry a NotifyLoopInstantiate; the id is the source
        /// component's GetInstanceID cast to ulong.
        /// </summary>
        private Dictionary<ulong, GameObject> groupIdToRootObject = new Dictionary<ulong, GameObject>();

        /// <summary>
        /// Unknown ids are ignored, so a caller can pass an id without checking that the group
        /// exists.
        /// </summary>
        public void SetInstanceEnabledById(ulong instanceGroupId, bool isEnabled)
        {
            if (!groupIdToRootObject.ContainsKey(instanceGroupId))
            {
                return;
            }

            SetInstanceEnabled(groupIdToRootObject[instanceGroupId], isEnabled);
        }
        
        /// <summary>
        /// Switches only the six axis arrays, not the seam copies. The next UpdateInstancesEnabled
        /// call sets the axis copies again from the loop direction and the source's active state.
        /// </summary>
        public void SetInstanceEnabled(GameObject gameObject, bool value)
        {
            if (!instances.ContainsKey(gameObject))
            {
                return;
            }
            
            foreach (var instance in instances[gameObject].instancesPositiveX)
            {
                instance.gameObject.SetActive(value);
            }

            foreach (var instance in instances[gameObject].instancesPositiveY)
            {
                instance.gameObject.SetActive(value);
            }
            
            foreach (var instance in instances[gameObject].instancesPositiveZ)
            {
                instance.gameObject.SetActive(value);
            }
            
            foreach (var instance in instances[gameObject].instancesNegativeX)
            {
                instance.gameObject.SetActive(value);
            }
            
            foreach (var instance in instances[gameObject].instancesNegativeY)
            {
                instance.gameObject.SetActive(value);
            }
            
            foreach (var instance in instances[gameObject].instancesNegativeZ)
            {
                instance.gameObject.SetActive(value);
            }
        }
        
        private void OnEnable()
        {
            LoopState.OnLoopStateChanged += OnLoopStateChanged;
            LoopState.OnLoopStateChangeFinished += OnLoopStateChangeFinished;
        }

        private void OnDisable()
        {
            LoopState.OnLoopStateChanged -= OnLoopStateChanged;
            LoopState.OnLoopStateChangeFinished -= OnLoopStateChangeFinished;
        }

        /// <summary>
        /// A new direction takes effect on the copies at once. A change to None is applied in
        /// OnLoopStateChangeFinished instead, so the copies stay visible until the transition ends.
        /// </summary>
        private void OnLoopStateChanged(SelectedLoop direction, Vector3 directionVector)
        {
            loopDirection = directionVector;

            if (direction != SelectedLoop.None)
            {
                UpdateInstancesEnabled();
            }
        }
        
        private void OnLoopStateChangeFinished()
        {
            if (LoopState.CurrentLoopDirection == SelectedLoop.None)
            {
                UpdateInstancesEnabled();
            }
        }

        /// <summary>
        /// LoopCube must be present in the scene before this runs, because SpawnInstances reads its
        /// loopSize. The final call hides every axis copy that does not match the current loop
        /// direction.
        /// </summary>
        private void Start()
        {
            loopCube = FindObjectOfType<LoopCube>();
            
            foreach (var type in SupportedTypes)
            {
                var instancesOfType = GetComponentsInChildren(type, true);

                foreach (var instance in instancesOfType)
                {
                    // The criteria check always returns true, so every supported component that is
                    // found gets copies.
                    if (MeetsCriteriaForInstancing(type, instance))
                    {
                        SpawnInstances(instance);
                    }
                }
            }
            
            UpdateInstancesEnabled();
        }
        
        private void Update()
        {
            UpdateInstancesPosition();
        }

        /// <summary>
        /// Builds the descriptor for one source. The seam pool has instanceCount × 42 slots: up to
        /// 7 seam offsets × 6 directions × instanceCount. For example, 2 copies per direction give
        /// 84 seam copies. This is enough for the largest index UpdateInstancesPosition writes,
        /// which is 42n − 1.
        /// </summary>
        private void SpawnInstances<T>(T source) where T : Component
        {
            var notifier = source.GetComponent<NotifyLoopInstantiate>();

            if (notifier)
            {
                // The source gets its group id before the copies are instantiated, so
                // SetInstanceEnabledById can reach this group later.
                notifier.instanceGroupId = (ulong)source.GetInstanceID();
                groupIdToRootObject[notifier.instanceGroupId] = source.gameObject;
            }

            var descriptor = new Descriptor();
            var instanceCount = loopCount;
            
            if (LoopCountPerType.ContainsKey(source.GetType()))
            {
                instanceCount = LoopCountPerType[source.GetType()];
            }
            
            descriptor.source = source;
            descriptor.sourceType = source.GetType();
            descriptor.sourceGameObject = source.gameObject;
            descriptor.instancesPositiveX = new Component[instanceCount];
            descriptor.instancesPositiveY = new Component[instanceCount];
            descriptor.instancesPositiveZ = new Component[instanceCount];
            descriptor.instancesNegativeX = new Component[instanceCount];
            descriptor.instancesNegativeY = new Component[instanceCount];
            descriptor.instancesNegativeZ = new Component[instanceCount];
            descriptor.seamInstances = new Component[instanceCount * 7 * 3 * 2]; // 7 instance width times 3 axis 1 copy of the instance per axis on seam edges

            // Clones the whole source GameObject under this transform, at the source position plus
            // the offset. The clone takes the source's world scale as its local scale and starts
            // with the same active state as the source.
            Func<Vector3, T> _spawnLoopInstance = offset =>
            {
                var instance = Instantiate(descriptor.sourceGameObject, source.transform.position + offset, source.transform.rotation, transform);

                instance.transform.localScale = source.transform.lossyScale;
                instance.SetActive(source.gameObject.activeInHierarchy);

                return instance.GetComponent<T>();
            };

            // Copy i sits (i + 1) loop sizes from the source, so index 0 is the nearest neighbour
            // in each direction.
            for (var i = 0; i < instanceCount; i++)
            {
                descriptor.instancesPositiveX[i] = _spawnLoopInstance(math.float3(1, 0, 0) * loopCube.loopSize * (i + 1));
                descriptor.instancesNegativeX[i] = _spawnLoopInstance(math.float3(-1, 0, 0) * loopCube.loopSize * (i + 1));
                descriptor.instancesPositiveY[i] = _spawnLoopInstance(math.float3(0, 1, 0) * loopCube.loopSize * (i + 1));
                descriptor.instancesNegativeY[i] = _spawnLoopInstance(math.float3(0, -1, 0) * loopCube.loopSize * (i + 1));
                descriptor.instancesPositiveZ[i] = _spawnLoopInstance(math.float3(0, 0, 1) * loopCube.loopSize * (i + 1));
                descriptor.instancesNegativeZ[i] = _spawnLoopInstance(math.float3(0, 0, -1) * loopCube.loopSize * (i + 1));
            }

            for (var i = 0; i < descriptor.seamInstances.Length; i++)
            {
                // Seam copies are spawned at the source position and then deactivated; they only
                // appear once a seam offset claims them.
                descriptor.seamInstances[i] = _spawnLoopInstance(math.float3(0, 0, 0));
                descriptor.seamInstances[i].gameObject.SetActive(false);
            }

            instances.Add(descriptor.sourceGameObject, descriptor);
        }
        
        /// <summary>
        /// Runs every frame. It first places the axis copies, then works out which seam copies are
        /// needed from the seam offsets and switches only those whose state must change.
        /// </summary>
        unsafe private void UpdateInstancesPosition()
        {
            foreach (var entry in instances.Values)
            {
                var entryInstanceCount = entry.instancesPositiveX.Length;
                var sourcePosition = (float3)entry.sourceGameObject.transform.position;

                for (var i = 0; i < entryInstanceCount; i++)
                {
                    entry.instancesPositiveX[i].transform.position = sourcePosition + math.float3(1, 0, 0) * loopCube.loopSize * (i + 1);
                    entry.instancesNegativeX[i].transform.position = sourcePosition + math.float3(-1, 0, 0) * loopCube.loopSize * (i + 1);
                    entry.instancesPositiveY[i].transform.position = sourcePosition + math.float3(0, 1, 0) * loopCube.loopSize * (i + 1);
                    entry.instancesNegativeY[i].transform.position = sourcePosition + math.float3(0, -1, 0) * loopCube.loopSize * (i + 1);
                    entry.instancesPositiveZ[i].transform.position = sourcePosition + math.float3(0, 0, 1) * loopCube.loopSize * (i + 1);
                    entry.instancesNegativeZ[i].transform.position = sourcePosition + math.float3(0, 0, -1) * loopCube.loopSize * (i + 1);
                }
                
                // Scratch buffer for up to 7 offsets in loop-cube units. IsCrossingSeam fills it
                // and returns how many entries it wrote.
                var offsets = (float3*)UnsafeUtility.Malloc(sizeof(float3) * 7, 4, Allocator.Temp);
                var offsetCount = LoopRendererBRG.IsCrossingSeam(LoopState.CurrentLoopDirection != SelectedLoop.None, seamOffset, LoopState.CurrentLoopDirectionVector, loopCube.loopSize, sourcePosition, GetExtents(entry.sourceType, entry.source), offsets, LevelSettings.Loop);
                var enabledInstances = new List<Component>();
                var toEnableInstances = new List<Component>();
                var toDisableInstances = new List<Component>();
                
                // Sorts each requested copy: already active and wanted → enabledInstances,
                // inactive and wanted → toEnableInstances, active and not wanted →
                // toDisableInstances. Calling SetActive only on these changes avoids switching
                // copies that are already in the right state.
                Action<Component, bool> _funcSetActive = (instance, state) =>
                {
                    if (state)
                    {
                        if (instance.gameObject.activeSelf)
                        {
                            enabledInstances.Add(instance);
                        }
                        else if (!instance.gameObject.activeSelf)
                        {
                            toEnableInstances.Add(instance);
                        }
                    }
                    else if (instance.gameObject.activeSelf)
                    {
                        toDisableInstances.Add(instance);
                    }
                };

                for (var i_offsetCount = 0; i_offsetCount < offsetCount; i_offsetCount++)
                {
                    // Each seam offset owns a block of entryInstanceCount × 6 slots. For example,
                    // with 2 copies per direction, offset 1 starts at slot 12, and j = 1 uses
                    // slots 18 to 23.
                    var copyOffset = i_offsetCount * entryInstanceCount * 6;

                    // Starts at j = 1 because the j = 0 position in each block holds the shifted
                    // source itself. Seam copies therefore reach out to instanceCount − 1 steps,
                    // one fewer than the axis copies.
                    for (var j = 1; j < entryInstanceCount; j++)
                    {
                        var posXIndex = copyOffset + (j * 6);       
                        var negXIndex = copyOffset + (j * 6) + 3;
                        var posYIndex = copyOffset + (j * 6) + 1;       
                        var negYIndex = copyOffset + (j * 6) + 4;
                        var posZIndex = copyOffset + (j * 6) + 2;      
                        var negZIndex = copyOffset + (j * 6) + 5;
                        
                        // These copies follow the source's activeInHierarchy, so when the source
                        // is hidden its seam neighbours are switched off too.
                        _funcSetActive(entry.seamInstances[posXIndex], entry.sourceGameObject.activeInHierarchy);
                        _funcSetActive(entry.seamInstances[negXIndex], entry.sourceGameObject.activeInHierarchy);
                        _funcSetActive(entry.seamInstances[posYIndex], entry.sourceGameObject.activeInHierarchy);
                        _funcSetActive(entry.seamInstances[negYIndex], entry.sourceGameObject.activeInHierarchy);
                        _funcSetActive(entry.seamInstances[posZIndex], entry.sourceGameObject.activeInHierarchy);
                        _funcSetActive(entry.seamInstances[negZIndex], entry.sourceGameObject.activeInHierarchy);
                        
                        // The seam offset is scaled by loopSize and added to the source's
                        // axis-copy position j steps away.
                        entry.seamInstances[posXIndex].transform.position = offsets[i_offsetCount] * loopCube.loopSize + (sourcePosition + math.float3(1, 0, 0) * loopCube.loopSize * (j));
                        entry.seamInstances[negXIndex].transform.position = offsets[i_offsetCount] * loopCube.loopSize + (sourcePosition - math.float3(1, 0, 0) * loopCube.loopSize * (j));
                        entry.seamInstances[posYIndex].transform.position = offsets[i_offsetCount] * loopCube.loopSize + (sourcePosition + math.float3(0, 1, 0) * loopCube.loopSize * (j));
                        entry.seamInstances[negYIndex].transform.position = offsets[i_offsetCount] * loopCube.loopSize + (sourcePosition - math.float3(0, 1, 0) * loopCube.loopSize * (j));
                        entry.seamInstances[posZIndex].transform.position = offsets[i_offsetCount] * loopCube.loopSize + (sourcePosition + math.float3(0, 0, 1) * loopCube.loopSize * (j));
                        entry.seamInstances[negZIndex].transform.position = offsets[i_offsetCount] * loopCube.loopSize + (sourcePosition - math.float3(0, 0, 1) * loopCube.loopSize * (j));
                    }

                    var mainInstanceIndex = i_offsetCount * entryInstanceCount * 6;
                    
                    // Unlike its neighbours, the shifted source copy is requested as active even
                    // when the source itself is inactive.
                    _funcSetActive(entry.seamInstances[mainInstanceIndex], true);
                    entry.seamInstances[mainInstanceIndex].transform.position = offsets[i_offsetCount] * loopCube.loopSize + sourcePosition;
                }

                // Update state of currently enabled instances
                for (var i = 0; i < entry.enabledSeamInstances.Count; i++)
                {
                    // Any copy that was active last frame but was not confirmed this frame no
                    // longer covers a seam offset, so it is queued for disabling.
                    if (!enabledInstances.Contains(entry.enabledSeamInstances[i]))
                    {
                        toDisableInstances.Add(entry.enabledSeamInstances[i]);
                    }
                }
                
                for (var i = 0; i < toEnableInstances.Count; i++)
                {
                    var instance = toEnableInstances[i];
                    
                    instance.gameObject.SetActive(true);
                    // Newly enabled copies join the set here, after the comparison above, so next
                    // frame they count as already enabled.
                    enabledInstances.Add(instance);
                }

                for (var i = 0; i < toDisableInstances.Count; i++)
                {
                    toDisableInstances[i].gameObject.SetActive(false);
                }
                
                // Replaces last frame's set; copies switched off above are not in it.
                entry.enabledSeamInstances = enabledInstances;
            }
        }

        /// <summary>
        /// Only the axis that matches the current loop direction gets visible copies, and only
        /// while the source is active in the hierarchy. With direction None, all axis copies are
        /// hidden. Seam copies are not touched here.
        /// </summary>
        private void UpdateInstancesEnabled()
        {
            foreach (var entry in instances.Values)
            {
                var entryInstanceCount = entry.instancesPositiveX.Length;
                var xInstancesEnabled = LoopState.CurrentLoopDirection == SelectedLoop.LeftRight;
                var yInstancesEnabled = LoopState.CurrentLoopDirection == SelectedLoop.UpDown;
                var zInstancesEnabled = LoopState.CurrentLoopDirection == SelectedLoop.ForwardBack;

                for (var i = 0; i < entryInstanceCount; i++)
                {
                    entry.instancesPositiveX[i].gameObject.SetActive(entry.sourceGameObject.activeInHierarchy & xInstancesEnabled);
                    entry.instancesNegativeX[i].gameObject.SetActive(entry.sourceGameObject.activeInHierarchy & xInstancesEnabled);
                    entry.instancesPositiveY[i].gameObject.SetActive(entry.sourceGameObject.activeInHierarchy & yInstancesEnabled);
                    entry.instancesNegativeY[i].gameObject.SetActive(entry.sourceGameObject.activeInHierarchy & yInstancesEnabled);
                    entry.instancesPositiveZ[i].gameObject.SetActive(entry.sourceGameObject.activeInHierarchy & zInstancesEnabled);
                    entry.instancesNegativeZ[i].gameObject.SetActive(entry.sourceGameObject.activeInHierarchy & zInstancesEnabled);
                }
            }
        }

        private bool MeetsCriteriaForInstancing(Type type, Component instance)
        {
            return true;
        }

        /// <summary>
        /// Gives the size passed to the seam test. For a light it is a cube of the Light's range on
        /// each axis, taken from the Light on the same GameObject. Every other type uses a unit
        /// size of 1 on each axis.
        /// </summary>
        private float3 GetExtents(Type type, Component instance)
        {
            switch (type)
            {
                case { } t when t == typeof(HDAdditionalLightData):
                    {
                        var instanceLight = instance.GetComponent<Light>();

                        return math.float3(instanceLight.range, instanceLight.range, instanceLight.range);
                    }
                default:
                    return math.float3(1, 1, 1);
            }            
        }
    }
}
