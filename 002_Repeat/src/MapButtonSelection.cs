/*
 * Shows a set of sub-buttons while this button or one of those sub-buttons holds the EventSystem
 * selection, and hides them once focus moves elsewhere.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MapButtonSelection : MonoBehaviour, ISelectHandler, IDeselectHandler
{
    public List<GameObject> subButtons;
    Button button;
    void Start()
    {
        button = GetComponent<Button>();

        // The sub-buttons start hidden until this button is first selected.
        SetButtonState(false);
    }

    //Do this when the selectable UI object is selected.
    public void OnSelect(BaseEventData data)
    {
        SetButtonState(true);
        Debug.Log("Selected");

    }

    //Do this when the selectable UI object is deselected.
    public void OnDeselect(BaseEventData data)
    {
        // Deselection is decided in a coroutine so it can wait until the new selection is known.
        StartCoroutine(HandleDeselection());
    }

    IEnumerator HandleDeselection()
    {
        // Waits one frame so that currentSelectedGameObject reflects the newly selected object.
        yield return null;

        // The sub-buttons stay open as long as focus is on any of them. The checks below run once
        // focus leaves them.
        while (subButtons.Contains(EventSystem.current.currentSelectedGameObject))
            yield return null;

        // If focus returned to this button, the sub-buttons stay visible.
        if (EventSystem.current.currentSelectedGameObject == gameObject)
            yield break;

        Debug.Log("Deselected " + EventSystem.current);


        SetButtonState(false);
    }

    void SetButtonState(bool state)
    {
        foreach (var b in subButtons)
        {
            b.gameObject.SetActive(state);
        }
    }

    void Update()
    {
    }
}
