/*
 * Tracks suit inflation as a 0–100 sum of three sources. Basic inflation comes from fast falling,
 * eased by coroutines and curves. Bouncy inflation is tied to charges spent on collisions, and
 * floaty inflation is drained by ReportFloatUse. Update refills from a refiller zone unless
 * paused, then updates each source and clamps their sum. Refill keeps bouncy and floaty exclusive,
 * and either one zeroes basic inflation. Transitions are reported to PlayerStates and UnityEvents,
 * and the debug keys work even while paused.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class BubbleSuit : MonoBehaviour
{
    [Range(0, 100)]
    public float inflatedAmount;
    public float inflatedMultiplier;
    //basic mechanic
    [Range(0, 100)]
    public float maxInflationFromBasic = 75;

    //for basic inflation
    [Header("Basic inflating")]
    public bool inflated;
    public float basicInflationAmount;
    public float basicInflationSpeed;
    Coroutine inflateCoroutine;
    Coroutine deflateCoroutine;
    public AnimationCurve inflateCurve;
    public AnimationCurve deflateCurve;
    float deflateCooldown;
    float inflateCooldown;

    [Header("Bouncy inflation")]
    public bool bouncyInflated;
    public float bouncyInflatedAmount;
    public float bouncyInflatedAmountTarget;
    public int bouncyChargeCounter;
    public int bouncyMaxCharges = 4;

    public bool floatyInflated;
    public float floatyInflatedAmount;
    public float floatyInflatedAmountTarget;
    [Header("Floaty")]
    public bool floatyBurstControlled = true;
    public float floatyDeflationMultiplier = 3;
    public bool allowBursting = true;
    bool reportedAlmostDepleted;

    public UnityEvent onFloatyInflated;
    public UnityEvent onSuperInflated;
    
    [Header("References")]
    public PlayerAudio playerAudio;
    private Rigidbody rigidbody;
    private PlayerController controller;
    /// <summary>
    /// Filled on the first Refill by finding the object tagged Player; Start does not set it.
    /// </summary>
    public static BubbleSuit suit;
    public UnityEvent onSuperInflateEnd;
    public PlayerAbilities abilities;
    [Header("Debugging")]
    public bool allowDebugFeatures = false;
    public KeyCode bouncyKeycode = KeyCode.B;
    public KeyCode floatyKeycode = KeyCode.F;


	void Start()
    {
        states = GetComponent<PlayerStates>();
        rigidbody = GetComponent<Rigidbody>();
        controller = GetComponent<PlayerController>();
        abilities = GetComponent<PlayerAbilities>();
        states.OnDeathFinish.AddListener(Deflate);

    }

    PlayerStates states;
    void Update()
    {
        if (allowDebugFeatures)
        {
            if (Input.GetKeyDown(bouncyKeycode))
            {
                SetSuperInflationState(!bouncyInflated);
            }
            if (Input.GetKeyDown(floatyKeycode))
            {
                SetFloatyInflationState(!floatyInflated);
            }
        }
        if (GameMaster.paused)
        {
            return;
        }

        // Refill runs every frame the player stays inside a refiller. It keeps resetting targets
        // and charges, but the events fire only on the off-to-on transition.
        if (BubbleSuitRefiller.PlayerInRefiller(out RefillerType refillType))
        {
            Refill(refillType);
        }


        SetBasicInflation();
        SetSuperInflation();
        SetFloatyInflation();


        inflatedAmount = Mathf.Clamp(basicInflationAmount + bouncyInflatedAmount + floatyInflatedAmount, 0, 100);

    }

    void SetBasicInflation()
    {
        if (floatyInflated || bouncyInflated)
        {
            basicInflationAmount = 0;
            return;
        }
        // On a slide, basic inflation is only let down, and nothing else in this method runs.
        if (SlideMaster.ContainsPlayer())
        {
            if (inflated)
            {
                Deflate();
            }
            return;
        }

        // An angle under 45 degrees between gravity and velocity means the player is moving mostly
        // downward. The speed must also exceed maxVerticalSpeed times bounceSpeedThreshold, with
        // no vehicle parent.
        float angle = Vector3.Angle(Physics.gravity, rigidbody.velocity);

        if (rigidbody.velocity.magnitude > controller.maxVerticalSpeed * controller.bounceSpeedThreshold && angle < 45
            && controller.vehicleParent == null)
        {
            // This timer grows only while the condition holds and resets otherwise, so inflating
            // needs more than 0.2 s of continuous fast falling.
            inflateCooldown += Time.deltaTime;

            if (!inflated)
            {
                if (inflateCooldown > 0.2f)
                {
                    inflateCooldown = 0;
                    Inflate();
                }
            }
        }
        else
        {
            if (inflated)
            {
                // deflateCooldown counts time since the last basic deflation, so one deflation
                // can't follow another within 0.5 s.
                if (deflateCooldown > 0.5f)
                {
                    deflateCooldown = 0;
                    Deflate();
                }
            }

            inflateCooldown = 0;
        }

        deflateCooldown += Time.deltaTime;
    }

    void SetSuperInflation()
    {
        if (bouncyInflated)
        {
            // The target shrinks with spent charges; 3 of 4 charges gives 75.
            bouncyInflatedAmountTarget = ((float)bouncyChargeCounter / bouncyMaxCharges) * 100;
        }
        else
        {
            bouncyInflatedAmountTarget = 0;
        }
        bouncyInflatedAmount = Mathf.Lerp(bouncyInflatedAmount, bouncyInflatedAmountTarget, Time.deltaTime * 3);

        bouncyInflatedAmount = Mathf.Clamp(bouncyInflatedAmount, 0, 100);
    }

    void SetFloatyInflation()
    {
        // Eases toward the target at a rate of 3 times deltaTime, clamped so a negative target
        // settles the amount at 0.
        floatyInflatedAmount = Mathf.Clamp(Mathf.Lerp(floatyInflatedAmount, floatyInflatedAmountTarget, Time.deltaTime * 3), 0, 100);
    }

    public bool ReportFloatUse()
    {
        // Uses fixedDeltaTime, so it expects one call per physics step while floating. With the
        // default multiplier of 3, the target drops 3 points per second and the shown amount lags
        // behind.
        floatyInflatedAmountTarget -= Time.fixedDeltaTime * floatyDeflationMultiplier;

        // Reports near-depletion once per dip below 35; it re-arms once the amount is 35 or more.
        if (floatyInflatedAmount < 35)
        {
            if (!reportedAlmostDepleted)
            {
                reportedAlmostDepleted = true;
                states.ReportFloatyAlmostDepleted();
            }
        }
        else
        {
            reportedAlmostDepleted = false;
        }

        // Ends floaty mode and returns false once the eased amount reaches 0, which the clamp
        // guarantees after the target goes negative.
        if (floatyInflatedAmount > 0)
        {
            return true;
        }
        else
        {
            states.ReportFloatyDepleted();
            SetFloatyInflationState(false);
            return false;
        }
    }
    /// <summary>
    /// Sets the amount directly instead of through the coroutine, so no curve easing applies.
    /// </summary>
    public void ForceInflate()
    {
        inflateCooldown = 0;
        basicInflationAmount = 100;
        inflated = true;
        states.ReportInflate();

    }
    
    /// <summary>
    /// Stopping both coroutines first leaves only one writer of basicInflationAmount.
    /// </summary>
    void Inflate()
    {
        inflated = true;
        if (inflateCoroutine != null)
        {
            StopCoroutine(inflateCoroutine);
        }
        if (deflateCoroutine != null)
        {
            StopCoroutine(deflateCoroutine);
        }
        states.ReportInflate();
        inflateCoroutine = StartCoroutine(InflateCoroutine());
    }

    IEnumerator InflateCoroutine()
    {
        float t = 0;
        // Loops until Deflate clears the flag; Deflate also stops it outright.
        while (inflated)
        {
            t += Time.deltaTime;

            // Scales the curve by maxInflationFromBasic percent; a curve value of 1 with the
            // default 75 gives 0.75.
            basicInflationAmount = inflateCurve.Evaluate(t) * maxInflationFromBasic * 0.01f;
            yield return null;
        }
    }

    void Deflate()
    {
        inflated = false;
        if (inflateCoroutine != null)
        {
            StopCoroutine(inflateCoroutine);
        }
        if (deflateCoroutine != null)
        {
            StopCoroutine(deflateCoroutine);
        }
        states.ReportDeflate();
        deflateCoroutine = StartCoroutine(DeflateCoroutine());
    }

    IEnumerator DeflateCoroutine()
    {
        float t = 0;
        while (!inflated)
        {
            t += Time.deltaTime;

            basicInflationAmount = deflateCurve.Evaluate(t) * maxInflationFromBasic * 0.01f;
            yield return null;
        }
    }

    /// <summary>
    /// onSuperInflated fires only on an off-to-on change, and onSuperInflateEnd only on an
    /// on-to-off change. Turning it on again refills charges to bouncyMaxCharges.
    /// </summary>
    public void SetSuperInflationState(bool state)
    {
        bool fireEvent = false;
        bool wasInflated = bouncyInflated;
        if (!bouncyInflated)
        {
            if (state)
            {
                fireEvent = true;
            }
        }
        bouncyInflated = state;
        if (state)
        {
            bouncyInflatedAmountTarget = 100;
            bouncyChargeCounter = bouncyMaxCharges;
        }
        else if (wasInflated)
        {
            onSuperInflateEnd.Invoke();           
        }

        if (fireEvent)
        {
            onSuperInflated.Invoke();
        }
    }

    /// <summary>
    /// onFloatyInflated fires only when switching from off to on; turning off sets the target to 0
    /// so the amount eases down.
    /// </summary>
    public void SetFloatyInflationState(bool state)
    {
        bool fireEvent = false;
        if (!floatyInflated)
        {
            if (state)
            {
                fireEvent = true;
            }
        }
        floatyInflated = state;
        if (state)
        {
            floatyInflatedAmountTarget = 100;
        }
        else
        {
            floatyInflatedAmountTarget = 0;
        }

        if (fireEvent)
        {
            onFloatyInflated.Invoke();
        }
    }

    /// <summary>
    /// Every collision while bouncy spends a charge; with 4 charges, the fourth collision ends the
    /// mode.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if (bouncyInflated)
        {
            bouncyChargeCounter--;
            
            if (bouncyChargeCounter <= 0)
            {
                SetSuperInflationState(false);
            }
        }
    }
    public static void Refill(RefillerType type)
    {
        if (suit == null)
        {
            suit = GameObject.FindGameObjectWithTag("Player").GetComponent<BubbleSuit>();
        }

        // Each case switches the other mode off before turning its own on, which keeps the modes
        // exclusive and fires the other mode's end event if it was active.
        switch (type)
        {
            case RefillerType.Bouncy:
                suit.SetFloatyInflationState(false);
                suit.SetSuperInflationState(true);
                break;
            case RefillerType.Floaty:
                suit.SetSuperInflationState(false);
                suit.SetFloatyInflationState(true);
                break;
        }


    }
}
