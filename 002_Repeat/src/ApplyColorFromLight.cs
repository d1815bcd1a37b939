/*
 * Copies a Light's color into this object's _EmissiveColor every frame, in edit mode too because
 * of ExecuteAlways.
 */
using UnityEngine;

[ExecuteAlways]
[RequireComponent(
  typeof(MeshRenderer))]
public class ApplyColorFromLight : MonoBehaviour
{
    public Light source = null;

    private MeshRenderer meshRenderer = null;

    private MaterialPropertyBlock propertyBlock = null;

    private readonly int PropertyID_EmissiveColor = Shader.PropertyToID("_EmissiveColor");

    private void OnEnable()
    {
        if (propertyBlock == null)
        {
            propertyBlock = new MaterialPropertyBlock();
        }

        meshRenderer = GetComponent<MeshRenderer>();
    }

    private void Update()
    {
        // With no light assigned, the renderer keeps whatever block it already has.
        if (!source)
        {
            return;
        }

        // Reading the renderer's current block first keeps any other overrides already set on it,
        // instead of replacing them with a block that holds only the emissive color.
        meshRenderer.GetPropertyBlock(propertyBlock);

        propertyBlock.SetColor(PropertyID_EmissiveColor, source.color);

        meshRenderer.SetPropertyBlock(propertyBlock);
    }
}
