/*
 * While enabled, listens to LoopState.OnLoopStateChanged and sets one parameter on the sibling
 * emitter: loopedValue for any direction other than None, otherwise unloopedValue.
 */
using UnityEngine;
using FMODUnity;

public class LoopStateParameter : MonoBehaviour
{
    public string parameterName;
    public float loopedValue;
    public float unloopedValue;

    StudioEventEmitter emitter;

    void Start()
    {
        emitter = GetComponent<StudioEventEmitter>();
    }

    private void OnEnable()
    {
        // The emitter is fetched here as well because OnEnable runs before Start, and an event
        // could arrive in between.
        emitter = GetComponent<StudioEventEmitter>();
        LoopState.OnLoopStateChanged += StateChanged;
    }

    private void OnDisable()
    {
        LoopState.OnLoopStateChanged -= StateChanged;
    }

    public void StateChanged(SelectedLoop direction, Vector3 directionVector)
    {
        if(direction != SelectedLoop.None)
        {
            emitter.SetParameter(parameterName, loopedValue);

        }
        else
        {
            emitter.SetParameter(parameterName, unloopedValue);
        }

    }

}
