/*
 * Subscribes movable.Move to AdditiveLoopState.OnLoopAdded on start and removes it on destroy.
 */
using UnityEngine;

public class MoveOnAdditiveLoopingChange : MonoBehaviour {
    public StaticObjectMovable movable;

    void Start()
    {
        AdditiveLoopState.OnLoopAdded += movable.Move;
    }

    void OnDestroy()
    {
        AdditiveLoopState.OnLoopAdded -= movable.Move;
    }
}
