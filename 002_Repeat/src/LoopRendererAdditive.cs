/*
 * Makes the contents of a loop cube look endlessly repeated by drawing extra copies of every child
 * mesh each frame with Graphics.DrawMesh. Seam copies are drawn when a mesh's bounds come near a
 * cube face, and stacked copies are drawn along the chosen loop axis. Lights, reflection probes,
 * decals and local volumetric fogs are cloned once in Start as hidden, disabled GameObjects, then
 * switched on and placed along the loop axis. The mesh cache is rebuilt in OnEnable and edited by
 * RegisterMesh and UnregisterMesh. Static loop-state events set the axis and height, and player
 * edge crossings move currentPlayerPosition.y, which sets how many stacked copies go above and
 * below.
 */
using System;
using System.Linq;
using Obi;
using Unity.Collections;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using Debug = UnityEngine.Debug;
using FlagsAttribute = System.FlagsAttribute;
using Object = UnityEngine.Object;
using UnsafeUtility = Unity.Collections.LowLevel.Unsafe.UnsafeUtility;

/// <summary>
/// ExecuteAlways makes OnEnable, Start and Update run in edit mode as well, so the copies and
/// shader globals are also produced outside play mode.
/// </summary>
[ExecuteAlways]
public class LoopRendererAdditive : MonoBehaviour
{
   
    
    #region Settings
    /// <summary>
    /// Read in two ways. The spawn methods clone Max(x, y, z) * 2 instances per source, so (4,4,4)
    /// gives 8. SetEnabledGenericBehaviour and RenderLoopedInstnaces use only the component along
    /// the active axis.
    /// </summary>
    public Vector3Int repeatTimes = new Vector3Int(4, 4, 4);
    /// <summary>
    /// Expected to be a signed unit axis. Seam directions equal to it or its negation are skipped
    /// while looping, because the stacked copies along this axis already cover that side.
    /// </summary>
    public Vector3 loopAxis = Vector3.right;
    /// <summary>
    /// Subtracted from the extents in the near-face test and added in the far-face test, so a
    /// negative value widens the seam band. With extents.x 1 and -3, any centre with x below 4 gets
    /// a copy.
    /// </summary>
    public float seamOffset = -3f;
    /// <summary>
    /// Bit flags that gate seam directions in Update and RenderLoop. A direction is dropped if any
    /// of its non-zero components lies on an axis whose bit is clear.
    /// </summary>
    [FlagsAttribute] public enum Axis { X = 0b001, Y = 0b010, Z = 0b100 };
    public Axis loopOnAxes = Axis.X | Axis.Y | Axis.Z;
    
    /// <summary>
    /// Its loopSize is read every frame. IsCrossingSeam compares world-space bounds with 0 and
    /// loopSize, so the cube is treated as spanning [0, loopSize] on each axis.
    /// </summary>
    public LoopCube loopCube;
    /// <summary>
    /// Only y is used. Update draws height - y stacked copies on the positive side and y copies on
    /// the negative side.
    /// </summary>
    public Vector3Int currentPlayerPosition;

    /// <summary>
    /// Number of stacked layers. Update indexes light clones up to 2 * height - 1, so height must
    /// stay at or below the largest repeatTimes component for those indices to fit the clone
    /// arrays.
    /// </summary>
    public int height = 1;

    private bool IsLoopingEnabled = true;

    #endregion
    
    #region Cache definitions
    /// <summary>
    /// Bit flags stored per cached mesh and tested with HasFlag when drawing.
    /// </summary>
    public enum MeshFlags
    {
        /// <summary>
        /// Copied from renderer.receiveShadows at caching time and passed to Graphics.DrawMesh.
        /// </summary>
        ReceiveShadows = 1 << 0,
        /// <summary>
        /// Set for Obi rope renderers. Drawing then reads filter.sharedMesh each frame instead of
        /// the mesh captured at registration.
        /// </summary>
        IsDynamic = 1 << 1,
    }
    
    /// <summary>
    /// Snapshot of a renderer taken at registration. Materials and shadow casting mode are read
    /// once, so later changes on the renderer are not reflected in the copies. The mesh is also
    /// read once unless IsDynamic is set.
    /// </summary>
    public struct MeshRenderingInfo
    {
        public GameObject gameObject;
        public Transform transform;
        public Material[] materials;
        public Mesh mesh;
        public MeshRenderer renderer;
        public MeshFilter filter;
        /// <summary>
        /// Refilled from the renderer with GetPropertyBlock before each draw, so per-renderer
        /// overrides carry over to the copies.
        /// </summary>
        public MaterialPropertyBlock propertyBlock;
        public ShadowCastingMode shadowCastingMode;
        /// <summary>
        /// Null for most objects. When present, ApplyOverrideMatrixOffset replaces the whole matrix
        /// instead of translating the object's own matrix.
        /// </summary>
        public LoopTransformOverrideBase transformOverride;
        public MeshFlags flags;
    }

