/*
 * Serializable pairing of a SelectedLoop value with a gravity direction.
 */
using UnityEngine;

[System.Serializable]
public class LoopToGravity
{
    public SelectedLoop loopDir;
    public Vector3 gravityDir;
}
