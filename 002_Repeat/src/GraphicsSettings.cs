/*
 * Keeps a serialized HDRP asset reference; Start and Update are empty, so nothing happens at
 * runtime.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

public class GraphicsSettings : MonoBehaviour
{
    [SerializeField] public HDRenderPipelineAsset hdrpAsset;
    private HDAdditionalCameraData HDCData;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
