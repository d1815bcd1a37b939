/*
 * Every frame sets the emitter's LoopState parameter at once: 1 while LoopState.CurrentIsInLoop is
 * true, otherwise 0.
 */
using FMOD;
using FMODUnity;
using UnityEngine;

public class AmbienceImpactsController : MonoBehaviour
{
    public FMOD_EmitterParameterSetter setter;
    private void Update()
    {
        if (LoopState.CurrentIsInLoop)
        {
            setter.SetParameterValueInstant("LoopState", 1);
        }
        else
        {
            setter.SetParameterValueInstant("LoopState", 0);
        }
    }
}