    /// <summary>
    /// Pairs a scene component with its hidden clones. Callers treat instanced as two blocks: the
    /// first holds the positive offsets 1..n and the next n entries the matching negative offsets,
    /// with n chosen by the caller.
    /// </summary>
    public abstract class GenericInstancingInfo<T>
    {
        public T source;
        public T[] instanced;
        /// <summary>
        /// Compared with the requested axis when enabling. While they differ, the clones are
        /// repositioned. GetGenericBehaviours starts it at zero.
        /// </summary>
        public Vector3 axis;
    }
    
    /// <summary>
    /// Keeps the HDRP per-light data next to each Light because the volumetric flag is set on
    /// HDAdditionalLightData, not on Light.
    /// </summary>
    public class LightInfo : GenericInstancingInfo<Light>
    {
        public HDAdditionalLightData sourceHDLight;

        /// <summary>
        /// Filled in parallel with instanced, so the same index refers to the same clone in both
        /// arrays.
        /// </summary>
        public HDAdditionalLightData[] instancedHDLights;
    }
    
    /// <summary>
    /// These empty subclasses fix the type argument so GetGenericBehaviours and GetGenericRenderers
    /// can construct them through the new() constraint.
    /// </summary>
    public class ParticleSystemInfo : GenericInstancingInfo<ParticleSystemRenderer> { }
    public class ReflectionProbeInfo : GenericInstancingInfo<ReflectionProbe> { }
    public class DecalInfo : GenericInstancingInfo<DecalProjector> { }
    public class LocalVolumetricFogInfo : GenericInstancingInfo<LocalVolumetricFog> { }
    #endregion
    
    #region Cache data
    
    /// <summary>
    /// Fixed capacity of the mesh cache. The array is never grown, so registering more meshes than
    /// this throws IndexOutOfRangeException.
    /// </summary>
    private const int MaxObjectCount = 32768;
    
    /// <summary>
    /// Size of the temporary direction buffer. IsCrossingSeam writes at most seven entries (three
    /// faces, three edges and one corner).
    /// </summary>
    private const int MaxSeamDirections = 32;

    /// <summary>
    /// Only the first meshRendererCount entries are valid. The rest are stale or default.
    /// </summary>
    private readonly MeshRenderingInfo[] meshRenderers = new MeshRenderingInfo[MaxObjectCount];
    private uint meshRendererCount = 0;

    private LightInfo[] lights;
    private ReflectionProbeInfo[] reflectionProbes;
    private DecalInfo[] decals;
    private LocalVolumetricFogInfo[] LocalVolumetricFogs;

    
    private int layer;
    
    #endregion
    
    #region Get objects

    /// <summary>
    /// The callback receives the complete shifted matrix, not just the offset, plus the caller's
    /// data object unchanged.
    /// </summary>
    public delegate void RenderLoopedInstancesDelegate(Matrix4x4 offset, object data);
    
    /// <summary>
    /// Lets other code draw its own content with the same copies this component uses. Seam copies
    /// come from the given bounds, without the loopOnAxes filter. Then count copies are drawn on
    /// each side of loopAxis, where count is the repeatTimes component along that axis. It does not
    /// use height or currentPlayerPosition.
    /// </summary>
    public void RenderLoopedInstnaces(RenderLoopedInstancesDelegate callback, object data, Matrix4x4 matrixOrigin, Bounds bounds, LoopTransformOverrideBase transofrmOverride = null)
    {
        // Allocator.Temp memory is released automatically at the end of the frame, so no Dispose
        // is needed.
        NativeArray<Vector3> outAxes = new NativeArray<Vector3>(MaxSeamDirections, Allocator.Temp);

        // Render per corner and edge
        int crossSeams;
        // Do corners
        {
            crossSeams = IsCrossingSeam(bounds.center, bounds.extents, ref outAxes);
        
            for (int i = 0; i < crossSeams; ++i)
            {
                var axis = outAxes[i];

                var matrix = matrixOrigin;

                // Scales per component, so a diagonal direction gets a per-axis shift. With
                // loopSize (10,5,8) and axis (1,0,-1), the offset is (10,0,-8).
                var offset = Vector3.Scale(loopCube.loopSize, axis);
            
                if (IsLoopingEnabled && ((axis == loopAxis) || (-axis == loopAxis)) )
                    continue;

                if (transofrmOverride == null)
                {
                    ApplyMatrixOffset(ref matrix, offset);
                }
                else
                {
                    ApplyOverrideMatrixOffset(ref matrix, offset, transofrmOverride);
                }
            
                callback(matrix, data);
            }
        }

        if (IsLoopingEnabled == false)
            return;

        // The camera only gates the stacked copies. With no main camera, only the seam copies
        // above are emitted.
        var camera = Camera.main;

        if (!camera)
            return;

        // loopAxis up with repeatTimes (4,4,4) gives 4, so eight callbacks follow: four above and
        // four below. Taking the magnitude keeps the count positive for a negative axis.
        int count = Mathf.RoundToInt(Vector3.Scale(repeatTimes, loopAxis).magnitude);
        var loopSize = Vector3.Scale(loopCube.loopSize, loopAxis).magnitude;

        for (int i = 1; i <= count; ++i)
        {
            var positive = matrixOrigin;
            var negative = matrixOrigin;

            // The i-th copy sits at i whole cube lengths. With loopSize 10, i = 2 gives offsets
            // +20 and -20.
            var positiveOffset = loopAxis * loopSize * i;
            var negativeOffset = loopAxis * (-loopSize) * i;

            if (transofrmOverride == null)
            {
                ApplyMatrixOffset(ref positive, positiveOffset);
                ApplyMatrixOffset(ref negative, negativeOffset);
            }
            else
            {
                ApplyOverrideMatrixOffset(ref positive, positiveOffset, transofrmOverride);
                ApplyOverrideMatrixOffset(ref negative, negativeOffset, transofrmOverride);
            }
            
            callback(positive, data);
            callback(negative, data);
        }
    }
    
