/*
 * Fires a one-shot button when the player walks into its trigger: one event immediately and a
 * second one triggerDelay seconds later. A button with startInactive set ignores entries until
 * ActivateButton clears the flag. Once fired, the button unsubscribes itself until ResetButton
 * re-arms it.
 */
using UnityEngine;
using UnityEngine.Events;

public class ButtonBehaviour : MonoBehaviour
{
    public PlayerTrigger trigger;
    public UnityEvent OnButtonTriggered;
    public UnityEvent OnButtonTriggeredWithDelay;
    public float triggerDelay = 0.5f;
    
    
    
    [SerializeField] bool startInactive;
    public UnityEvent OnButtonActivated;
    
    public UnityEvent OnButtonReset;
    
    void Start()
    {
        trigger.onPlayerEntered.AddListener(Triggered);
        if (!startInactive)
            OnButtonActivated.Invoke();
    }


    void Triggered()
    {
        if (!startInactive)
        {
            // Unsubscribing makes the button fire at most once until ResetButton subscribes it
            // again.
            trigger.onPlayerEntered.RemoveListener(Triggered);
            OnButtonTriggered.Invoke();
            // Invoke finds the method by its string name, so renaming DelayedTrigger would
            // silently stop the delayed event.
            Invoke("DelayedTrigger", triggerDelay);
        }
        
        
    }

    void DelayedTrigger()
    {
        OnButtonTriggeredWithDelay.Invoke();
    }

    public void ActivateButton()
    {
        startInactive = false;
        OnButtonActivated.Invoke();
    }

    /// <summary>
    /// Removing before adding keeps repeated resets from stacking duplicate listeners.
    /// </summary>
    public void ResetButton()
    {
        trigger.onPlayerEntered.RemoveListener(Triggered);
        trigger.onPlayerEntered.AddListener(Triggered);
        OnButtonReset.Invoke();
    }
}
