/*
 * While enabled, listens to LoopState.OnLoopStateChangeStarted and fires the Open or Close
 * animator trigger depending on LoopState.CurrentIsInLoop.
 */
using UnityEngine;

public class CubeAnimationController : MonoBehaviour
{
    public Animator animator;
    bool opened;

    void OnEnable()
    {
        LoopState.OnLoopStateChangeStarted += SetAnim;
    }

    void OnDisable()
    {
        // Unsubscribing here keeps the static event from calling into a disabled or destroyed
        // component.
        LoopState.OnLoopStateChangeStarted -= SetAnim;
    }

    void SetAnim()
    {
        opened = LoopState.CurrentIsInLoop;
        if (opened)
            animator.SetTrigger("Open");
        else
            animator.SetTrigger("Close");
    }

}
