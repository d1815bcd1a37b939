/*
 * Drives the skirt Animator from the root object's PlayerStates: jump, bounce, landing and
 * wind-launch events fire triggers, and every frame copies the running, backwards, sliding and
 * rotating states into bools.
 */
using UnityEngine;

public class PlayerSkirtAnimatorController : MonoBehaviour
{
    PlayerStates states;
    private Animator anim;
    
    void Start()
    {
        states = transform.root.GetComponent<PlayerStates>();
        anim = GetComponent<Animator>();

        states.OnJumpUp.AddListener(() => anim.SetTrigger("JumpStart"));
        states.OnBounced.AddListener(() => anim.SetTrigger("Bounced"));
        states.OnGrounded.AddListener(() => anim.SetTrigger("Landed"));
        states.OnWindForceStart.AddListener(() => anim.SetTrigger("Launched"));
    }

    
    void Update()
    {
        anim.SetBool("Running", states.Running);
        anim.SetBool("Back", states.MovingBackwards);
        anim.SetBool("Sliding", states.inSlideVolume);
        anim.SetBool("Rotating", states.rotatingAroundY);

    }
}
