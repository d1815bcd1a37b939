/*
 * Serializable entry tying a physics material to an FMOD emitter, plus typeId and onlyOdd.
 */
using FMODUnity;
using UnityEngine;

[System.Serializable]
public class PhysMatToEmitter
{
    public PhysicMaterial physMat;
    public StudioEventEmitter emitter;
    public int typeId;
    public bool onlyOdd;
}
