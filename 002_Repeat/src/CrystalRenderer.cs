/*
 * Feeds per-instance values into this renderer's MaterialPropertyBlock every frame, including in
 * edit mode because of ExecuteAlways, so crystals sharing a material can differ. It passes scale,
 * local-space bounds center, world extents, a per-instance random seed, a sine/cosine animation
 * phase and the inspector "inside" settings. Start caches the components and the seed; Update
 * writes the values and does nothing until the renderer is cached.
 */
using UnityEngine;
using UnityEngine.Serialization;

[ExecuteAlways]
[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(MeshFilter))]
public class CrystalRenderer : MonoBehaviour
{
    private MeshFilter targetMesh;
    private MeshRenderer targetRenderer;
    private MaterialPropertyBlock propertyBlock;

    /// <summary>
    /// Property IDs are resolved once per instance instead of on every SetVector call.
    /// </summary>
    private readonly int id_Center = Shader.PropertyToID("_Center");
    private readonly int id_Extents = Shader.PropertyToID("_Extents");
    private readonly int id_OffsetTime = Shader.PropertyToID("_OffsetTime");
    private readonly int id_InstanceRandom = Shader.PropertyToID("_InstanceRandom");
    private readonly int id_InsideColor = Shader.PropertyToID("_InsideColor");
    private readonly int id_InsideSettings = Shader.PropertyToID("_InsideSettings");
    private readonly int id_InsideSettings2 = Shader.PropertyToID("_InsideSettings2");
    private readonly int id_Scale = Shader.PropertyToID("_Scale");

    [Header("Inside settings")]
    public Color insideColor = Color.black;
    [Range(0.1f, 1f)]
    public float insideDensity = 0.4f;
    [Range(0.5f, 4f)]
    public float insideSpanHorizontal = 4.0f;
    [Range(0.5f, 4f)]
    [FormerlySerializedAs("insideSpan")]
    public float insideSpanVertical = 1.0f;
    [Range(0f, 10f)]
    public float insideParallax = 1.0f;
    [Range(0, 6f)]
    public float insideAnimationMultiplier = 1f;

    private int instanceRandom;

    // Start is called before the first frame update
    void Start()
    {
        targetMesh = GetComponent<MeshFilter>();
        targetRenderer = GetComponent<MeshRenderer>();
        propertyBlock = new MaterialPropertyBlock();
        // The random seed is an integer from 0 to 9998. It is added to time so crystals animate
        // out of phase and is also passed to the shader directly.
        instanceRandom = Random.Range(0, 9999);
    }

    // Update is called once per frame
    void Update()
    {
        if (targetRenderer == null) return;

        // Recreated if missing, so Update does not depend on Start having set it.
        if (propertyBlock == null)
        {
            propertyBlock = new MaterialPropertyBlock();
        }

        // Reading the current block first keeps values that other code set on this renderer.
        targetRenderer.GetPropertyBlock(propertyBlock);

        // For example, at time 10 with seed 4 the phase is 7. Sine and cosine of 7 times the
        // multiplier trace a unit circle over time.
        float offsetTime = (Time.time + instanceRandom) / 2.0f;
        Vector4 separatedOffsets = new Vector4 (Mathf.Sin(offsetTime * insideAnimationMultiplier), Mathf.Cos(offsetTime * insideAnimationMultiplier), 0, 0);

        propertyBlock.SetVector(id_Scale, transform.lossyScale);
        // The center is converted to local space, while the extents stay in world space.
        propertyBlock.SetVector(id_Center, transform.worldToLocalMatrix.MultiplyPoint(targetRenderer.bounds.center));
        propertyBlock.SetVector(id_Extents, targetRenderer.bounds.extents);
        propertyBlock.SetVector(id_OffsetTime, separatedOffsets);
        propertyBlock.SetInt(id_InstanceRandom, instanceRandom);

        propertyBlock.SetColor(id_InsideColor, insideColor);
        // The packing order of density, vertical span, parallax and animation multiplier must
        // match how the shader reads _InsideSettings.
        propertyBlock.SetVector(id_InsideSettings, new Vector4(insideDensity, insideSpanVertical, insideParallax, insideAnimationMultiplier));
        propertyBlock.SetVector(id_InsideSettings2, new Vector4(insideSpanHorizontal, 0.0f, 0.0f, 0.0f));

        targetRenderer.SetPropertyBlock(propertyBlock);
    }
}
