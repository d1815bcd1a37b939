/*
 * Starts the sibling emitter and moves its timeline to a random position.
 */
using UnityEngine;

[RequireComponent(typeof(FMODUnity.StudioEventEmitter))]
public class EmitterStartAtRandomPosition : MonoBehaviour
{
    FMODUnity.StudioEventEmitter emitter;
    void Start()
    {
        emitter = GetComponent<FMODUnity.StudioEventEmitter>();
        emitter.Play();
        emitter.EventDescription.getLength(out int length);

        // FMOD lengths are in milliseconds, and the integer range ends at length minus 11.
        emitter.EventInstance.setTimelinePosition(Random.Range(0,length - 10));

    }
}