    /// <summary>
    /// Only stores the axis. The clones are repositioned later, when OnEnableLooping passes the new
    /// axis to SetEnabledGenericBehaviour.
    /// </summary>
    public void EnableInAxis(Vector3 axis)
    {
        loopAxis = axis;
    }

    /// <summary>
    /// Each added loop grows the stack by one and switches the loop to the vertical axis.
    /// </summary>
    public void AddLoop()
    {
        height++;
        EnableInAxis(Vector3.up);
    }

    /// <summary>
    /// Any crossing whose y is zero or negative counts as a step down, including purely horizontal
    /// directions.
    /// </summary>
    public void OnPlayerPorted(Vector3 dir)
    {
        if (dir.y > 0)
            currentPlayerPosition += Vector3Int.up;
        else
            currentPlayerPosition +=  Vector3Int.down;
    }
    #endregion

    #region Management
    /// <summary>
    /// Requires a MeshFilter on o, since its sharedMesh is read without a check. It appends without
    /// checking capacity. The returned copy is what UnregisterMesh later looks up by value.
    /// </summary>
    public MeshRenderingInfo RegisterMesh(GameObject o, MeshRenderer renderer)
    {
        var filter = o.GetComponent<MeshFilter>();
        
        var cached = new MeshRenderingInfo
        {
            gameObject = o,
            mesh = filter.sharedMesh,
            filter = filter,
            transform = o.transform,
            materials = renderer.sharedMaterials,
            renderer = renderer,
            propertyBlock = new MaterialPropertyBlock(),
            shadowCastingMode = renderer.shadowCastingMode,
            transformOverride = o.GetComponent<LoopTransformOverrideBase>()
        };

        if (renderer.receiveShadows)
            cached.flags |= MeshFlags.ReceiveShadows;

        if (MeshIsDynamic(o))
            cached.flags |= MeshFlags.IsDynamic;
        
        meshRenderers[meshRendererCount++] = cached;
        

        return cached;
    }

    /// <summary>
    /// Array.IndexOf compares the struct field by field, so the argument must match the stored
    /// entry exactly. An entry that is not found gives -1 and makes ConstrainedCopy throw. Later
    /// entries shift down one slot. A call to GetMeshRenderers, for example in OnEnable, resets the
    /// list and discards registered meshes.
    /// </summary>
    public void UnregisterMesh(MeshRenderingInfo i)
    {
        int index = Array.IndexOf(meshRenderers, i);
        
        Array.ConstrainedCopy(meshRenderers, index + 1, meshRenderers, index, meshRenderers.Length - index - 1);
        meshRendererCount--;
    }

    #endregion

    
    #region Unity Callbacks
    
    // Called when a loop direction is selected
    private void OnEnableLooping()
    {
        Debug.Log("GO");

        // The index is the 0-based step along the axis, and the callback runs for both the
        // positive and the negative clone. Steps 0 to 2 copy the source's shadows and range. From
        // step 3 on, shadows are off and the range is a third (30 becomes 10). From step 4 on,
        // volumetrics are off. The HD data is read from both halves of instancedHDLights, so
        // SpawnLightsHDRP must have filled it.
        SetEnabledGenericBehaviour<Light, LightInfo>(lights, loopAxis, true, (info, instance, index, total) =>
        {
            var hdLight = info.instancedHDLights[index];
            var hdLightShadow = info.instancedHDLights[index + total];

            instance.shadows = info.source.shadows;
            instance.renderMode = info.source.renderMode;
            instance.shadowResolution = info.source.shadowResolution;
            instance.range = info.source.range;

            if (index > 2)
            {
                instance.shadows = LightShadows.None;
                instance.range = info.source.range / 3.0f;
            }

            if (index > 3)
            {

                hdLight.affectsVolumetric = false;
                hdLightShadow.affectsVolumetric = false;
                return;
            }
            
            hdLight.affectsVolumetric = info.sourceHDLight.affectsVolumetric;
            hdLightShadow.affectsVolumetric = info.sourceHDLight.affectsVolumetric;
        });

        SetEnabledGenericBehaviour<ReflectionProbe, ReflectionProbeInfo>(reflectionProbes, loopAxis, true, (info, instance, index, total) =>
        {
            return;
        });
        
        SetEnabledGenericBehaviour<DecalProjector, DecalInfo>(decals, loopAxis, true, (info, instance, index, total) =>
        {
            return;

        });
        
        // A null callback is allowed, because SetEnabledGenericBehaviour invokes it with ?.
        SetEnabledGenericBehaviour<LocalVolumetricFog, LocalVolumetricFogInfo>(LocalVolumetricFogs, loopAxis, true, null);
    }

