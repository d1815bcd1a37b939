/*
 * Draws extra copies of this object's child meshes so the world seems to wrap around a cube of
 * size loopCube.loopSize. A mesh whose bounds come near a cube face is drawn again shifted by one
 * cube length, and near edges and corners it is also drawn diagonally. While a loop is active,
 * each mesh is also repeated along loopAxis on both sides. Meshes are gathered into a fixed
 * registry on enable, and Update issues the Graphics.DrawMesh calls every frame, in the editor as
 * well. Start spawns hidden, disabled copies of reflection probes, decals and volumetric fog,
 * which the LoopState event handlers move and switch on or off.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using Unity.Collections;
using Random = UnityEngine.Random;
using UnityEngine.Events;

[ExecuteAlways]
public class LoopRenderer : MonoBehaviour
{
    /// <summary>
    /// The matrix argument is the whole world transform for one copy: the caller's origin with a
    /// seam or loop shift applied, or a matrix from the override. data is passed on unchanged.
    /// </summary>
    public delegate void RenderLoopedInstancesDelegate(Matrix4x4 offset, object data);

    /// <summary>
    /// Called once for each positive-side copy and once for each negative-side copy. loopIndex is
    /// the zero-based step and loopTotal is the number of steps per side, so both copies at the
    /// same distance get the same index.
    /// </summary>
    private delegate void PerInstance<TInfo, TInstance>(TInfo info, TInstance instance, int loopIndex, int loopTotal);

    /// <summary>
    /// Size of the fixed mesh registry; appending past it indexes beyond the array end and throws.
    /// </summary>
    private const int MaxObjectCount = 32768;
    /// <summary>
    /// Length of the temporary direction buffers. IsCrossingSeam writes at most seven entries
    /// (three faces, three edge sums and one corner sum), so this leaves room to spare.
    /// </summary>
    private const int MaxSeamDirections = 32;

    public LoopCube loopCube;

    /// <summary>
    /// Number of copies per side along the active loop axis. The largest component, doubled, also
    /// sets how many probe, decal and fog copies Start spawns.
    /// </summary>
    public Vector3Int repeatTimes = new(4, 4, 4);
    public Vector3 loopAxis = Vector3.right;
    /// <summary>
    /// Shifts the face thresholds in IsCrossingSeam; a negative value widens the zone. With -3 and
    /// extents.x of 1, a centre below x = 4 counts as near the minimum x face.
    /// </summary>
    public float seamOffset = -3;

    [Flags]
    public enum Axis
    {
        X = 1 << 0,
        Y = 1 << 1,
        Z = 1 << 2
    }

    public Axis loopOnAxes = Axis.X | Axis.Y | Axis.Z;
    
    /// <summary>
    /// Only meshRenderers entries below this index are live; GetMeshRenderers resets it and refills
    /// the array, and RegisterMesh and UnregisterMesh move it by one.
    /// </summary>
    private uint meshRendererCount;

    /// <summary>
    /// Takes LoopState's value when the component is constructed, after which only OnEnableLooping
    /// and OnDisableLooping change it. It decides whether seam copies along the loop axis are
    /// skipped and whether repeated loop copies are drawn.
    /// </summary>
    private bool isLoopingEnabled = LoopState.CurrentIsInLoop;
    
    private readonly MeshRenderingInfo[] meshRenderers = new MeshRenderingInfo[MaxObjectCount];
    
    public enum MeshFlags
    {
        /// <summary>
        /// Bit values combined in MeshRenderingInfo.flags and tested with bitwise AND.
        /// </summary>
        ReceiveShadows = 0x2,
        IsDynamic = 0x1
    }
    
    /// <summary>
    /// Renderer state captured when the entry is made, so later changes to materials, shadow
    /// casting or receive-shadows are not seen until the registry is rebuilt; only dynamic entries
    /// re-read their mesh each draw.
    /// </summary>
    public struct MeshRenderingInfo
    {
        public GameObject gameObject;
        public Transform transform;
        public Material[] materials;
        public Mesh mesh;
        public MeshRenderer renderer;
        public MeshFilter filter;
        public MaterialPropertyBlock propertyBlock;
        public MeshFlags flags;
        public ShadowCastingMode shadowCastingMode;
        public LoopTransformOverrideBase transformOverride;
    }

    /// <summary>
    /// Links one scene component to its hidden copies. instanced holds the positive-side copies in
    /// its first half and the negative-side copies in its second half, and axis is compared against
    /// the requested axis when the copies are enabled.
    /// </summary>
    public abstract class GenericInstancingInfo<T>
    {
        public T source;
        public T[] instanced;
        public Vector3 axis;
    }

    public class LightInfo : GenericInstancingInfo<Light>
    {
        public HDAdditionalLightData sourceHDLight;
        public HDAdditionalLightData[] instancedHDLights;
    }

    public class ParticleSystemInfo : GenericInstancingInfo<ParticleSystemRenderer>
    {
    }

    public class ReflectionProbeInfo : GenericInstancingInfo<ReflectionProbe>
    {
    }

    public class DecalInfo : GenericInstancingInfo<DecalProjector>
    {
    }

    public class LocalVolumetricFogInfo : GenericInstancingInfo<LocalVolumetricFog>
    {
    }

    private LightInfo[] lights;
    private ReflectionProbeInfo[] reflectionProbes;
    private DecalInfo[] decals;
    private LocalVolumetricFogInfo[] LocalVolumetricFogs;
    
    /// <summary>
    /// Assigned in Start from the layer named "Default".
    /// </summary>
    private int layer;

    /// <summary>
    /// Lets other code draw loop and seam copies of something that is not in the mesh registry. It
    /// finds seams from the given bounds, skips the active loop axis while looping, and calls the
    /// callback once for each seam copy. Unlike Update, it does not check loopOnAxes. It then calls
    /// the callback for a positive and a negative copy at each loop step.
    /// </summary>
    public void RenderLoopedInstnaces(RenderLoopedInstancesDelegate callback, object data,
        Matrix4x4 matrixOrigin, Bounds bounds, LoopTransformOverrideBase transofrmOverride = null)
    {
        var axes = new NativeArray<Vector3>(MaxSeamDirections, Allocator.Temp);
        var count = IsCrossingSeam(bounds.center, bounds.extents, ref axes);
        
        for (var i = 0; i < count; i++)
        {
            
            var axis = axes[i];
            var transformation = matrixOrigin;
            
            // The direction becomes a world shift one cube length per nonzero component. For
            // example, direction (1,1,0) with a cube of 10 gives (10,10,0).
            var offset = Vector3.Scale(loopCube.loopSize, axis);
            
            if (isLoopingEnabled && ((axis == loopAxis) || ((-axis) == loopAxis)))
                continue;

            if (transofrmOverride == null)
                ApplyMatrixOffset(ref transformation, offset);
            else
                ApplyOverrideMatrixOffset(ref transformation, offset, transofrmOverride);

            callback(transformation, data);
        }

        if (!isLoopingEnabled)
            return;

        // This guard covers only the repeated loop copies; seam callbacks above have already run.
        if (!Camera.main) return;

        // Number of steps per side. With repeatTimes (4,4,4) and loopAxis right, Scale gives
        // (4,0,0) and magnitude 4, so the callback runs for shifts of ±10, ±20, ±30 and ±40 when
        // the cube size is 10.
        var count2 = Mathf.RoundToInt(Vector3.Scale(repeatTimes, loopAxis).magnitude);
        var sizeAlongAxis = Vector3.Scale(loopCube.loopSize, loopAxis).magnitude;

        for (var i = 1; i <= count2; i++)
        {
            var transformation = matrixOrigin;
            var transformation2 = matrixOrigin;
            var offset = loopAxis * sizeAlongAxis * i;
            var offset2 = loopAxis * -sizeAlongAxis * i;

            if (transofrmOverride == null)
            {
                ApplyMatrixOffset(ref transformation, offset);
                ApplyMatrixOffset(ref transformation2, offset2);
            }
            else
            {
                ApplyOverrideMatrixOffset(ref transformation, offset, transofrmOverride);
                ApplyOverrideMatrixOffset(ref transformation2, offset2, transofrmOverride);
            }

            callback(transformation, data);
            callback(transformation2, data);
        }
    }

    public void EnableInAxis(Vector3 axis)
    {
        loopAxis = axis;
    }

    /// <summary>
    /// Appends one renderer to the registry and returns a copy of the struct; keep that copy to
    /// unregister it later. The GameObject must have a MeshFilter, since its sharedMesh is read
    /// straight away.
    /// </summary>
    public MeshRenderingInfo RegisterMesh(GameObject o, MeshRenderer renderer)
    {
        var filter = o.GetComponent<MeshFilter>();

        var newInfo = new MeshRenderingInfo
        {
            gameObject = o,
            mesh = filter.sharedMesh,
            filter = filter,
            transform = o.transform,
            materials = renderer.sharedMaterials,
            renderer = renderer,
            propertyBlock = new MaterialPropertyBlock(),
            shadowCastingMode = renderer.shadowCastingMode,
            transformOverride = o.GetComponent<LoopTransformOverrideBase>(),
        };

        if (renderer.receiveShadows)
            newInfo.flags |= MeshFlags.ReceiveShadows;

        if (MeshIsDynamic(o))
            newInfo.flags |= MeshFlags.IsDynamic;

        // Writes to the next free slot; there is no capacity check against MaxObjectCount.
        meshRenderers[(int)meshRendererCount++] = newInfo;
        
        return newInfo;
    }

    public void UnregisterMesh(MeshRenderingInfo i)
    {
        // Array.IndexOf on a struct array matches by field-wise equality, so the argument must
        // equal the stored entry in every field, including the same property block instance.
        var index = Array.IndexOf(meshRenderers, i);

        // Shifts every later slot down by one, including slots past meshRendererCount, which
        // closes the gap and keeps live entries contiguous.
        Array.ConstrainedCopy(meshRenderers, index + 1, meshRenderers, index, meshRenderers.Length - index - 1);

        meshRendererCount--;
    }

    void OnEnableLooping()
    {
        isLoopingEnabled = true;
        
        // The empty lambdas give SetEnabledGenericBehaviour a callback to invoke per copy; here it
        // does nothing, while the fog call passes none.
        SetEnabledGenericBehaviour<ReflectionProbe, ReflectionProbeInfo>(reflectionProbes, loopAxis, true,
            (info, instance, index, total) => { });

        SetEnabledGenericBehaviour<DecalProjector, DecalInfo>(decals, loopAxis, true,
            (info, instance, index, total) => { });

        SetEnabledGenericBehaviour<LocalVolumetricFog, LocalVolumetricFogInfo>(LocalVolumetricFogs, loopAxis, true);

    }

    void OnDisableLooping()
    {
        isLoopingEnabled = false;

        SetEnabledGenericBehaviour<ReflectionProbe, ReflectionProbeInfo>(reflectionProbes, loopAxis, false);
        SetEnabledGenericBehaviour<DecalProjector, DecalInfo>(decals, loopAxis, false);
        SetEnabledGenericBehaviour<LocalVolumetricFog, LocalVolumetricFogInfo>(LocalVolumetricFogs, loopAxis, false);
    }

    void OnLoopStateChanged(SelectedLoop direction, Vector3 directionVector)
    {
        // A None selection keeps the previous loopAxis, so a later OnLoopStateChangeFinished still
        // disables copies along that axis.
        if (direction != SelectedLoop.None) {
            EnableInAxis(directionVector); 
        }
    }

    void OnLoopStateChangeStarted()
    {
        // Copies are switched on when a transition into a loop starts, but
        // OnLoopStateChangeFinished switches them off only once a transition out of a loop has
        // finished. They stay visible for the whole transition either way.
        if (LoopState.CurrentIsInLoop)
        {
            OnEnableLooping();
        }
    }

    void OnLoopStateChangeFinished()
    {
        Debug.Log("OnLoopStateChangeFinished fired!");
        if (LoopState.CurrentIsInLoop==false)
        {
            OnDisableLooping();
        }
    }


    void OnEnable()
    {
        // The registry is rebuilt on each enable, which resets meshRendererCount and overwrites
        // entries added earlier through RegisterMesh.
        GetMeshRenderers();
        LoopState.OnLoopStateChanged += OnLoopStateChanged;
        LoopState.OnLoopStateChangeStarted += OnLoopStateChangeStarted;
        LoopState.OnLoopStateChangeFinished += OnLoopStateChangeFinished;
    }

    void OnDisable()
    {
        LoopState.OnLoopStateChanged -= OnLoopStateChanged;
        LoopState.OnLoopStateChangeStarted -= OnLoopStateChangeStarted;
        LoopState.OnLoopStateChangeFinished -= OnLoopStateChangeFinished;
    }

    void Start()
    {
        // Clears copies left over from an earlier run, such as an edit-mode session, before
        // spawning new ones. Copies are spawned with their component disabled, so the enabled
        // filter in GetGenericBehaviours keeps them from being picked up as sources.
        DestroySpawnedCopies(transform);
        reflectionProbes = GetGenericBehaviours<ReflectionProbe, ReflectionProbeInfo>();
        decals = GetGenericBehaviours<DecalProjector, DecalInfo>();
        LocalVolumetricFogs = GetGenericBehaviours<LocalVolumetricFog, LocalVolumetricFogInfo>();
        // Copies must exist before any OnEnableLooping call, because SetEnabledGenericBehaviour
        // indexes into instanced.
        SpawnGenericBehaviour<ReflectionProbe, ReflectionProbeInfo>(reflectionProbes);
        SpawnGenericBehaviour<DecalProjector, DecalInfo>(decals);
        SpawnGenericBehaviour<LocalVolumetricFog, LocalVolumetricFogInfo>(LocalVolumetricFogs);
        layer = LayerMask.NameToLayer("Default");
    }

    void Update()
    {
        // These globals are set before the camera check, so shaders get the loop state even when
        // no main camera exists.
        Shader.SetGlobalInt("_RepeatIsInLoop", System.Convert.ToInt32(isLoopingEnabled));
        Shader.SetGlobalVector("_RepeatCurrentLoop", loopAxis);
        Shader.SetGlobalVector("_RepeatCubeSize", loopCube.loopSize);
        // The largest cube side, e.g. 10 for a cube of (10, 6, 8).
        Shader.SetGlobalFloat("_RepeatCubeSizeMax", Mathf.Max(loopCube.loopSize.x, Mathf.Max(loopCube.loopSize.y, loopCube.loopSize.z)));
        
        if (!Camera.main) return;

        var axes = new NativeArray<Vector3>(MaxSeamDirections, Allocator.Temp);

        // Uses live registry entries only; destroyed, inactive or disabled renderers and missing
        // meshes are skipped without being removed.
        for (var j = 0; j < meshRendererCount; j++)
        {
            var current = meshRenderers[j];
            if (!current.gameObject ||
                !current.gameObject.activeInHierarchy ||
                !current.renderer.enabled ||
                current.mesh == null) continue;

            var bounds = current.renderer.bounds;
            var center = bounds.center;
            var extents = bounds.extents;

            var transformMatrix = current.transform.localToWorldMatrix;
            // Dynamic meshes are read from the filter every frame, because the mesh cached at
            // registration can be out of date for them.
            var mesh = (current.flags & MeshFlags.IsDynamic) != 0 ? current.filter.sharedMesh : current.mesh;

            // Seams are tested from world bounds, so rotation and scale are already included in
            // the extents.
            var count = IsCrossingSeam(center, extents, ref axes);

            for (var i = 0; i < count; i++)
            {
                var axis = axes[i];
                
                // ignore if object wouldn't cross this axis
                if (Mathf.Abs(axis.x) > 0 && !loopOnAxes.HasFlag(Axis.X)) continue;
                if (Mathf.Abs(axis.y) > 0 && !loopOnAxes.HasFlag(Axis.Y)) continue;
                if (Mathf.Abs(axis.z) > 0 && !loopOnAxes.HasFlag(Axis.Z)) continue;
                
                // ignore if object's loop axis is enabled
                if (isLoopingEnabled && ((axis == loopAxis) || ((-axis) == loopAxis))) continue;

                // replicate for seam
                ReplicateOnSeam(ref current, axis, transformMatrix, null, mesh);
            }
        }

        var count2 = Mathf.RoundToInt(Vector3.Scale(repeatTimes, loopAxis).magnitude);
        var sizeAlongAxis = GetLoopSizeAlongAxis(loopAxis);

        // Steps run from 1 to count2; step 0 is the object itself, drawn by its own renderer.
        if (isLoopingEnabled)
        {
            for (var i = 1; i <= count2; i++)
            {
                RenderLoop(i, count2, sizeAlongAxis, loopAxis);
            }
        }
    }

    /// <summary>
    /// Draws one seam copy of every submesh. The shift is pre-multiplied onto the given matrix.
    /// With a transform override, the matrix is replaced by the override's matrix for the seam
    /// offset rather than combined with the passed one. The null camera argument makes
    /// Graphics.DrawMesh draw the copy in every camera. The property block is refreshed from the
    /// renderer first, so per-renderer overrides carry over to the copy.
    /// </summary>
    void ReplicateOnSeam(ref MeshRenderingInfo current, Vector3 direction, Matrix4x4 transformation, Camera camera,
        Mesh meshToDraw)
    {
        var offset = Vector3.Scale(loopCube.loopSize, direction);

        // Ignore GameObjects in the 'Walls' layer
        if (current.gameObject.layer == LayerMask.NameToLayer("Walls")) return;

        // Apply offset
        if (current.transformOverride == null)
            ApplyMatrixOffset(ref transformation, offset);
        else
            ApplyOverrideMatrixOffset(ref transformation, offset, current.transformOverride);
        
        // Get prop block
        current.renderer.GetPropertyBlock(current.propertyBlock);

        // The submesh count comes from the cached mesh, and submesh i uses materials[i], so the
        // material array must be at least as long as the submesh count.
        for (var sub = 0; sub < current.mesh.subMeshCount; sub++)
        {
            Graphics.DrawMesh((current.flags & MeshFlags.IsDynamic) != 0 ? current.filter.sharedMesh : current.mesh, transformation,
                current.materials[sub], current.gameObject.layer, null,
                sub, current.propertyBlock, current.shadowCastingMode, (current.flags & MeshFlags.ReceiveShadows) != 0,
                current.transform);
        }
    }

    internal static void DestroySpawnedCopies(Transform parent)
    {
        // Walks backwards so that DestroyImmediate, which removes the child at once in edit mode,
        // does not shift children not yet visited. Only direct children are checked.
        for (var i = parent.childCount - 1; i >= 0; i--)
        {
            var child = parent.GetChild(i).gameObject;
            // Only children carrying DontSave are treated as spawned copies; both flag sets used
            // when spawning include it.
            if ((child.hideFlags & HideFlags.DontSave) == 0) continue;
            if (Application.isPlaying) Destroy(child);
            else DestroyImmediate(child);
        }
    }

    void SpawnGenericBehaviour<TObject, TInfo>(TInfo[] infos) where TObject : Behaviour
        where TInfo : GenericInstancingInfo<TObject>
    {
        // For example, repeatTimes (4,2,3) gives 8 copies per source, enough for 4 steps on each
        // side along any single unit axis.
        var replicatedCount = Mathf.Max(repeatTimes.x, Mathf.Max(repeatTimes.y, repeatTimes.z)) * 2;

        foreach (var info in infos)
        {
            info.instanced = new TObject[replicatedCount];

            var sourceTransform = info.source.transform;
            var sourceGameObject = info.source.gameObject;

            for (var i = 0; i < replicatedCount; i++)
            {
                // Each copy duplicates the whole source GameObject, including its children, and is
                // parented to this transform at the source's world pose.
                var newObj = Instantiate(sourceGameObject, sourceTransform.position, sourceTransform.rotation,
                    transform);
                newObj.hideFlags = HideFlags.HideInHierarchy | HideFlags.DontSave;
                var newInstance = newObj.GetComponent<TObject>();
                newInstance.enabled = false;

                info.instanced[i] = newInstance;
            }
        }
    }

    void SpawnLightsHDRP(LightInfo[] infos)
    {
        // Light version of SpawnGenericBehaviour that also keeps each copy's HDAdditionalLightData
        // in a matching array at the same index as its Light.
        var replicatedCount = Mathf.Max(repeatTimes.x, Mathf.Max(repeatTimes.y, repeatTimes.z)) * 2;

        foreach (var light in infos)
        {
            light.instanced = new Light[replicatedCount];
            light.instancedHDLights = new HDAdditionalLightData[replicatedCount];
            light.sourceHDLight = light.source.GetComponent<HDAdditionalLightData>();

            var sourceTransform = light.source.transform;
            var sourceGameObject = light.source.gameObject;

            for (var i = 0; i < replicatedCount; i++)
            {
                var newLightObj = Instantiate(sourceGameObject, sourceTransform.position, sourceTransform.rotation,
                    transform);

                newLightObj.hideFlags = HideFlags.HideInHierarchy | HideFlags.DontSave;

                var newLight = newLightObj.GetComponent<Light>();
                var newHDLight = newLightObj.GetComponent<HDAdditionalLightData>();

                newLight.enabled = false;

                light.instanced[i] = newLight;
                light.instancedHDLights[i] = newHDLight;
            }
        }
    }

    void SpawnGenericRenderer<TObject, TInfo>(TInfo[] infos) where TObject : Renderer where TInfo : GenericInstancingInfo<TObject>
    {
        var replicatedCount = Mathf.Max(repeatTimes.x, Mathf.Max(repeatTimes.y, repeatTimes.z)) * 2;

        foreach (var info in infos)
        {
            info.instanced = new TObject[replicatedCount];

            var sourceTransform = info.source.transform;
            var sourceGameObject = info.source.gameObject;

            for (var i = 0; i < replicatedCount; i++)
            {
                var newObj = Instantiate(sourceGameObject, sourceTransform.position, sourceTransform.rotation,
                    transform);
                // HideAndDontSave also hides these copies in the inspector and marks them not
                // editable, unlike the HideInHierarchy and DontSave pair used for behaviours.
                newObj.hideFlags = HideFlags.HideAndDontSave;
                var newRenderer = newObj.GetComponent<TObject>();
                newRenderer.enabled = false;

                info.instanced[i] = newRenderer;
            }
        }
    }

    /// <summary>
    /// Moves and switches the copies made by SpawnGenericBehaviour. For step i, slot i is placed at
    /// +(i+1) cube lengths along axis and slot i+count at the same distance on the negative side.
    /// With count 4 and size 10, slot 0 goes to +10, slot 4 to -10, and slot 7 to -40. Positions
    /// come from the source's position at call time and do not follow it afterwards.
    /// </summary>
    void SetEnabledGenericBehaviour<TObject, TInfo>(TInfo[] infos, Vector3 axis, bool newEnabled,
        PerInstance<TInfo, TObject> callback = null) where TObject : Behaviour where TInfo : GenericInstancingInfo<TObject>
    {
        var count = Mathf.RoundToInt(Vector3.Scale(repeatTimes, axis).magnitude);
        var sizeAlongAxis = Vector3.Scale(loopCube.loopSize, axis).magnitude;

        foreach (var info in infos)
        {
            // GetGenericBehaviours sets info.axis to zero and it is not changed elsewhere in this
            // class, so copies are repositioned on every enable with a nonzero axis. Disabling
            // leaves positions as they were.
            var spawnNewObjs = newEnabled && info.axis != axis;

            for (var i = 0; i < count; i++)
            {
                var instance = info.instanced[i];
                // For a unit axis, count is at most the largest repeatTimes component, so i+count
                // stays below the spawned length.
                var instance2 = info.instanced[i + count];

                if (spawnNewObjs)
                {
                    instance.transform.position = info.source.transform.position + axis * sizeAlongAxis * (i + 1);
                    instance2.transform.position = info.source.transform.position - axis * sizeAlongAxis * (i + 1);
                }

                instance.enabled = newEnabled;
                instance2.enabled = newEnabled;

                callback?.Invoke(info, instance, i, count);
                callback?.Invoke(info, instance2, i, count);
            }
        }
    }

    void SetEnabledGenericRenderer<TObject, TInfo>(TInfo[] infos, Vector3 axis, bool newEnabled) where TObject : Renderer where TInfo : GenericInstancingInfo<TObject>
    {
        // The copy count and spacing come from the loopAxis field, while the direction of the
        // shift comes from the axis argument.
        var count = Mathf.RoundToInt(Vector3.Scale(repeatTimes, loopAxis).magnitude);
        var sizeAlongAxis = Vector3.Scale(loopCube.loopSize, loopAxis).magnitude;

        foreach (var info in infos)
        {
            var spawnNewObjs = newEnabled && info.axis != axis;

            for (var i = 0; i < count; i++)
            {
                var instance = info.instanced[i];
                var instance2 = info.instanced[i + count];

                if (spawnNewObjs)
                {
                    instance.transform.position = info.source.transform.position + axis * sizeAlongAxis * (i + 1);
                    instance2.transform.position = info.source.transform.position - axis * sizeAlongAxis * (i + 1);
                }

                instance.enabled = newEnabled;
                instance2.enabled = newEnabled;
            }
        }
    }

    /// <summary>
    /// Fills axes with the directions in which a box needs seam copies and returns how many it
    /// wrote. The test treats the cube as spanning world 0 to loopSize on each axis. A box near the
    /// minimum face gets the positive direction, since its copy belongs past the opposite face.
    /// When exactly two or three faces are hit, it adds their sums for edges and a three-way sum
    /// for the corner.
    /// </summary>
    int IsCrossingSeam(Vector3 position, Vector3 extents, ref NativeArray<Vector3> axes)
    {
        var count = 0;
        var offset = seamOffset;

        // With extents.x 1 and seamOffset -3, the threshold is 1 + 3 = 4, so a centre at x = 2
        // gives Vector3.right and a copy shifted by +loopSize.x.
        if (position.x < extents.x - offset)
            axes[count++] = Vector3.right;

        // With a cube of 10, extents 1 and offset -3, the threshold is 10 - 1 - 3 = 6; an object
        // wide enough to pass both tests gets both directions.
        if (position.x > loopCube.loopSize.x - extents.x + offset)
            axes[count++] = -Vector3.right;


        if (position.y < extents.y - offset)
            axes[count++] = Vector3.up;

        if (position.y > loopCube.loopSize.y - extents.y + offset)
            axes[count++] = -Vector3.up;


        if (position.z < extents.z - offset)
            axes[count++] = Vector3.forward;

        if (position.z > loopCube.loopSize.z - extents.z + offset)
            axes[count++] = -Vector3.forward;

        // Calculate Edge-crossing seams
        if (count == 2)
        {
            // The edge copy is skipped while looping if either face lies on ±loopAxis, because
            // that face is covered by the repeated loop copies instead. For example, looping on x
            // with faces right and up gives no (1,1,0) copy.
            if(!isLoopingEnabled || (axes[0] != loopAxis && axes[1] != loopAxis
               && axes[0] != -loopAxis && axes[1] != -loopAxis))
                axes[count++] = axes[0] + axes[1];

        }
        else if (count == 3)
        {
            // Each pair of the three faces is checked on its own, so only the edges that avoid the
            // loop axis get a copy.
            if (!isLoopingEnabled || (axes[1] != loopAxis && axes[0] != loopAxis
                && axes[0] != -loopAxis && axes[1] != -loopAxis))
                axes[count++] = axes[0] + axes[1];

            if (!isLoopingEnabled || (axes[1] != loopAxis && axes[2] != loopAxis
                && axes[1] != -loopAxis && axes[2] != -loopAxis))
                axes[count++] = axes[1] + axes[2];

            if (!isLoopingEnabled || (axes[0] != loopAxis && axes[2] != loopAxis
                && axes[0] != -loopAxis && axes[2] != -loopAxis))
                axes[count++] = axes[0] + axes[2];

            // enabling the loop on all axes results in the triple corner seam not replicating either
            // so it's safe to ignore it with isLoopingEnabled is true
            if (!isLoopingEnabled)
                axes[count++] = axes[0] + axes[1] + axes[2];
        }

        // With four or more faces hit, for example a box wider than the zone on one axis, no edge
        // or corner sums are added.
        return count;
    }

    TInfo[] GetGenericBehaviours<T, TInfo>()
        where T : Behaviour
        where TInfo : GenericInstancingInfo<T>, new()
    {
        // GetComponentsInChildren also returns components on this GameObject itself, and skips
        // inactive GameObjects by default. Disabled components are left out as well.
        var sources = transform.GetComponentsInChildren<T>().Where(i => i.enabled).ToArray();
        var infoArray = new TInfo[sources.Length];

        for (var i = 0; i < sources.Length; i++)
        {
            var source = sources[i];
            infoArray[i] = new TInfo
            {
                axis = Vector3.zero,
                source = source,
                instanced = null
            };
        }

        return infoArray;
    }
    
    TInfo[] GetGenericRenderers<T, TInfo>()
        where T : Renderer
        where TInfo : GenericInstancingInfo<T>, new()
    {
        // Renderer variant of GetGenericBehaviours, with the same filtering.
        var rendererArray = transform.GetComponentsInChildren<T>().Where(i => i.enabled).ToArray();
        var infoArray = new TInfo[rendererArray.Length];

        for (var i = 0; i < rendererArray.Length; i++)
        {
            var obj = rendererArray[i];
            infoArray[i] = new TInfo
            {
                axis = Vector3.zero,
                source = obj,
                instanced = null
            };
        }

        return infoArray;
    }
    
    void GetMeshRenderers()
    {
        // Entries at and above the new count are overwritten as the scan refills the array.
        meshRendererCount = 0;
        
        // Renderers with a NotifyLoopRenderer component are left out of this scan.
        var rendererArray = transform.GetComponentsInChildren<MeshRenderer>().Where(i => i.enabled)
            .Where(i => i.GetComponent<NotifyLoopRenderer>() == null).ToArray();
        
        foreach (var renderer in rendererArray)
        {
            // Each collected renderer needs a MeshFilter, because its sharedMesh is read
            // immediately below.
            var filter = renderer.GetComponent<MeshFilter>();

            var newInfo = new MeshRenderingInfo
            {
                gameObject = renderer.gameObject,
                mesh = filter.sharedMesh,
                filter = filter,
                transform = renderer.transform,
                materials = renderer.sharedMaterials,
                renderer = renderer,
                propertyBlock = new MaterialPropertyBlock(),
                shadowCastingMode = renderer.shadowCastingMode,
                transformOverride = renderer.gameObject.GetComponent<LoopTransformOverrideBase>(),
            };

            if (renderer.receiveShadows)
                newInfo.flags |= MeshFlags.ReceiveShadows;
            
            if (MeshIsDynamic(renderer.gameObject))
                newInfo.flags |= MeshFlags.IsDynamic;

            meshRenderers[(int)meshRendererCount++] = newInfo;
        }
    }

    void ApplyMatrixOffset(ref Matrix4x4 target, Vector3 offset)
    {
        // Pre-multiplying applies the shift in world space, after the object's own rotation and
        // scale. An offset of (10,0,0) moves the object 10 units along world x whatever its
        // orientation.
        target = Matrix4x4.Translate(offset) * target;
    }
    
    void ApplyOverrideMatrixOffset(ref Matrix4x4 target, Vector3 offset, LoopTransformOverrideBase transformOverride)
    {
        // The target is replaced, not combined: only the override's matrix for this offset is
        // used.
        target = transformOverride.GetTransformationMatrix(offset);
    }

    /// <summary>
    /// Draws step repeatIndex of the loop for every registry mesh: one copy at
    /// +repeatIndex×loopSize along loopAxis and one at the same distance on the negative side. Seam
    /// copies of both are drawn as well. The loopAxis parameter shadows the field of the same name.
    /// </summary>
    void RenderLoop(int repeatIndex, int repeatCount, float loopSize, Vector3 loopAxis)
    {
        var axes = new NativeArray<Vector3>(MaxSeamDirections, Allocator.Temp);
        
        for (var j = 0; j < meshRendererCount; j++)
        {
            var current = meshRenderers[j];
            if (!current.gameObject ||
                !current.gameObject.activeInHierarchy ||
                !current.renderer.enabled ||
                current.mesh == null) continue;

            var bounds = current.renderer.bounds;
            var center = bounds.center;
            var extents = bounds.extents;

            var transformMatrix = current.transform.localToWorldMatrix;

            // Seam directions come from the object's real bounds, not the shifted copy, so each
            // loop copy gets the same seam copies as the original.
            var count = IsCrossingSeam(center, extents, ref axes);
            
            // Apply replication offset
            var matrixCopyP = transformMatrix;
            var matrixCopyM = transformMatrix;
            // For repeatIndex 3 and loopSize 10 along right, the offsets are (30,0,0) and
            // (-30,0,0).
            var offsetP = loopAxis * loopSize * repeatIndex;
            var offsetM = loopAxis * -loopSize * repeatIndex;

            if (current.transformOverride == null)
            {
                ApplyMatrixOffset(ref matrixCopyP, offsetP);
                ApplyMatrixOffset(ref matrixCopyM, offsetM);
            }
            else
            {
                ApplyOverrideMatrixOffset(ref matrixCopyP, offsetP, current.transformOverride);
                ApplyOverrideMatrixOffset(ref matrixCopyM, offsetM, current.transformOverride);
            }

            var mesh = (current.flags & MeshFlags.IsDynamic) != 0 ? current.filter.sharedMesh : current.mesh;

            for (var i = 0; i < count; i++)
            {
                var axis = axes[i];
                
                // ignore if object wouldn't cross this axis
                if (Mathf.Abs(axis.x) > 0 && !loopOnAxes.HasFlag(Axis.X)) continue;
                if (Mathf.Abs(axis.y) > 0 && !loopOnAxes.HasFlag(Axis.Y)) continue;
                if (Mathf.Abs(axis.z) > 0 && !loopOnAxes.HasFlag(Axis.Z)) continue;
                
                // ignore if object's loop axis is enabled
                if (isLoopingEnabled && ((axis == loopAxis) || ((-axis) == loopAxis))) continue;

                // replicate for seam
                ReplicateOnSeam(ref current, axis, matrixCopyP, null, mesh);
                // The negative-side copy gets its own seam copy in the same direction.
                ReplicateOnSeam(ref current, axis, matrixCopyM, null, mesh);
            }

            // Get prop block
            current.renderer.GetPropertyBlock(current.propertyBlock);

            var drawShadows = (current.flags & MeshFlags.ReceiveShadows) != 0;
            var shadowMode = current.shadowCastingMode;
            // Light probes are turned off for all loop copies, while ReplicateOnSeam keeps the
            // default probe setting.
            var probeUsage = LightProbeUsage.Off;

            // On the outermost step the copies neither cast shadows nor have the receive-shadow
            // flag set. With count 4, only the ±40 copies are affected.
            if (repeatIndex == repeatCount)
            {
                drawShadows = false;
                shadowMode = ShadowCastingMode.Off;
            }

            // The submesh count is taken from the cached mesh while the drawn mesh may be the
            // dynamic one, so both must have the same submesh layout.
            for (var sub = 0; sub < current.mesh.subMeshCount; sub++)
            {
                Graphics.DrawMesh(mesh, matrixCopyP,
                    current.materials[sub], current.gameObject.layer, null,
                    sub, current.propertyBlock, shadowMode, drawShadows,
                    current.transform, probeUsage);
                Graphics.DrawMesh(mesh, matrixCopyM,
                    current.materials[sub], current.gameObject.layer, null,
                    sub, current.propertyBlock, shadowMode, drawShadows,
                    current.transform, probeUsage);
            }
        }
    }

    float GetLoopSizeAlongAxis(Vector3 axis)
    {
        // The sign is lost; for loopAxis -right and a cube of 10 this returns 10, and direction
        // comes from loopAxis itself.
        return Vector3.Scale(loopCube.loopSize, axis).magnitude;
    }

    bool MeshIsDynamic(GameObject go)
    {
        // Objects with either of the Obi rope renderer components are flagged dynamic, so their
        // mesh is re-read from the MeshFilter on every draw.
        return go.GetComponent<Obi.ObiRopeMeshRenderer>() != null || go.GetComponent<Obi.ObiRopeExtrudedRenderer>() != null;
    }
}
