/*
 * Counts loop entries, taken as any LoopState change to a direction other than None, and raises
 * onLoopCountIncrease on each one.
 */
using UnityEngine;
using UnityEngine.Events;

public class LoopCounter : MonoBehaviour
{
    public int maxLoopCount;
    public int currentLoopCount;
    
    public UnityEvent onLoopCountIncrease;
    public UnityEvent onMaximumReached;

    void OnEnable()
    {
        LoopState.OnLoopStateChanged += OnLoopStateChanged;
    }

    void OnDisable()
    {
        LoopState.OnLoopStateChanged -= OnLoopStateChanged;
    }

    void OnLoopStateChanged(SelectedLoop direction, Vector3 directionVector)
    {
        if (direction != SelectedLoop.None)
        {
            LoopEntered();
        }
    }

    void LoopEntered()
    {
        Debug.Log("Loop Entered");
        currentLoopCount++;
        onLoopCountIncrease.Invoke();
        // Fires on reaching maxLoopCount and again on every later entry, so with max 3 both entry
        // 3 and entry 4 fire it.
        if (currentLoopCount >= maxLoopCount)
        {
            Debug.Log("MaxReached");
            onMaximumReached.Invoke();
        }
    }
}