    private void OnDisableLooping()
    {
        // Disables only the clones counted along the current loopAxis.
        SetEnabledGenericBehaviour<Light, LightInfo>(lights, loopAxis, false);
        SetEnabledGenericBehaviour<ReflectionProbe, ReflectionProbeInfo>(reflectionProbes, loopAxis, false);
        SetEnabledGenericBehaviour<DecalProjector, DecalInfo>(decals, loopAxis, false);
        SetEnabledGenericBehaviour<LocalVolumetricFog, LocalVolumetricFogInfo>(LocalVolumetricFogs, loopAxis, false);
    }

    /// <summary>
    /// The axis must be stored before OnEnableLooping, because that method reads loopAxis to count
    /// and place the clones.
    /// </summary>
    private void OnLoopStateChanged(SelectedLoop direction, Vector3 directionVector)
    {
        if (direction != SelectedLoop.None)
        {
            EnableInAxis(directionVector);
            
            OnEnableLooping();
            return;
        }
        
        OnDisableLooping();
    }

    private void OnLoopAdded()
    {
        AddLoop();
    }

    private void OnEnable()
    {
        // Rebuilding here lets each enable pick up the current children. The count is reset, so
        // entries are not duplicated.
        GetMeshRenderers();
        
        LoopState.OnLoopStateChanged += OnLoopStateChanged;
        AdditiveLoopState.OnLoopAdded += OnLoopAdded;
    }

    private void OnDisable()
    {
        // The events are static, so without unsubscribing they would keep calling into a disabled
        // or destroyed component.
        LoopState.OnLoopStateChanged -= OnLoopStateChanged;
        AdditiveLoopState.OnLoopAdded -= OnLoopAdded;
    }

    private void Start()
    {
        // Runs before the gathering below, because GetGenericBehaviours collects every enabled
        // matching component under this transform, which would include any enabled clones still
        // parented here.
        LoopRenderer.DestroySpawnedCopies(transform);
        // Setup behaviours (Lights and such)
        lights = GetGenericBehaviours<Light, LightInfo>();
        // Sources are collected before spawning, so the new clones, which are disabled anyway, are
        // not taken as sources.
        reflectionProbes = GetGenericBehaviours<ReflectionProbe, ReflectionProbeInfo>();
        decals = GetGenericBehaviours<DecalProjector, DecalInfo>();
        LocalVolumetricFogs = GetGenericBehaviours<LocalVolumetricFog, LocalVolumetricFogInfo>();

        // Spawn instances of the behaviours
        SpawnGenericBehaviour<ReflectionProbe, ReflectionProbeInfo>(reflectionProbes);
        SpawnGenericBehaviour<DecalProjector, DecalInfo>(decals);
        SpawnGenericBehaviour<LocalVolumetricFog, LocalVolumetricFogInfo>(LocalVolumetricFogs);
        
        // Need special treatment since HDRP
        SpawnLightsHDRP(lights);

        layer = LayerMask.NameToLayer("Default");
        
        // Requires a PlayerController in the scene. Otherwise the AddListener call throws
        // NullReferenceException.
        FindObjectOfType<PlayerController>()
            .OnPlayerEdgeCross.AddListener(OnPlayerPorted);
        
    }

