/*
 * Base for objects driven by physical buttons: on Start it finds every ButtonObject in the scene
 * with a matching buttonId and hooks the subclass's ButtonPressed to their press events.
 */
using UnityEngine;

public abstract class ButtonControllable : MonoBehaviour
{
    public ButtonId buttonId;
    public LoopBehaviour loopBehaviour;

    public void Start()
    {
        SetupButtonControllable();
    }

    public void SetupButtonControllable()
    {
        
        Debug.Log("SetupButtonControllable " +transform.name);
        
        // Only buttons that exist at this call are connected, and several buttons sharing an id
        // all drive this object.
        ButtonObject[] buttons = FindObjectsOfType<ButtonObject>();
        foreach (var button in buttons)
            if (button.buttonId == buttonId)
                button.OnButtonPressed.AddListener(ButtonPressed);
    }

    public abstract void ButtonPressed();
}
