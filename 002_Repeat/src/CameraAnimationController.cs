/*
 * Drives the camera Animator from gameplay calls. Drops, jumps, returning the cube and a level
 * intro fire one-shot triggers. The JumpCharge bool is set while charging and cleared on a jump or
 * when jump input is released. The inVr bool is set one second after entering VR and cleared at
 * once on exit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class CameraAnimationController : MonoBehaviour
{

    Animator animator;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        // Releasing jump clears the charge pose even when no jump follows.
        InputMaster.onJumpReleased.AddListener(OnUncharge);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    

    public void OnDrop()
    {
        animator.SetTrigger("Drop");
    }

    public void OnSmallDrop()
    {
        animator.SetTrigger("SmallDrop");
    }

    public void OnCubeReturned()
    {            
        Debug.Log("Play cube to hands anim");
        animator.SetTrigger("CubeToHands");
    }

    public void OnJumpUp()
    {
        animator.SetTrigger("JumpUp");
        OnUncharge();
    }

    public void OnCharge()
    {
        animator.SetBool("JumpCharge", true);
    }

    public void OnUncharge()
    {
        animator.SetBool("JumpCharge", false);
    }

    public void ReportVrEnter()
    {
        // ReportVrExit does not stop this coroutine, so an exit within the one-second delay is
        // followed by inVr becoming true.
        StartCoroutine(SetBoolDelayed("inVr", true, 1f));
    }

    IEnumerator SetBoolDelayed(string boolId, bool state, float delay)
    {
        yield return new WaitForSeconds(delay);
        this.animator.SetBool(boolId, state);
        
        
    }

    public void ReportVrExit()
    {
        animator.SetBool("inVr", false);
    }

    public void SetL6Intro()
    {
        animator.SetTrigger("L6intro");
    }
}
