/*
 * Fires inspector-assigned UnityEvents whenever LoopState reports a change, filtered by which loop
 * WallCheck.selected holds at that moment.
 */
using UnityEngine;
using UnityEngine.Events;

public class LoopEvents : MonoBehaviour
{
    [Header("none == any")]
    public SelectedLoop filter;

    [Header("Events:")]
    public UnityEvent onLoopEntered;
    public UnityEvent onLoopExited;

    private void OnEnable()
    {
        LoopState.OnLoopStateChanged += LoopChanged;
    }

    private void OnDisable() {
        LoopState.OnLoopStateChanged -= LoopChanged;
    }

    /// <summary>
    /// Inside a loop, a non-matching filter fires onLoopExited instead of nothing. After leaving,
    /// only a None or matching filter fires it. The direction arguments are ignored.
    /// </summary>
    private void LoopChanged(SelectedLoop direction, Vector3 directionVector) {
        if (LoopState.CurrentIsInLoop) {
            if (filter == SelectedLoop.None || filter == WallCheck.selected) {
                onLoopEntered.Invoke();
                return;
            } else {
               onLoopExited.Invoke();
               return;
            }
        } else {
            if (filter == SelectedLoop.None || filter == WallCheck.selected) {
                onLoopExited.Invoke();
            }
        }
    }

    
}
