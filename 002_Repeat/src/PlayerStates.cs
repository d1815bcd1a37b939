/*
 * Tracks the player's movement state and relays gameplay moments as UnityEvents. FixedUpdate works
 * out running, falling, free-fall distance, yaw rotation and backward motion from the
 * PlayerController flags, the Rigidbody and the main camera, and fires the small or long drop
 * event on landing. Update watches foam contact. Other components call the Report methods, which
 * mostly just invoke the matching event; a few also set flags such as dead, playerInMat or
 * buttSlamming. The static Initiate methods reach the component through the instance field set in
 * Awake.
 */
using Funk.Water;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class PlayerStates : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the static death methods need a PlayerStates that has already woken; if
    /// several exist, the last one to wake is used.
    /// </summary>
    private static PlayerStates instance;

    /// <summary>
    /// ReportBounced compares this with the distance gathered while falling; a bounce after more
    /// than this many units also fires OnLongBounced.
    /// </summary>
    public float LongBounceDistanceTraveledThreshold = 35f;

    public PlayerController controller;

    public bool Running => running;

    public bool MovingBackwards => movingBackwards;

    public bool AtMaxMomentum => controller.AtMaxMomentum;

    [Header("Basic Movement")]
    [Space(40)]
    public UnityEvent
                        OnSmallDrop;
    public UnityEvent   OnLongDrop,
                        OnJumpUp,
                        OnGrounded,
                        OnBounced,
                        OnLongBounced,
                        
                        OnWindForceStart,
                        OnBigCollision,
                        OnButtSlamStart,
                        OnButtSlamEnd;


    [Space(40)]
    [Header("Head throwing")]
    public UnityEvent<Throwable>  OnHeadThrow;
    public UnityEvent<GameObject> OnHeadReturn;
    public UnityEvent<Throwable>  OnHeadFreed;
    public UnityEvent             OnHeadDribble;

    [Header("Automat")]
    [Space(40)]
    public UnityEvent   OnMatEntered,
                        OnMatUiExit,
                        OnMatExit;
    /// <summary>
    /// Set by ReportMatEntered and cleared by ReportMatUiExit; ReportMatExit leaves it unchanged.
    /// </summary>
    public bool playerInMat;

    [Space(40)]
    [Header("Death")]
    public UnityEvent
                        OnDeathStart;
    public UnityEvent   OnDeathFinish;

    [Header("Suit")]
    [Space(40)]
    public UnityEvent
                        OnBubbleSuitDeflate;
    public UnityEvent   OnBubbleSuitInflate;

    [Space(40)]
    [Header("U Ramp")]
    public UnityEvent
                        OnUrampEnter;
    public UnityEvent   OnUrampExit;

    [Space(40)]
    [Header("Slides")]
    public UnityEvent
                        OnSlideEnter;
    public UnityEvent   OnSlideExit;

    [Space(40)]
    [Header("Floaty")]
    public UnityEvent
                        OnFloatyAlmostDepleted;
    public UnityEvent   OnFloatyDepleted;

    [Header("Fog")]
    public UnityEvent
                        OnFogEntered;
    public UnityEvent   OnFogLeft;

    [Header("Random events")]
    public UnityEvent
                       OnUsedTeleporter;
    public UnityEvent  OnGemPickupStarted,
                       OnGemPickupEnded;

    [Header("Foam")]
    public UnityEvent   OnFoamEntered;
    public UnityEvent   OnFoamLeft;
    /// <summary>
    /// Copied from FoamBehaviour each Update while the player touches foam, and left at its last
    /// value after leaving.
    /// </summary>
    public float inFoamTime;
    private bool inFoam;

    [Header("Random booleans")]
    public bool burstingFloaty,
        falling,
        dead,
        inSlideVolume,
        rotatingAroundY,
        buttSlamming;


    /// <summary>
    /// Path length summed over physics steps while airborne with both suit modes deflated, so
    /// sideways motion counts too; cleared on a counted landing and in ReportBounced.
    /// </summary>
    private float distanceTraveledInFreeFall;
    private bool running;
    private bool
        movingBackwards,
        atMaxMomentum;

    BubbleSuit suit;
    Rigidbody r;

    Vector3 lastFramePos;
    float lastFrameOrientationEulerRotY;
    /// <summary>
    /// Rolling window of the absolute yaw changes from the latest physics steps, filled by
    /// CheckRotation.
    /// </summary>
    List<float> lastframesOrientationEulerRotYdeltas;

    private void Awake()
    {
        instance = this;
    }

    void Start ()
    {
        lastframesOrientationEulerRotYdeltas = new List<float>();

        suit = GetComponent<BubbleSuit>();
        r = GetComponent<Rigidbody>();
        lastFramePos = transform.position;
    }

    private void FixedUpdate()
    {
        inSlideVolume = SlideMaster.ContainsPlayer();
        // Running needs ground contact and a speed above 2 units per second; in the air it is
        // always false.
        if(controller.flags.HasFlag(PlayerController.Flags.Grounded))
        {
            if(r.velocity.magnitude > 2)
            {
                running = true;
            }
            else
            {
                running = false;
            }
        }
        else
        {
            running = false;
        }
        // Inflating either suit mode ends the falling state, but the distance is only held, not
        // cleared, so a later landing still counts what was gathered before inflating.
        if(!controller.flags.HasFlag(PlayerController.Flags.Grounded) && !suit.bouncyInflated && !suit.floatyInflated)
        {
            falling = true;

            // Measures this step against the position stored at the end of the previous
            // FixedUpdate.
            var change = (lastFramePos - transform.position).magnitude;

            distanceTraveledInFreeFall += change;
        }
        else
        {
            falling = false;
            // A landing counts only when grounded this step and the step before, alive, outside
            // any slide volume and with the floaty mode deflated; otherwise the distance is kept
            // for later.
            if (!dead && !inSlideVolume && controller.flags.HasFlag(PlayerController.Flags.Grounded) && controller.flags.HasFlag(PlayerController.Flags.PreviouslyGrounded) && !suit.floatyInflated)
            {
                var minHeight = 30;
                // Sorts the gathered distance: 12 units fires OnSmallDrop, 45 fires OnLongDrop,
                // and 1 unit or less fires nothing, yet all three cases clear the distance below.
                if (distanceTraveledInFreeFall > 1 && distanceTraveledInFreeFall < minHeight)
                {
                    OnSmallDrop.Invoke();
                }
                if (distanceTraveledInFreeFall >= minHeight)
                {
                    OnLongDrop.Invoke();
                }
                distanceTraveledInFreeFall = 0;
            }
        }

        // Must run before lastFrameOrientationEulerRotY is overwritten below, since it compares
        // against the previous step's yaw.
        CheckRotation();


        if(Camera.main != null)
        {
            // Velocity within 90 degrees of the camera's forward counts as forward; 90 or more
            // counts as backwards. With no main camera the previous value stays.
            if (Vector3.Angle(r.velocity, Camera.main.transform.forward) < 90)
            {
                movingBackwards = false;
            }
            else
            {
                movingBackwards = true;
            }
        }

        // Stored last so the next FixedUpdate measures movement and yaw change across exactly one
        // physics step.
        lastFramePos = transform.position;
        lastFrameOrientationEulerRotY = controller.orientation.transform.rotation.eulerAngles.y;
    }


    private void Update()
    {
        // Entering and leaving each fire their event once per change; inFoam remembers which side
        // the last Update was on.
        if(FoamBehaviour.IsPlayerColliding(out var time))
        {
            inFoamTime = time;
            if(!inFoam)
            {
                inFoam = true;
                OnFoamEntered.Invoke();
                return;
            }
        }
        else if(inFoam)
        {
            inFoam = false;
            OnFoamLeft.Invoke();
        }
    }

    void CheckRotation()
    {
        // DeltaAngle wraps, so going from 359 to 1 degrees adds 2, not 358.
        var amount = Mathf.DeltaAngle(lastFrameOrientationEulerRotY, controller.orientation.transform.rotation.eulerAngles.y);
        lastframesOrientationEulerRotYdeltas.Add(Mathf.Abs(amount));

        if(lastframesOrientationEulerRotYdeltas.Count > 15)
        {
            lastframesOrientationEulerRotYdeltas.RemoveAt(0);
        }

        var deltaNow = 0f;
        foreach (var item in lastframesOrientationEulerRotYdeltas)
        {
            deltaNow += item;
        }
        // The sum covers up to 15 steps; more than 2 degrees in total counts as rotating, e.g. 0.2
        // degrees per step over 15 steps gives 3 and sets the flag.
        if(deltaNow > 2)
        {
            rotatingAroundY = true;
        }
        else
        {
            rotatingAroundY = false;
        }
    }

    public void ReportDeathStart()
    {
        // While dead is true, FixedUpdate reports no drop events.
        dead = true;
        OnDeathStart.Invoke();
    }

    public void ReportDeathEnd()
    {
        dead = false;
        OnDeathFinish.Invoke();
    }

    public static void InitiateDeathStart()
    {
        instance.ReportDeathStart();
    }

    public static void InitiateDeathEnd()
    {
        instance.ReportDeathEnd();
    }

    public void ReportJumpUp()
    {
        OnJumpUp.Invoke();
    }

    public void ReportGrounded()
    {
        OnGrounded.Invoke();
    }

    public void ReportHeadThrow(Throwable throwable)
    {
        OnHeadThrow.Invoke(throwable);
    }

    public void ReportHeadReturn(GameObject headObj)
    {
        OnHeadReturn.Invoke(headObj);
    }

    public void ReportHeadFreed(Throwable throwable)
    {
        OnHeadFreed.Invoke(throwable);
    }

    public void ReportMatEntered()
    {
        playerInMat = true;
        OnMatEntered.Invoke();
    }

    public void ReportMatUiExit()
    {
        playerInMat = false;
        OnMatUiExit.Invoke();
    }

    public void ReportMatExit()
    {
        OnMatExit.Invoke();
    }

    public void ReportBounced()
    {
        OnBounced.Invoke();
        // E.g. a bounce after 40 units of free fall fires OnBounced and then OnLongBounced; after
        // 20 units only OnBounced fires.
        if(distanceTraveledInFreeFall > LongBounceDistanceTraveledThreshold)
        {
            OnLongBounced.Invoke();
        }
        // Cleared so the distance fallen before the bounce is not counted again as a drop on the
        // next landing.
        distanceTraveledInFreeFall = 0f;
    }


    public void ReportOnWindForceStarted()
    {
        OnWindForceStart.Invoke();
    }
    public void ReportInflate()
    {
        OnBubbleSuitInflate.Invoke();
    }
    public void ReportDeflate()
    {
        OnBubbleSuitDeflate.Invoke();
    }

    public void ReportFloatyDepleted()
    {
        OnFloatyDepleted.Invoke();
    }

    public void ReportFloatyAlmostDepleted()
    {
        OnFloatyAlmostDepleted.Invoke();
    }

    public void ReportSlideEntered()
    {
        OnSlideEnter.Invoke();
        Debug.Log("Slide enter!");
    }

    public void ReportSlideExited()
    {
        OnSlideExit.Invoke();
        Debug.Log("Slide exit!");
    }

    public void ReportUrampEnter()
    {
        OnUrampEnter.Invoke();
    }

    public void ReportUrampExit()
    {
        OnUrampExit.Invoke();
    }

    public void ReportBigCollision()
    {
        OnBigCollision.Invoke();
    }

    public void ReportFogEntered()
    {
        OnFogEntered.Invoke();
    }

    public void ReportFogLeft()
    {
        OnFogLeft.Invoke();
    }

    public void ReportTeleportUse()
    {
        OnUsedTeleporter.Invoke();
    }

    public void ReportGemPickupStarted()
    {
        Debug.Log("gem pickup");
        OnGemPickupStarted.Invoke();
    }

    public void ReportGemPickupEnded()
    {
        OnGemPickupEnded.Invoke();
    }

    public void ReportHeadDribble()
    {
        OnHeadDribble.Invoke();
    }

    public void ReportButtSlamStart()
    {
        // The flag makes repeated start calls fire OnButtSlamStart only once until
        // ReportButtSlamEnd clears it; the end call is guarded the same way.
        if(!buttSlamming)
        {
            buttSlamming = true;
            OnButtSlamStart.Invoke();
        }
    }

    public void ReportButtSlamEnd()
    {
        Debug.Log("Report butt slam end");
        if (buttSlamming)
        {
            Debug.Log("Report butt slam end2");
            buttSlamming = false;
            OnButtSlamEnd.Invoke();
        }
    }
}
