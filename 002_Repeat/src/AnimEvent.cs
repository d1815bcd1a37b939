/*
 * Exposes three inspector-wired UnityEvents through parameterless methods, so animation events,
 * which call a method by name, can fire them; NOTE is free text.
 */
using UnityEngine;
using UnityEngine.Events;

public class AnimEvent : MonoBehaviour
{
    [Multiline]
    public string NOTE;
    public UnityEvent animEvent;
    public UnityEvent secondAnimEvent;
    public UnityEvent thirdAnimEvent;

    public void InvokeEvent()
    {
        animEvent.Invoke();
    }

    public void InvokeSecondEvent()
    {
        secondAnimEvent.Invoke();
    }

    public void InvokeThirdEvent()
    {
        thirdAnimEvent.Invoke();
    }
}
