/*
 * Starts Input System interactive rebinding for one binding of an action, accepting either
 * keyboard-and-mouse or gamepad controls, with Escape cancelling. When the operation ends,
 * SuccessfulRebinding fires with the action on completion or null on cancel. ApplyBindingOverride
 * sets a path directly on an action found by id in InputMaster's current action map.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Layouts;

/// <summary>
/// Basic remapping
/// </summary>
public class ControlsRemapping
{
    public static System.Action<InputAction> SuccessfulRebinding;

    public static void RemapKeyboardAction(InputAction actionToRebind, int targetBinding)
    {
        // Each WithControlsHavingToMatchPath call adds an allowed path, so keyboard or mouse
        // controls can be bound.
        actionToRebind.PerformInteractiveRebinding(targetBinding)
            .WithControlsHavingToMatchPath("<Keyboard>")
            .WithControlsHavingToMatchPath("<Mouse>")
            .WithBindingGroup("Keyboard")
            .WithCancelingThrough("<Keyboard>/escape")
            .OnCancel(operation => {
                // Listeners receive null on cancel, so they must handle it.
                operation.Dispose();
                SuccessfulRebinding?.Invoke(null);
            })
            .OnComplete(
            operation =>
            {
                operation.Dispose();
                SuccessfulRebinding?.Invoke(actionToRebind);
            }
            )
            .Start();
    }

    public static void RemapGamepadAction(InputAction actionToRebind, int targetBinding)
    {
        actionToRebind.PerformInteractiveRebinding(targetBinding)
            .WithControlsHavingToMatchPath("<Gamepad>")
            .WithBindingGroup("Gamepad")
            .WithCancelingThrough("<Keyboard>/escape")
            .OnCancel(operation => {
                operation.Dispose();
                SuccessfulRebinding?.Invoke(null);
            })
            .OnComplete(
            operation =>
            {
                operation.Dispose();
                SuccessfulRebinding?.Invoke(actionToRebind);
            }
            )
            .Start();
    }

    public static void ApplyBindingOverride(System.Guid actionId, int bindingIndex, string path)
    {
        // The action is looked up in the current map only, so an id from another map is not found.
        var action = InputMaster.script.input.currentActionMap.FindAction(actionId);

        action.ApplyBindingOverride(bindingIndex, path);
    }
}
