/*
 * Swaps between two light sets as LoopState enters or leaves a loop. The ordinary lights are on
 * outside a loop, while the directional lights, turned to the loop axis, are on inside it.
 */
using System.Collections.Generic;
using UnityEngine;

public class LoopLight : MonoBehaviour
{
    public List<Light> lights;
    public List<Light> directionalLights;
    public Transform directionalLightsParent;

    private bool inLoop;
    private LoopRenderer rend; 

    void Awake()
    {
        foreach(Light l in lights) {
            if (l != null) {
                // Unparenting keeps each light at its world position, so it no longer moves with
                // this object.
                l.transform.parent = null;
            }
        }
    }

    private void Start() {
        rend = GetComponent<LoopRenderer>();        
    }

    // Update is called once per frame
    void Update()
    {
        // Entering loop
        if (LoopState.CurrentIsInLoop && !inLoop) {
            SetState(true);
        }
        
        // Exiting loop
        if (!LoopState.CurrentIsInLoop && inLoop) {
            SetState(false);
        }
    }

    /// <summary>
    /// Update calls this only on a transition, so the lights change once per entry or exit. The
    /// loop axis is read from a LoopRenderer on this same object.
    /// </summary>
    void SetState(bool looped) {
        inLoop = looped;
        
        if (inLoop) {
            // Set rotations for global lights.
            directionalLightsParent.right = rend.loopAxis;

            // Set light states
            SetLightState(lights, false);
            SetLightState(directionalLights, true);

        } else {
            SetLightState(lights, true);
            SetLightState(directionalLights, false);
        }
    }

    void SetLightState(List<Light> ls, bool state) {
        foreach(Light l in ls) {
            if (l != null) {
                l.enabled = state;
            }
        }
    }
}
