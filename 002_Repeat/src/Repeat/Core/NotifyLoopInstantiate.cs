/*
 * Forwards this object's enable and disable events to the nearest LoopInstantiate on itself or a
 * parent, toggling the instance group given by instanceGroupId; if none is found, nothing happens.
 */
using UnityEngine;

namespace Repeat.Core
{
    public class NotifyLoopInstantiate : MonoBehaviour
    {
        public ulong instanceGroupId;
        
        private void OnEnable()
        {
            var loopInstantiate = GetComponentInParent<LoopInstantiate>();
            if (!loopInstantiate) {
                return;
            }
            
            loopInstantiate.SetInstanceEnabledById(instanceGroupId, true); 
        }

        private void OnDisable()
        {
            var loopInstantiate = GetComponentInParent<LoopInstantiate>();
            if (!loopInstantiate) {
                return;
            }
            
            loopInstantiate.SetInstanceEnabledById(instanceGroupId, false); 
        }
    }
}