    private void Update()
    {
        // Globals are set before the camera check, so shaders receive the loop state and cube size
        // even on frames that draw no copies.
        Shader.SetGlobalInt("_RepeatIsInLoop", Convert.ToInt32(LoopState.CurrentIsInLoop));
        Shader.SetGlobalVector("_RepeatCurrentLoop", loopAxis);

        Shader.SetGlobalVector("_RepeatCubeSize", loopCube.loopSize);
        Shader.SetGlobalFloat("_RepeatCubeSizeMax", Mathf.Max(loopCube.loopSize.x, loopCube.loopSize.y, loopCube.loopSize.z));

        var camera = Camera.main;
        
        if (!camera)
            return;
        
        NativeArray<Vector3> outAxes = new NativeArray<Vector3>(MaxSeamDirections, Allocator.Temp);
        
        // Render per corner and edge
        for (int i = 0; i < meshRendererCount; ++i)
        {
            var current = meshRenderers[i];
            // Skips entries whose object was destroyed, is inactive, has a disabled renderer or
            // has no mesh, so stale cache slots do not reach DrawMesh.
            if (!current.gameObject || !current.gameObject.activeInHierarchy || (!current.renderer.enabled) || current.mesh == null)
                continue;

            var position = current.renderer.bounds.center;
            var extents = current.renderer.bounds.extents;

            var meshToUse = current.flags.HasFlag(MeshFlags.IsDynamic) ? current.filter.sharedMesh : current.mesh;

            int crossSeams = IsCrossingSeam(position, extents, ref outAxes);
            
            for (int j = 0; j < crossSeams; ++j)
            {
                var axis = outAxes[j];

                // With loopOnAxes X|Z, a diagonal such as (1,1,0) is dropped because of its y
                // component.
                if (Mathf.Abs(axis.x) > 0f && !loopOnAxes.HasFlag(Axis.X))
                    continue;
                
                if (Mathf.Abs(axis.y) > 0f && !loopOnAxes.HasFlag(Axis.Y))
                    continue;
                
                if (Mathf.Abs(axis.z) > 0f && !loopOnAxes.HasFlag(Axis.Z))
                    continue;
                
                if (IsLoopingEnabled && ((axis == loopAxis) || (-axis == loopAxis)) )
                    continue;

                // A null camera makes Graphics.DrawMesh draw the copy in every camera.
                ReplicateOnSeam(ref current, axis, current.transform.localToWorldMatrix, null, meshToUse);
            }
        }
 
        var sizeAlongAxis = GetLoopSizeAlongAxis(loopAxis);
        
        if (IsLoopingEnabled)
        {
            // Stacked copies follow the player. With height 3 and player y 1, steps +1 and +2 are
            // drawn, then step -1, for three copies in total.
            for (int i = 1; i <= height - currentPlayerPosition.y; ++i)
            {
                RenderLoop(i, sizeAlongAxis, loopAxis);
            }

            for (int i = 1; i <= currentPlayerPosition.y; ++i)
            {
                RenderLoop(-i, sizeAlongAxis, loopAxis);
            }
        }
        
        // Unlike the meshes, lights are placed symmetrically: height copies on each side. With
        // height 3, the positive clones are indices 0 to 2 and the negative clones 3 to 5. Enabled
        // state, intensity and pose are rewritten every frame, overriding what
        // SetEnabledGenericBehaviour set.
        for (int loop = 1; loop <= height; ++loop)
        {
            for (int lightIndex = 0; lightIndex < lights.Length; ++lightIndex)
            {
                ref var info = ref lights[lightIndex];
        
                var positiveIndex = loop - 1;
                var negativeIndex = positiveIndex + height;

                var positiveLight = info.instanced[positiveIndex];
                var negativeLight = info.instanced[negativeIndex];

                if (IsLoopingEnabled)
                {
                    // While looping, each clone mirrors its source's active-and-enabled state.
                    positiveLight.enabled = info.source.isActiveAndEnabled;
                    negativeLight.enabled = info.source.isActiveAndEnabled;
                }
                else
                {
                    positiveLight.enabled = false;
                    negativeLight.enabled = false;
                }
            
                positiveLight.intensity = info.source.intensity;
                negativeLight.intensity = info.source.intensity;
                
                positiveLight.transform.SetPositionAndRotation(
                    info.source.transform.position + loopAxis * sizeAlongAxis * (positiveIndex + 1),
                    info.source.transform.rotation
                );

                negativeLight.transform.SetPositionAndRotation(
                    info.source.transform.position + loopAxis * -sizeAlongAxis * (positiveIndex + 1),
                    info.source.transform.rotation
                );
            }
        }
    }
    
    #endregion

    #region Draw functions

    /// <summary>
    /// Draws one seam copy of a cached mesh. Objects on the Walls layer are never copied. When an
    /// override exists, the final matrix comes only from the override and the seam offset, not from
    /// the transformation passed in. One DrawMesh call is made per submesh, so materials must have
    /// at least subMeshCount entries.
    /// </summary>
    private void ReplicateOnSeam(ref MeshRenderingInfo current, Vector3 direction, Matrix4x4 transformation, Camera camera, Mesh meshToDraw)
    {
        var offset = Vector3.Scale(loopCube.loopSize, direction);

        if (current.gameObject.layer == LayerMask.NameToLayer("Walls"))
            return;

        if (current.transformOverride == null)
        {
            ApplyMatrixOffset(ref transformation, offset);
        }
        else
        {
            ApplyOverrideMatrixOffset(ref transformation, offset, current.transformOverride);
        }

        current.renderer.GetPropertyBlock(current.propertyBlock);

        for (int i = 0; i < current.mesh.subMeshCount; i++)
        {
            Graphics.DrawMesh(
                current.flags.HasFlag(MeshFlags.IsDynamic) ? current.filter.sharedMesh : current.mesh, transformation,
                current.materials[i],
                current.gameObject.layer, null, i, current.propertyBlock, current.shadowCastingMode,
                current.flags.HasFlag(MeshFlags.ReceiveShadows),
                current.transform, LightProbeUsage.Off);
        }
    }
    #endregion
    

    /// <summary>
    /// Clones the whole source GameObject, including its other components and children, as hidden,
    /// unsaved children of this transform, each with the component disabled. It makes
    /// Max(repeatTimes) * 2 clones, enough for a positive and a negative block along any single
    /// axis.
    /// </summary>
    void SpawnGenericBehaviour<TObject, TInfo>(TInfo[] infos)
        where TObject : Behaviour
        where TInfo : GenericInstancingInfo<TObject>
    {
        int instances = Mathf.Max(repeatTimes.x, repeatTimes.y, repeatTimes.z) * 2;

        foreach (var info in infos)
        {
            info.instanced = new TObject[instances];
            
            var originTransform = info.source.transform;
            var originalGo = info.source.gameObject;
                        
            for (int i = 0; i < instances; ++i)
            {
                var go = GameObject.Instantiate(originalGo, originTransform.position, originTransform.rotation, transform);

                go.hideFlags = HideFlags.HideInHierarchy | HideFlags.DontSave;
                                
                var comp = go.GetComponent<TObject>();
                comp.enabled = false;
                
                (info.instanced[i]) = comp;
            }
        }
    }

