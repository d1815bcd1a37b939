/*
 * Drives a controls-rebinding menu. It keeps one selected controller type (keyboard or gamepad),
 * shows or hides each row for that type, and fills each row's label from InputMaster for that
 * type. A row's button calls StartRemap, which disables the row buttons, asks InputMaster to remap
 * the action and subscribes RemapEnded to InputMaster.onRemapCompleted. RemapEnded unsubscribes,
 * re-enables the buttons and refreshes the labels. OnShow applies row visibility and labels and
 * gives focus to firstSelected.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;

public class MainMenuControls : MonoBehaviour
{
    public List<MainMenuControlsUnit> units;
    public Toggle invertYAxisToggle;
    public InputMaster inputMaster;
    public Button controllerButton;
    public TMP_Text controllerText;
    /// <summary>
    /// Starts as keyboard. Row visibility, label lookups and remap requests all read this value.
    /// </summary>
    ControllerType selectedController = ControllerType.keyboard;

    public CanvasGroup anyKeyGroup;

    public Button firstSelected;

    void Start()
    {
        InputMaster.OnControllerChange.AddListener(ControlsChanged);
        controllerButton.onClick.AddListener(OnControllerButtonPressed);

        invertYAxisToggle.isOn = InputMaster.InvertYAxis;
        // The toggle is set from the stored value before the listener is added, so that first
        // assignment does not reach SetInvertYAxis through the handler.
        invertYAxisToggle.onValueChanged.AddListener(val =>
        {
            Debug.Log("Change invert axis to " + val);
            InputMaster.SetInvertYAxis(val);
        });
    }
    void Update()
    {
    }

    void OnDestroy()
    {
        // Removes the subscription to the static event so a destroyed menu is not left listening.
        InputMaster.OnControllerChange.RemoveListener(ControlsChanged);
    }

    void ControlsChanged()
    {
    }

    public void OnShow()
    {
        CheckAndSetControllerIgnores();
        RefreshControlsTexts();
        firstSelected.Select();
    }

    public void OnControlsChanged()
    {
    }

    public void OnControllerButtonPressed()
    {
        // Flips between the two types and sets the caption to the localized name. It then
        // re-applies row visibility and refreshes the labels for the new type.
        if (selectedController == ControllerType.keyboard)
        {
            selectedController = ControllerType.gamepad;
            controllerText.text = LocalizationMaster.GetTextForId("persistent_MenuControls_Controller");

            CheckAndSetControllerIgnores();
        }
        else
        {
            selectedController = ControllerType.keyboard;
            controllerText.text = LocalizationMaster.GetTextForId("persistent_MenuControls_Keyboard and Mouse");

            CheckAndSetControllerIgnores();
        }

        RefreshControlsTexts();
    }

    void CheckAndSetControllerIgnores()
    {
        foreach (var unit in units)
        {
            // A row is hidden when its ignore flag matches the current type; for example,
            // ignoreInGamepad true with gamepad selected hides it. Otherwise it is activated
            // again, so switching back restores it.
            if ((unit.ignoreInKeyboard && selectedController == ControllerType.keyboard) || (unit.ignoreInGamepad && selectedController == ControllerType.gamepad))
            {
                unit.gameObject.SetActive(false);
            }
            else
            {
                unit.gameObject.SetActive(true);
            }
        }
    }

    public void StartRemap(InputMaster.InputActions action)
    {
        Debug.Log("Start remap on " + action);
        // Row buttons are disabled while waiting so another remap cannot be started from a row
        // before RemapEnded runs.
        SetButtonsState(false);

        inputMaster.RemapButtonClicked(action, selectedController);

        // Subscribed for each remap and removed again in RemapEnded.
        InputMaster.onRemapCompleted.AddListener(RemapEnded);
        // Shows the prompt group while the remap waits for input; RemapEnded hides it.
        anyKeyGroup.alpha = 1f;
    }

    public void RemapEnded()
    {
        anyKeyGroup.alpha = 0f;
        Debug.Log("Remap ended");
        InputMaster.onRemapCompleted.RemoveListener(RemapEnded);
        SetButtonsState(true);



        RefreshControlsTexts();
    }

    void SetButtonsState(bool state)
    {
        foreach (var unit in units)
        {
            unit.button.enabled = state;
        }
    }

    public void RefreshControlsTexts()
    {
        Debug.Log("refresh controls texts: " + selectedController.ToString());
        foreach (var unit in units)
        {
            // Each label comes from InputMaster for the row's action and the currently selected
            // controller type.
            unit.controlButtonText.text = inputMaster.GetControlsText(unit.action, selectedController);
        }
    }
}
