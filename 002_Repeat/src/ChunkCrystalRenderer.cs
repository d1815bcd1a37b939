/*
 * Each frame, pushes the chunk geometry lists, the interior look settings and a time-based
 * animation offset into the MeshRenderer through a MaterialPropertyBlock. Instances can share one
 * material yet each get their own values this way. ExecuteAlways makes this run in the editor as
 * well as in play mode. Start caches the components and picks a random per-instance number, which
 * Update adds to the time so instances animate out of phase.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using UnityEngine.Rendering;
using UnityEngine.Serialization;

[ExecuteAlways]
[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class ChunkCrystalRenderer : MonoBehaviour
{
    /// <summary>
    /// Each list is sent as a float4 array, and each Vector3 becomes w = 0. Centers and extents are
    /// sent every frame; the up and right lists are sent only when non-empty.
    /// </summary>
    public List<Vector3> centers;
    public List<Vector3> extents;
    public List<Vector3> upVectors;
    public List<Vector3> rightVectors;

    [Header("Inside settings")]
    [ColorUsage(false, true)]
    public Color insideColor = Color.black;

    [Range(0.1f, 1f)]
    public float insideDensity = 0.4f;
    [Range(0.5f, 4f)]
    public float insideSpanHorizontal = 4;
    [Range(0.5f, 4f)]
    [FormerlySerializedAs("insideSpan")]
    public float insideSpanVertical = 1f;
    [Range(0f, 10f)]
    public float insideParallax = 1f;
    [Range(0f, 6f)]
    public float insideAnimationMultiplier = 1f;

    public Texture2D noiseTexture;
    public Texture3D noiseTexture3D;

    private MeshFilter targetMesh;
    private MeshRenderer targetRenderer;
    private MaterialPropertyBlock propertyBlock;

    /// <summary>
    /// Integer from 0 to 9998, because Random.Range with ints excludes the maximum.
    /// </summary>
    private int instanceRandom;

    readonly int noiseTextureSize = 256;

    /// <summary>
    /// Property IDs are looked up once per instance instead of hashing the names every frame.
    /// </summary>
    int id_Centers = Shader.PropertyToID("_Chunk_Centers");
    int id_Extents = Shader.PropertyToID("_Chunk_Extents");
    int id_UpVectors = Shader.PropertyToID("_Chunk_UpVectors");
    int id_RightVectors = Shader.PropertyToID("_Chunk_RightVectors");
    int id_OffsetTime = Shader.PropertyToID("_OffsetTime");
    int id_InstanceRandom = Shader.PropertyToID("_InstanceRandom");
    int id_NoiseTexture = Shader.PropertyToID("_NoiseTexture");
    int id_NoiseTexture3D = Shader.PropertyToID("_NoiseTexture3D");
    int id_InsideColor = Shader.PropertyToID("_InsideColor");
    int id_InsideSettings = Shader.PropertyToID("_InsideSettings");
    int id_InsideSettings2 = Shader.PropertyToID("_InsideSettings2");
    int id_Scale = Shader.PropertyToID("_Scale");
    int id_IsChunked = Shader.PropertyToID("_IsChunked");

    // Start is called before the first frame update
    void Start()
    {
        targetMesh = GetComponent<MeshFilter>();
        targetRenderer = GetComponent<MeshRenderer>();
        propertyBlock = new MaterialPropertyBlock();
        instanceRandom = Random.Range(0, 9999);
    }

    // Update is called once per frame
    void Update()
    {
        // Reading the renderer's current block first keeps any values already set on it.
        targetRenderer.GetPropertyBlock(propertyBlock);

        // Example: at time 10 s with instanceRandom 30, offsetTime is 20. With a multiplier of 1
        // the vector is (sin 20, cos 20, 0, 0), a point that moves around the unit circle over
        // time.
        float offsetTime = (Time.time + instanceRandom) / 2;
        Vector4 offsetTimeVec = new Vector4(
            Mathf.Sin(offsetTime * insideAnimationMultiplier),
            Mathf.Cos(offsetTime * insideAnimationMultiplier),
            0,
            0);

        propertyBlock.SetInt(id_IsChunked, 1);
        propertyBlock.SetVector(id_Scale, transform.lossyScale);

        propertyBlock.SetVectorArray(id_Centers, centers.Select(i => (Vector4)i).ToArray());
        propertyBlock.SetVectorArray(id_Extents, extents.Select(i => (Vector4)i).ToArray());

        var upVectorsArray = upVectors.Select(i => (Vector4)i).ToArray();
        var rightVectorsArray = rightVectors.Select(i => (Vector4)i).ToArray();

        // An empty list leaves whatever array the block already holds for that property.
        if (upVectorsArray.Length > 0)
        {
            propertyBlock.SetVectorArray(id_UpVectors, upVectorsArray);
        }
        if (rightVectorsArray.Length > 0)
        {
            propertyBlock.SetVectorArray(id_RightVectors, rightVectorsArray);
        }
        propertyBlock.SetVector(id_OffsetTime, offsetTimeVec);
        propertyBlock.SetInt(id_InstanceRandom, instanceRandom);

        propertyBlock.SetTexture(id_NoiseTexture3D, noiseTexture3D);

        propertyBlock.SetColor(id_InsideColor, insideColor);
        // Packing is x density, y vertical span, z parallax and w animation multiplier. The
        // horizontal span goes alone into the second vector's x.
        propertyBlock.SetVector(id_InsideSettings, new Vector4(insideDensity, insideSpanVertical, insideParallax, insideAnimationMultiplier));
        propertyBlock.SetVector(id_InsideSettings2, new Vector4(insideSpanHorizontal, 0, 0, 0));
        targetRenderer.SetPropertyBlock(propertyBlock);
    }
}