    /// <summary>
    /// Same cloning as SpawnGenericBehaviour, but it also stores each clone's and the source's
    /// HDAdditionalLightData. Only the Light is disabled on the clones.
    /// </summary>
    void SpawnLightsHDRP(LightInfo[] infos)
    {
        int instances = Mathf.Max(repeatTimes.x, repeatTimes.y, repeatTimes.z) * 2;

        foreach (var info in infos)
        {
            info.instanced = new Light[instances];
            info.instancedHDLights = new HDAdditionalLightData[instances];
            
            info.sourceHDLight = info.source.GetComponent<HDAdditionalLightData>();
            
            var originTransform = info.source.transform;
            var originalGo = info.source.gameObject;
                        
            for (int i = 0; i < instances; ++i)
            {
                var go = GameObject.Instantiate(originalGo, originTransform.position, originTransform.rotation, transform);

                go.hideFlags = HideFlags.HideInHierarchy | HideFlags.DontSave;
                                
                var light = go.GetComponent<Light>();
                var hdLight = go.GetComponent<HDAdditionalLightData>();

                light.enabled = false;
                
                (info.instanced[i]) = light;
                info.instancedHDLights[i] = hdLight;
            }
        }
    }
    
    /// <summary>
    /// Renderer version of SpawnGenericBehaviour. The clones use HideAndDontSave, so they are also
    /// hidden in the Inspector.
    /// </summary>
    void SpawnGenericRenderer<TObject, TInfo>(TInfo[] infos) 
        where TObject : Renderer
        where TInfo : GenericInstancingInfo<TObject>
    {
        int instances = Mathf.Max(repeatTimes.x, repeatTimes.y, repeatTimes.z) * 2;

        foreach (var info in infos)
        {
            info.instanced = new TObject[instances];
            
            var originTransform = info.source.transform;
            var originalGo = info.source.gameObject;
                        
            for (int i = 0; i < instances; ++i)
            {
                var go = GameObject.Instantiate(originalGo, originTransform.position, originTransform.rotation, transform);

                go.hideFlags = HideFlags.HideAndDontSave;
                                
                var comp = go.GetComponent<TObject>();
                comp.enabled = false;
                
                (info.instanced[i]) = comp;
            }
        }
    }

    /// <summary>
    /// Steps come from the repeatTimes component along axis. With axis up and repeatTimes.y 4,
    /// steps 0 to 3 are handled: clone i goes to +size*(i+1) and clone i+4 to the mirrored negative
    /// offset. This needs 2 * steps clones, which the spawn count provides. The callback runs once
    /// per side with the same step index.
    /// </summary>
    void SetEnabledGenericBehaviour<TObject, TInfo>(TInfo[] infos, Vector3 axis, bool newEnabled, PerInstance<TInfo, TObject> callback = null)
        where TObject : Behaviour
        where TInfo : GenericInstancingInfo<TObject>
    {
        int instances = Mathf.RoundToInt(Vector3.Scale(repeatTimes, axis).magnitude);
        float repeatedSize = Vector3.Scale(loopCube.loopSize, axis).magnitude;

        foreach (var info in infos)
        {
            // Repositions only when enabling onto an axis different from the stored one. Disabling
            // leaves positions as they are.
            var forceUpdate = newEnabled && info.axis != axis;
            
            for (int i = 0; i < instances; ++i)
            {
                var inst = info.instanced[i];
                var inst2 = info.instanced[i + instances];

                if (forceUpdate)
                {
                    inst.transform.position = info.source.transform.position + axis * repeatedSize * (i + 1);
                    inst2.transform.position = info.source.transform.position + axis * -repeatedSize * (i + 1);
                }
                
                inst.enabled = newEnabled;
                inst2.enabled = newEnabled;
                
                callback?.Invoke(info, inst, i, instances);
                callback?.Invoke(info, inst2, i, instances);
            }
        }
    }
    
    /// <summary>
    /// Renderer version without a callback. The count and spacing come from the loopAxis field,
    /// while the placement direction uses the axis argument.
    /// </summary>
    void SetEnabledGenericRenderer<TObject, TInfo>(TInfo[] infos, Vector3 axis, bool newEnabled)
        where TObject : Renderer
        where TInfo : GenericInstancingInfo<TObject>
    {
        int instances = Mathf.RoundToInt(Vector3.Scale(repeatTimes, loopAxis).magnitude);
        float repeatedSize = Vector3.Scale(loopCube.loopSize, loopAxis).magnitude;

        foreach (var info in infos)
        {
            var forceUpdate = newEnabled && info.axis != axis;
            
            for (int i = 0; i < instances; ++i)
            {
                var inst = info.instanced[i];
                var inst2 = info.instanced[i + instances];

                if (forceUpdate)
                {
                    inst.transform.position = info.source.transform.position + axis * repeatedSize * (i + 1);
                    inst2.transform.position = info.source.transform.position + axis * -repeatedSize * (i + 1);
                }
                
                inst.enabled = newEnabled;
                inst2.enabled = newEnabled;
            }
        }

    }

