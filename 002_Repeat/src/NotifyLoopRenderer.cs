/*
 * Registers this object's renderers with the LoopRendererBRG instance when enabled and unregisters
 * them when disabled, in edit mode too. Single mode uses the object's own LODGroup, or else its
 * MeshRenderer, and caches that component's instance ID for unregistering. Nested mode rescans the
 * children on each enable and each disable.
 */
using UnityEngine;
using Repeat.Core;

[ExecuteAlways]
public class NotifyLoopRenderer : MonoBehaviour
{
    public bool notifyForNestedRenderers = false;

    private LoopRenderer.MeshRenderingInfo? meshRenderingInfoCached = null;
    private int cachedInstanceID;

    private void OnEnable()
    {
        if (notifyForNestedRenderers)
        {
            OnEnableNested();
        }
        else
        {
            OnEnableSingle();
        }
    }

    private void OnDisable()
    {
        if (notifyForNestedRenderers)
        {
            OnDisableNested();
        }
        else
        {
            OnDisableSingle();
        }
    }

    private void OnEnableNested()
    {
        var loopRendererBRG = Repeat.Core.LoopRendererBRG.instance;
        if (!loopRendererBRG)
            return;

        // GetComponentsInChildren includes this object itself and skips inactive children.
        var meshRenderers = GetComponentsInChildren<MeshRenderer>();
        var lodGroups = GetComponentsInChildren<LODGroup>();

        // we expect either LOD groups or Standalone Renderers nested in gameobject
        if (lodGroups.Length > 0)
        {
            // If any LOD group exists under this object, only LOD groups are registered and loose
            // mesh renderers are ignored; otherwise each enabled mesh renderer is registered on
            // its own.
            foreach (var lodGroup in lodGroups)
            {
                loopRendererBRG.RegisterLODGroup(lodGroup, Repeat.Core.LoopRendererBRG.LODProxyFlags.None);
            }
        }
        else
        {
            foreach (var meshRenderer in meshRenderers)
            {
                if (meshRenderer.enabled)
                    loopRendererBRG.RegisterStandaloneMesh(meshRenderer, Repeat.Core.LoopRendererBRG.LODProxyFlags.None);
            }
        }
    }

    private void OnDisableNested()
    {
        var loopRendererBRG = Repeat.Core.LoopRendererBRG.instance;
        if (!loopRendererBRG)
            return;

        var meshRenderers = GetComponentsInChildren<MeshRenderer>();
        var lodGroups = GetComponentsInChildren<LODGroup>();

        // Uses the same choice between LOD groups and renderers as enabling, but unregisters by
        // instance ID without checking whether a renderer is enabled.
        if (lodGroups.Length > 0)
        {
            foreach (var lodGroup in lodGroups)
            {
                loopRendererBRG.Unregister(lodGroup.GetInstanceID());
            }
        }
        else
        {
            foreach (var meshRenderer in meshRenderers)
            {
                loopRendererBRG.Unregister(meshRenderer.GetInstanceID());
            }
        }
    }

    private void OnEnableSingle()
    {
        var loopRendererBRG = Repeat.Core.LoopRendererBRG.instance;

        var meshRenderer = GetComponent<MeshRenderer>();
        var lodGroup = GetComponent<LODGroup>();

        if (lodGroup)
        {
            // The ID is cached even when no instance exists, so OnDisableSingle can still
            // unregister if an instance exists by then.
            cachedInstanceID = lodGroup.GetInstanceID();
            if (loopRendererBRG)
                loopRendererBRG.RegisterLODGroup(lodGroup, Repeat.Core.LoopRendererBRG.LODProxyFlags.None);
        }
        else if (meshRenderer)
        {
            cachedInstanceID = meshRenderer.GetInstanceID();
            if (loopRendererBRG)
                loopRendererBRG.RegisterStandaloneMesh(meshRenderer, Repeat.Core.LoopRendererBRG.LODProxyFlags.None);
        }
    }

    private void OnDisableSingle()
    {
        var loopRendererBRG = Repeat.Core.LoopRendererBRG.instance;

        if (loopRendererBRG)
        {
            // Unregisters by the cached ID instead of looking the component up again.
            loopRendererBRG.Unregister(cachedInstanceID);
        }
    }
}
