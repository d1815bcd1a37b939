/*
 * Animates the first-person hands and gloves. Loop-state changes open or close the hands, and cube
 * and player-state events trigger drop, throw, hide and show animations. Each unpaused frame sets
 * both gloves' blend shape from the inflation amount and recolors a shared copy of the glove
 * material by inflation type. Listeners are added in Start and are not removed.
 */
using System;
using FMOD;
using UnityEngine;
using UnityEngine.Serialization;
using Debug = System.Diagnostics.Debug;
using Random = UnityEngine.Random;

public class HandsAnimationController : MonoBehaviour
{
    public Animator animator;
    public CubeMaster cubeMaster;
    public PlayerStates states;
    public PlayerController controller;
    public Animator leftAnim;
    public Animator rightAnim;
    public SkinnedMeshRenderer leftGloveSkinnedMeshRend;
    public SkinnedMeshRenderer rightGloveSkinnedMeshRend;
    public Renderer leftGlove;
    public Renderer rightGlove;
    
    public AnimationCurve gloveValueCurve;
    
    private Material gloveMat;
    private BubbleSuit suit;
    public Color gloveBouncyColor;
    public Color gloveFloatyColor;
    private bool opened = false;

    public PlayerAudio playerAudio;

    public AnimationCurve inflationToGloveTransparencyMultiplier;
    public BubbleSuit bubbleSuit;

    private void OnEnable()
    {
        LoopState.OnLoopStateChanged += OnLoopStateChanged;
    }

    private void OnDisable()
    {
        LoopState.OnLoopStateChanged -= OnLoopStateChanged;
    }
    
    private void OnLoopStateChanged(SelectedLoop direction, Vector3 directionVector)
    {
        SetAnim();
    }


    // Start is called before the first frame update
    void Start()
    {
        cubeMaster.OnCubeReturnStarted.AddListener(SetShow);
        suit = transform.root.GetComponent<BubbleSuit>();
        // The copy keeps per-frame color edits off the shared asset; both gloves are given this
        // one instance.
        gloveMat = new Material(leftGlove.sharedMaterial);
        states.OnLongDrop.AddListener(LongDrop);
        states.OnHeadThrow.AddListener(OnThrow);
        states.OnMatEntered.AddListener(SetHideInMat);
        states.OnMatExit.AddListener(SetShow);
    }

    // Update is called once per frame
    void Update()
    {
        if(GameMaster.paused)
            return;
        
        leftGloveSkinnedMeshRend.SetBlendShapeWeight(0, bubbleSuit.inflatedAmount);
        rightGloveSkinnedMeshRend.SetBlendShapeWeight(0, bubbleSuit.inflatedAmount);
        SetGloveColor();
    }

    private void LongDrop()
    {
        animator.SetTrigger("DROP");
    }
    private void SetAnim()
    {
        // Reads the current state from LoopState rather than the event arguments. The trigger
        // starts the transition, and the bool holds the state.
        opened = LoopState.CurrentIsInLoop;
        if (opened)
        {
            animator.SetTrigger("Open");
            animator.SetBool("Opened", true);
            leftAnim.SetBool("CubeOpen",true);
            rightAnim.SetBool("CubeOpen",true);
        }
        else
        {
            animator.SetTrigger("Close");
            animator.SetBool("Opened", false);
            leftAnim.SetBool("CubeOpen",false);
            rightAnim.SetBool("CubeOpen",false);
        }
    }

    public void SetHideInMat()
    {
        animator.SetTrigger("HideInMat");
    }

    public void HideHands()
    {
        animator.SetTrigger("Hide");
    }
    
    public void ShowHands()
    {
        animator.SetTrigger("Show");
    }

    private void SetShow()
    {
        animator.SetTrigger("Show");
    }

    /// <summary>
    /// Hue, saturation and value start at 0, which gives black emission when neither inflation is
    /// active. When both are active, floaty wins because it is applied second.
    /// </summary>
    private void SetGloveColor()
    {
        float hue = 0f;
        float saturation = 0f;
        float value = 0f;
        Color gloveColour = gloveMat.GetColor("_EmissiveColor");
        if (suit.bouncyInflated)
        {
            Color.RGBToHSV(gloveBouncyColor, out hue, out saturation, out value);
            // Value is the amount times the curve at that amount; for example, 0.5 × 0.8 gives
            // 0.4. Only the preset color's hue and saturation are kept.
            value = bubbleSuit.bouncyInflatedAmount * gloveValueCurve.Evaluate(bubbleSuit.bouncyInflatedAmount);
        }

        if (suit.floatyInflated)
        {
            Color.RGBToHSV(gloveFloatyColor, out hue, out saturation, out value);
            value = bubbleSuit.floatyInflatedAmount * gloveValueCurve.Evaluate(bubbleSuit.floatyInflatedAmount);
        }

        gloveColour = Color.HSVToRGB(hue, saturation, value);
        gloveMat.SetColor("_EmissiveColor", gloveColour);
        // The material is reassigned to both gloves every frame.
        leftGloveSkinnedMeshRend.material = gloveMat;
        rightGloveSkinnedMeshRend.material = gloveMat;
    }

    /// <summary>
    /// The thrown object is ignored; only the trigger fires.
    /// </summary>
    public void OnThrow(Throwable t)
    {
        animator.SetTrigger("Throw");
    }
}
