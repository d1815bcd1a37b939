/*
 * A single component holds a counter of additive-loop charges and, while enabled, sets
 * LoopState.CurrentLoopType to Additive, restoring the previous type when disabled. Static members
 * reach the counter through the instance registered in Awake. ApplyAdditiveLoop spends one charge,
 * raises OnLoopAdded and then runs the callback, or does nothing once the charges are used up.
 */
using System;
using UnityEngine;

public class AdditiveLoopState : MonoBehaviour
{
    // Add some number of additive loops of a given type
    public int charges = 3;

    public static int CurrentCharges
    {
        get
        {
            return instance.charges;
        }
        set
        {
            instance.charges = value;
        }
    }

    /// <summary>
    /// Static accessors dereference this, so they need an awakened instance. A later duplicate
    /// leaves it unchanged.
    /// </summary>
    private static AdditiveLoopState instance;
    public static event Action OnLoopAdded;

    LoopType previousLoopType;
    public static void ApplyAdditiveLoop(SelectedLoop direction, Action callback)
    {
        if (instance.charges <= 0)
        {
            return;
        }

        instance.charges--;
        OnLoopAdded?.Invoke();
        callback();
    }

    public void AddCharge()
    {
        LoopState.ForceAdditiveLoopStateAddState(SelectedLoop.UpDown);
        OnLoopAdded?.Invoke();
    }

    void Awake()
    {
        if (instance)
        {
            Debug.LogWarning("Two or more AdditiveLoopState components exists. This is not supported and will cause problems.");
            return;
        }

        instance = this;
    }

    void OnEnable() {
        previousLoopType = LoopState.CurrentLoopType;
        LoopState.CurrentLoopType = LoopType.Additive;
    }

    void OnDisable() {
        LoopState.CurrentLoopType = previousLoopType;
    }
}
