/*
 * Drives a GravityHandler from loop-state changes: it eases to the start gravity over 0.1 s, then
 * on each change while in a loop eases over 1 s to the entry matching WallCheck.selected.
 */
using System.Collections.Generic;
using UnityEngine;

public class GravityByLoop : MonoBehaviour
{
    public LoopToGravity startLoopToGravity;

    public List<LoopToGravity> loopToGravities;
    private GravityHandler handler;

    private void OnEnable() {
        handler = GetComponent<GravityHandler>();
        LoopState.OnLoopStateChanged += LoopChange;
    }
    private void OnDisable() {
        LoopState.OnLoopStateChanged -= LoopChange;
    }

    void Start()
    {
        handler = GetComponent<GravityHandler>();
        handler.Set(startLoopToGravity.gravityDir, 0.1f);
    }

    private void LoopChange (SelectedLoop direction, Vector3 directionVector) {
        if (LoopState.CurrentIsInLoop) {
            foreach (LoopToGravity loopToGravity in loopToGravities) {
                // The event's own direction argument is ignored. If several entries match, each
                // Set restarts the lerp, so the last match wins.
                if (loopToGravity.loopDir == WallCheck.selected) {
                    handler.Set(loopToGravity.gravityDir, 1.0f);
                }
            }
        }
    }
}