    #region Is crossing seam utilities
    /// <summary>
    /// Writes the directions in which seam copies are needed and returns their count. A centre near
    /// a low face yields the positive axis, so the copy is drawn one cube length away beyond the
    /// high face. With loopSize.x 20, extents 1 and seamOffset -3, x below 4 yields right and x
    /// above 16 yields left.
    /// </summary>
    private int IsCrossingSeam(Vector3 position, Vector3 extents, ref NativeArray<Vector3> axes )
    {
        int count = 0;
        var offsetSeam = seamOffset;

        if (position.x < extents.x - offsetSeam)
        {
            axes[count++] = Vector3.right;
        }

        if (position.x > loopCube.loopSize.x - extents.x + offsetSeam)
        {
            axes[count++] = -Vector3.right;
        }

        if (position.y < extents.y - offsetSeam)
        {
            axes[count++] = Vector3.up;
        }

        if (position.y > loopCube.loopSize.y - extents.y + offsetSeam)
        {
            axes[count++] = -Vector3.up;
        }

        if (position.z < extents.z - offsetSeam)
        {
            axes[count++] = Vector3.forward;
        }

        if (position.z > loopCube.loopSize.z - extents.z + offsetSeam)
        {
            axes[count++] = -Vector3.forward;
        }

        // Two faces add their edge diagonal. For example, near x=0 and y=0 with loopAxis forward,
        // this adds (1,1,0) for three entries. The diagonal is skipped while looping if either
        // face lies on the loop axis. One face, or four or more, adds nothing.
        if (count == 2)
        {
            //Do not emmit corners if looping
            if (IsLoopingEnabled == false || axes[0] != loopAxis && axes[1] != loopAxis &&  -axes[0] != loopAxis && -axes[1] != loopAxis)
                axes[count++] = axes[0] + axes[1];
        }
        else if (count == 3)
        {
            
            //Do not emmit corners if looping
            if (IsLoopingEnabled == false || axes[1] != loopAxis && axes[0] != loopAxis &&  -axes[0] != loopAxis && -axes[1] != loopAxis)
                axes[count++] = axes[0] + axes[1];
            
            //Do not emmit corners if looping
            if (IsLoopingEnabled == false || axes[1] != loopAxis && axes[2] != loopAxis &&  -axes[1] != loopAxis && -axes[2] != loopAxis)
                axes[count++] = axes[1] + axes[2];
            
            //Do not emmit corners if looping
            if (IsLoopingEnabled == false || axes[0] != loopAxis && axes[2] != loopAxis &&  -axes[0] != loopAxis && -axes[2] != loopAxis)
                axes[count++] = axes[0] + axes[2];

            // The full corner is added only when looping is disabled, because the stacked copies
            // already cover that direction.
            if (IsLoopingEnabled == false)
                axes[count++] = axes[0] + axes[1] + axes[2];
            
        }

        return count;
    }

    #endregion

    #region Caching utilities
    
    /// <summary>
    /// GetComponentsInChildren skips inactive GameObjects by default, and the Where clause drops
    /// disabled components. axis starts at zero, so the first enable on any real axis positions the
    /// clones.
    /// </summary>
    TInfo[] GetGenericBehaviours<T, TInfo>()
        where T : Behaviour
        where TInfo : GenericInstancingInfo<T>, new()
    {
        var sources = GetComponentsInChildren<T>().Where(i => i.enabled).ToArray();
        var list = new TInfo[sources.Length];

        for (int i = 0; i < sources.Length; ++i)
        {
            var source = sources[i];
            list[i] = new TInfo()
            { 
                axis = Vector3.zero,
                source = source,
                instanced = null
            };
        }

        return list;
    }

    /// <summary>
    /// Renderer version of GetGenericBehaviours, using the same enabled filter and zero axis.
    /// </summary>
    TInfo[] GetGenericRenderers<T, TInfo>()
        where T : Renderer
        where TInfo : GenericInstancingInfo<T>, new()
    {
        var sources = GetComponentsInChildren<T>().Where(i => i.enabled).ToArray();
        var list = new TInfo[sources.Length];
        
        for (int i = 0; i < sources.Length; ++i)
        {
            var source = sources[i];
            list[i] = new TInfo
            {
                axis = Vector3.zero,
                source = source,
                instanced = null
            };
        }

        return list;
    }

    /// <summary>
    /// Caches every enabled MeshRenderer under this object except those with a NotifyLoopRenderer
    /// component. Each one must have a MeshFilter.
    /// </summary>
    void GetMeshRenderers()
    {
        meshRendererCount = 0;

        foreach (var meshRenderer in GetComponentsInChildren<MeshRenderer>().Where(i => i.enabled)
                     .Where(i => i.GetComponent<NotifyLoopRenderer>() == null).ToArray())
        {
            var filter = meshRenderer.GetComponent<MeshFilter>();
            
            // The flags are set through a ref to the stored slot after assignment, because the
            // struct is copied into the array.
            meshRenderers[meshRendererCount++] = new MeshRenderingInfo
            {
                gameObject = meshRenderer.gameObject,
                mesh = filter.sharedMesh,
                filter = filter,
                transform = meshRenderer.transform,
                materials = meshRenderer.sharedMaterials,
                renderer = meshRenderer,
                propertyBlock = new MaterialPropertyBlock(),
                shadowCastingMode = meshRenderer.shadowCastingMode,
                transformOverride = meshRenderer.gameObject.GetComponent<LoopTransformOverrideBase>()
            };
            
            // Flags
            ref var renderData = ref meshRenderers[meshRendererCount - 1];
            
            if (meshRenderer.receiveShadows)
                renderData.flags |= MeshFlags.ReceiveShadows;

            if (MeshIsDynamic(meshRenderer.gameObject))
                renderData.flags |= MeshFlags.IsDynamic;
        }
    }
    
