/*
 * Registers the LOD groups or mesh renderers under this object with a LoopRendererBRG, then
 * mirrors this object's enable and disable state onto those registrations by instance ID.
 * Initialize must run before the enable hooks do anything, and Deinitialize removes every recorded
 * registration. ExecuteAlways makes the hooks run in edit mode too.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.PlayerLoop;
using UnityEngine.Rendering;

namespace Repeat.Core
{
    [ExecuteAlways]
    public class NotifyLoopRendererVisibility : MonoBehaviour
    {
        private List<int> registeredIds;
        private bool isInitialized;
        
        private LoopRendererBRG loopRenderer;

        public void Initialize(LoopRendererBRG renderer)
        {
            registeredIds = new List<int>();
            loopRenderer = renderer;
            var meshRenderers = GetComponentsInChildren<MeshRenderer>(true);
            var lodGroups = GetComponentsInChildren<LODGroup>(true);
            // LOD groups take precedence: mesh renderers are registered only when no LODGroup
            // exists under this object, inactive children included. Disabled components are
            // skipped, and ones on inactive objects are registered with BatchIsInvisible.
            if (lodGroups.Length > 0) {
                foreach (var lodGroup in lodGroups) {
                    if (!lodGroup.enabled) { continue; }
                    var isActive = lodGroup.gameObject.activeInHierarchy;
                    registeredIds.Add(lodGroup.GetInstanceID());
                    renderer.RegisterLODGroup(lodGroup, isActive ? 0 : LoopRendererBRG.LODProxyFlags.BatchIsInvisible);
                }
            }
            else {
                foreach (var meshRenderer in meshRenderers) {
                    if (!meshRenderer.enabled) { continue; }
                    var isActive = meshRenderer.enabled && meshRenderer.gameObject.activeInHierarchy;
                    registeredIds.Add(meshRenderer.GetInstanceID());
                    renderer.RegisterStandaloneMesh(meshRenderer, isActive ? 0 : LoopRendererBRG.LODProxyFlags.BatchIsInvisible);
                }
            }
            isInitialized = true;
        }

        public void Deinitialize(LoopRendererBRG renderer)
        {
            // The stored renderer only gates the call; unregistration goes through the renderer
            // passed in.
            if (!isInitialized || !loopRenderer) {
                return;
            }

            foreach (var id in registeredIds) {
                renderer.Unregister(id);
            }

            // Clearing the list and the flag makes later enable and disable events, and repeat
            // calls, return early.
            registeredIds = null;
            isInitialized = false;
        }
        
        /// <summary>
        /// Does nothing before Initialize, after Deinitialize, or once the stored renderer has been
        /// destroyed.
        /// </summary>
        private void OnEnable()
        {
            if (!isInitialized || !loopRenderer) return;
            foreach (var id in registeredIds) {
                loopRenderer.NotifyBatchVisibility(id, true);
            }
        }

        private void OnDisable()
        {
            if (!isInitialized || !loopRenderer) return;
            foreach (var id in registeredIds) {
                loopRenderer.NotifyBatchVisibility(id, false);
            }
        }
    }
}
