/*
 * Drives the viewmodel, head and hand-target animators. Update polls the player controller and
 * suit each frame for sliding, hidden and inflation state. Listeners added in Start respond to
 * bounces, mat entry and exit, gem pickup, and jumps. canDribble gates StartDribbling. Sliding,
 * jumping and DisableDribbling clear it, and within this class only ReenableDribbling sets it
 * back.
 */
using System;
using FMODUnity;
using UnityEngine;

public class HandsHeadAnimController : MonoBehaviour
{
    //Head will dribble head of ball when touching ground i.e. when you land
    
    [SerializeField] private PlayerController pc;
    [SerializeField] private PlayerStates states;
    
    [SerializeField] private Animator viewmodelAnim;
    [SerializeField] private Animator headHandsAnimTargetAnim;
    [SerializeField] private Animator headAnim;

    [SerializeField, Header("Gloves")] private SkinnedMeshRenderer glovesSkinnedMesh;
    [SerializeField] private BubbleSuit suit;

    [SerializeField] private AnimationCurve floatyAmountToWeightCurve;
    
    /// <summary>
    /// Counts continuous generic-sliding time and resets to 0 as soon as sliding stops.
    /// </summary>
    private float slidingTimer = 0;
    private bool slidingGeneric = false;
    public bool canDribble = true;
    private bool hidden = false;


    public HandsHeadMaster hhm;
    
    // Start is called before the first frame update
    void Start()
    {
        // A long bounce plays the high-landing and bounce animations and clears the head's
        // dribbling and airbag states.
        states.OnLongBounced.AddListener( () =>  {
            viewmodelAnim.SetTrigger("landedHigh");
            
            headAnim.SetTrigger("bounce");
            headAnim.SetBool("dribbling", false);
            headAnim.SetBool("airbag", false);
        });

        states.OnMatEntered.AddListener(HideHands);
        states.OnMatExit.AddListener(ShowHands);

        states.OnGemPickupStarted.AddListener(RaiseHead);
        states.OnGemPickupEnded.AddListener(LowerHead);

        states.OnJumpUp.AddListener(Jump);
    }

    // Update is called once per frame
    void Update()
    {
        // The generic check runs first, so a pipe slide still wins if that check has just cleared
        // "sliding" this frame.
        CheckAndSetGenericSliding();
        if (pc.IsSlidingInSlide()) {
            viewmodelAnim.SetBool("inPipe", true);
            viewmodelAnim.SetBool("sliding", true);
        }

        if (pc.IsSlidingInSlide() == false && pc.IsSlidingGeneric() == false) {
            viewmodelAnim.SetBool("inPipe", false);
            viewmodelAnim.SetBool("sliding", false);
        }

        if (hidden) {
            viewmodelAnim.SetBool("hidden", true);
        }
        else {
            viewmodelAnim.SetBool("hidden", false);
        }

        if (suit.inflated || suit.bouncyInflated || suit.floatyInflated) {
            headAnim.SetBool("inflated", true);
        }
        else {
            headAnim.SetBool("inflated", false);
        }

        // Floaty inflation maps inflatedAmount through a curve; other states use the raw amount as
        // the blend weight.
        if (suit.floatyInflated) {
            glovesSkinnedMesh.SetBlendShapeWeight(0, floatyAmountToWeightCurve.Evaluate(suit.inflatedAmount));
            viewmodelAnim.SetBool("inflated", true);
        }
        else {
            glovesSkinnedMesh.SetBlendShapeWeight(0, suit.inflatedAmount);
            viewmodelAnim.SetBool("inflated", false);
        }
    }

    /// <summary>
    /// Debounces generic sliding by 0.1 s. "sliding" is set true once on crossing the threshold,
    /// which also blocks dribbling. It is set false every frame while the timer is at or below 0.1,
    /// and it is left alone in between.
    /// </summary>
    void CheckAndSetGenericSliding() {
        if (pc.IsSlidingGeneric()) {
            slidingTimer += Time.deltaTime;
        }
        else {
            slidingTimer = 0;
        }

        if (slidingTimer > 0.1f && slidingGeneric == false) {
            slidingGeneric = true;
            viewmodelAnim.SetBool("sliding", slidingGeneric);
            canDribble = false;
        }
        else if (slidingTimer <= 0.1f) {
            slidingGeneric = false;
            viewmodelAnim.SetBool("sliding", slidingGeneric);
        }
    }
    
    public void HideHands()
    {
        hidden = true;
    }
    
    public void ShowHands()
    {
        hidden = false;
    }

    /// <summary>
    /// Unlike HideHands, this acts on the hand-target animator directly instead of the viewmodel's
    /// "hidden" flag.
    /// </summary>
    public void HideHandsFull()
    {
        headHandsAnimTargetAnim.SetBool("HandsHidden", true);
    }
    
    public void ShowHandsFull()
    {
        headHandsAnimTargetAnim.SetBool("HandsHidden", false);
    }

    public void DisableDribbling()
    {
        canDribble = false;
        // Resets hhm's dribbling cooldown to 0 along with stopping the head's dribble.
        hhm.dribblingCooldown = 0;
        headAnim.SetBool("dribbling", false);
        
    }
    
    public  void ReenableDribbling()
    {
        canDribble = true;
    }

    public void StartDribbling()
    {
        // Dribbling starts only while grounded and while canDribble is set.
        if (pc.flags.HasFlag(PlayerController.Flags.Grounded) && canDribble) {
            viewmodelAnim.SetBool("dribble", true);
            headAnim.SetBool("dribbling", true);
        }
    }
    
    public void EndDribbling()
    {
        viewmodelAnim.SetBool("dribble", false);
        headAnim.SetBool("dribbling", false);
    }

    public void RaiseHead()
    {
        viewmodelAnim.SetTrigger("raise");
        viewmodelAnim.SetBool("raisedForGem", true);
    }

    public void LowerHead()
    {
        viewmodelAnim.SetBool("raisedForGem", false);
    }

    public void PlayHappyHeadAnimation()
    {
        
    }

    public void AnimEventDribbleHit()
    {
        states.ReportHeadDribble();
    }

    private void Jump() {
        canDribble = false;

        headAnim.SetBool("dribbling", false);
        headAnim.SetBool("airbag", false);
        
        // The integer overload of Random.Range excludes the upper bound, so the variation is 0 to
        // 4.
        viewmodelAnim.SetInteger("jumpVariation", UnityEngine.Random.Range(0, 5));
        viewmodelAnim.SetTrigger("jump");
    }
}