    #endregion

    #region Static Utility functions

    /// <summary>
    /// Pre-multiplying applies the offset in world space after the object's own rotation and scale,
    /// so an offset of (0,10,0) moves the drawn mesh exactly 10 units up whatever its orientation.
    /// </summary>
    private void ApplyMatrixOffset(ref Matrix4x4 target, Vector3 offset)
    {
        target =  Matrix4x4.Translate(offset) * target  ;
    }
    
    /// <summary>
    /// The incoming value of target is ignored. The override builds the matrix from the offset
    /// alone.
    /// </summary>
    private void ApplyOverrideMatrixOffset(ref Matrix4x4 target, Vector3 offset, LoopTransformOverrideBase transformOverride)
    {
        target = transformOverride.GetTransformationMatrix(offset);
    }

    /// <summary>
    /// loopIndex is the 0-based step along the axis. loopTotal is the number of steps per side, so
    /// the matching negative clone is at loopIndex + loopTotal.
    /// </summary>
    delegate void PerInstance<TInfo, TInstance>(TInfo info, TInstance instance, int loopIndex, int loopTotal);
    
    /// <summary>
    /// Draws every cached mesh shifted by offsetPosition whole cube lengths, where a negative step
    /// goes the other way. Step -2 with size 10 along up gives (0,-20,0). Seam copies are drawn
    /// relative to the shifted matrix. The loopAxis parameter hides the field, so the seam filter
    /// compares against the argument.
    /// </summary>
    void RenderLoop(int offsetPosition, float loopSize, Vector3 loopAxis)
    {
        NativeArray<Vector3> outAxes = new NativeArray<Vector3>(MaxSeamDirections, Allocator.Temp);
        
        for (int i = 0; i < meshRendererCount; ++i)
        {
            var current = meshRenderers[i];
            if (!current.gameObject || !current.gameObject.activeInHierarchy || (!current.renderer.enabled) || current.mesh == null)
                continue;

            var position = current.renderer.bounds.center;
            var extents = current.renderer.bounds.extents;

            var crossSeams = IsCrossingSeam(position, extents, ref outAxes);

            var matrix = current.transform.localToWorldMatrix;
            var offset = loopAxis * loopSize * offsetPosition;
            
            if (current.transformOverride == null)
            {
                ApplyMatrixOffset(ref matrix, offset);
            }
            else
            {
                ApplyOverrideMatrixOffset(ref matrix, offset, current.transformOverride);
            }
                
            var meshToUse = current.flags.HasFlag(MeshFlags.IsDynamic) ? current.filter.sharedMesh : current.mesh;

            for (int j = 0; j < crossSeams; ++j)
            {
                var axis = outAxes[j];

                if (Mathf.Abs(axis.x) > 0f && !loopOnAxes.HasFlag(Axis.X))
                    continue;
                
                if (Mathf.Abs(axis.y) > 0f && !loopOnAxes.HasFlag(Axis.Y))
                    continue;
                
                if (Mathf.Abs(axis.z) > 0f && !loopOnAxes.HasFlag(Axis.Z))
                    continue;
                
                if (IsLoopingEnabled && ((axis == loopAxis) || (-axis == loopAxis)) )
                    continue;

                ReplicateOnSeam(ref current, axis, matrix, null, meshToUse);
            }
            
            current.renderer.GetPropertyBlock(current.propertyBlock);

            var receiveShdios = current.flags.HasFlag(MeshFlags.ReceiveShadows);
            var castShadows = current.shadowCastingMode;
            var UseLightProbes = LightProbeUsage.Off;
            
            for (int l = 0; l < current.mesh.subMeshCount; l++)
            {
                Graphics.DrawMesh(
                    meshToUse, matrix,
                    current.materials[l],
                    current.gameObject.layer, null, l, current.propertyBlock, castShadows,
                    receiveShdios,
                    current.transform, UseLightProbes); 
            }
        }
    }
    #endregion
    

    /// <summary>
    /// For a unit axis this returns that component's size. A diagonal such as (1,1,0) with size
    /// (10,10,10) gives about 14.14.
    /// </summary>
    float GetLoopSizeAlongAxis(Vector3 axis)
    {
        return Vector3.Scale(loopCube.loopSize, axis).magnitude;
    }
    
    /// <summary>
    /// Only the Obi rope mesh and extruded renderers count as dynamic. Their meshes are read from
    /// the filter each frame.
    /// </summary>
    bool MeshIsDynamic(GameObject go)
    {
        return go.GetComponent<ObiRopeMeshRenderer>() != null || go.GetComponent<ObiRopeExtrudedRenderer>() != null;
    }
}
