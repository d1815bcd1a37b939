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
        
        ButtonObject[] buttons = FindObjectsOfType<ButtonObject>();
    }

    public abstract void ButtonPressed();
}
