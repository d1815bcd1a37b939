/*
 * Chooses footstep and landing sounds from the ground's physics material: each call scans the
 * table for the first entry whose material equals the controller's current ground material. A
 * footstep plays that entry's own emitter and alternates a global pan parameter, while small and
 * big drops play shared emitters with the entry's typeId as a parameter. Footsteps come from the
 * controller's OnStep, and drops come from PlayerAudio's PlayerStates subscriptions.
 */
using System.Collections.Generic;
using FMODUnity;
using UnityEngine;

public class PlayerAudioFootsteps : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares one alternation. It flips before each played step, so the
    /// values sent are -1, 1, -1 and so on.
    /// </summary>
    public static int panParameter = 1;
    public PlayerController controller;
    public List<PhysMatToEmitter> table;
    public StudioEventEmitter smallDropEmitter;
    public StudioEventEmitter bigDropEmitter;

    /// <summary>
    /// Shared by every onlyOdd entry: each such step toggles it and plays only when it flips back
    /// to false, so those surfaces sound on every second step, starting with the second.
    /// </summary>
    private bool oddFlipFlop = false;

    void Start()
    {
        controller.OnStep.AddListener(PlayFootstep);
    }
    
    public void PlayFootstep()
    {
        //The footstep sound changes if we change ground, each physics material is linked to its own sound
        PhysicMaterial material = controller.GetGroundMaterial();

        bool foundMaterial = false;
        foreach (var item in table)
        {
            if (item.physMat == material)
            {
                foundMaterial = true;
                // In the list there can be both grounded and mud, this will make the mud be played only evey two instances
                if (item.onlyOdd)
                {
                    oddFlipFlop = !oddFlipFlop;
                    if (oddFlipFlop)
                        return;
                }
                // Only steps that actually play flip the pan; steps skipped by onlyOdd leave it
                // unchanged.
                panParameter *= -1;
                RuntimeManager.StudioSystem.setParameterByName("FootstepPan", panParameter);
                
                item.emitter.Play();
                break;
            }
        }

        // A null ground material also ends here, unless some table entry has a null physMat.
        if (!foundMaterial)
        {
            Debug.LogWarning("Walking on material with no (or invalid) physicMaterial: FOOTSTEPS will not play");
        }
    }
    
    public void PlaySmallDrop()
    {
        PhysicMaterial material = controller.GetGroundMaterial();

        bool foundMaterial = false;
        foreach (var item in table)
        {
            if (item.physMat == material)
            {
                foundMaterial = true;
                // Set before Play so the started instance uses this surface type.
                smallDropEmitter.SetParameter("FootstepType", item.typeId);

                smallDropEmitter.Play();
                break;
            }
        }

        if (!foundMaterial)
        {
            Debug.LogWarning("Walking on material with no (or invalid) physicMaterial: FOOTSTEPS will not play");
        }
    }

    public void PlayBigDrop()
    {
        Debug.Log("Play big drop");
        PhysicMaterial material = controller.GetGroundMaterial();

        bool foundMaterial = false;
        foreach (var item in table)
        {
            if (item.physMat == material)
            {
                foundMaterial = true;

                bigDropEmitter.SetParameter("FootstepType", item.typeId);
                bigDropEmitter.Play();
                break;
            }
        }

        if (!foundMaterial)
        {
            Debug.LogWarning("Walking on material with no (or invalid) physicMaterial: FOOTSTEPS will not play");
        }
    }
}
