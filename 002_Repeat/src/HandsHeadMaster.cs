/*
 * Controls the player's first-person hands and head: a lagging look-follow transform, running and
 * dribbling animator flags, tilting the head to the body, and throwing, freeing and returning the
 * head as a separate object. Awake sets a static reference to the active instance. The static head
 * mode and its change event let other code read and react to whether the head is at the player or
 * free. A throw press calls ThrowHead, which either spawns a thrown head or recalls the one
 * already out. ReturnHead is hooked to the thrown object's onReturn event; it undoes the throw and
 * reports back to PlayerStates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Animations;
using UnityEngine.Events;

public class HandsHeadMaster : MonoBehaviour
{
    // STATIC
    public static HandsHeadMaster currentHandsHeadMaster;

    /// <summary>
    /// Static, so it outlives any one instance. Awake creates it only once, and later instances
    /// share its listeners.
    /// </summary>
    public static UnityEvent onHeadModeChanged;

    /// <summary>
    /// Reads and writes the field of the current instance, so Awake must have run first. The setter
    /// fires onHeadModeChanged on every assignment, even when the mode does not change.
    /// </summary>
    public static HeadMode CurrentHeadMode
    {
        get { return currentHandsHeadMaster._currentHeadMode; }
        set
        {
            currentHandsHeadMaster._currentHeadMode = value;
            if (onHeadModeChanged != null)
            {
                onHeadModeChanged.Invoke();
            }
        }
    }

    ParentConstraint mainConstraint;

    PlayerController player;

    // Animation controller
    public HandsHeadAnimController animController;

    public Animator handsHeadAnimTarget;
    [SerializeField]
    Animator viewmodelAnim;
    [SerializeField]
    Animator headAnim;

    [SerializeField]
    PlayerStates states;

    // Head
    [Header("Head")]
    public GameObject headObj;
    HeadMode _currentHeadMode;
    /// <summary>
    /// The spawned head object while the head is out; GetHeadPosition reads it in free mode.
    /// </summary>
    GameObject _currentThrownHead;

    // Camera rotation follow
    [Header("Camera rotation follow")]
    public Transform rotationFollowTransform;
    public float rotationTurnSpeed = 1;
    public float rotationReturnSpeed = 1;
    /// <summary>
    /// Local rotation captured in Awake that the follow transform eases back to.
    /// </summary>
    Quaternion rotationFollowDefaultRotation;

    // Coroutines
    Coroutine throwCoroutine;

    [Header("Head to body")]
    public bool headToBody = false;
    bool falling = false;
    public ParentConstraint headToBodyConstraint;
    /// <summary>
    /// Pitch in degrees of the constraint's first source; above this value the head is attached to
    /// the body.
    /// </summary>
    public float headToBodyThreshold = 75;

    [Header("Head throwing")]
    public bool allowHeadThrowing = true;
    public GameObject throwableHeadPrefab;
    public GameObject throwableHeadFreePrefab;

    public Vector3 throwStartPosition;

    /// <summary>
    /// Both timers count time spent running and drop to 0 as soon as running stops.
    /// </summary>
    public float runningTimer;
    public float dribblingCooldown;

    /// <summary>
    /// Seconds since the last accepted throw press, counted up in Update.
    /// </summary>
    float throwCooldown;

    /// <summary>
    /// The last instance to wake becomes the static current one.
    /// </summary>
    void Awake()
    {
        currentHandsHeadMaster = this;

        if (onHeadModeChanged == null)
        {
            onHeadModeChanged = new UnityEvent();
        }

        player = transform.root.GetComponent<PlayerController>();

        rotationFollowDefaultRotation = rotationFollowTransform.localRotation;

    }

    void Start()
    {
        InputMaster.onThrowHeadPressed.AddListener(ThrowHead);

        mainConstraint = GetComponent<ParentConstraint>();
    }

    /// <summary>
    /// Removes the listener added in Start so input no longer calls into a destroyed object.
    /// </summary>
    void OnDestroy()
    {
        InputMaster.onThrowHeadPressed.RemoveListener(ThrowHead);
    }

    void Update()
    {
        // Rotate head follow transform
        rotationFollowTransform.localRotation = Quaternion.Slerp(rotationFollowTransform.localRotation, rotationFollowDefaultRotation, Time.deltaTime * rotationReturnSpeed);
        // Look input turns the follow transform about the gravity vector and this transform's
        // right vector, while the Slerp above pulls it back every frame, so the transform lags and
        // then settles.
        if (GameMaster.playerIsControllable)
        {
            rotationFollowTransform.Rotate(Physics.gravity, (InputMaster.horizontalLook * rotationTurnSpeed) * Time.deltaTime);
            rotationFollowTransform.Rotate(transform.right, (InputMaster.verticalLook * rotationTurnSpeed) * Time.deltaTime);
        }

        // Dribbling
        if (states.Running && states.AtMaxMomentum && player.flags.HasFlag(PlayerController.Flags.Grounded) && dribblingCooldown > 1.5f)
        {
            // Dribbling starts only after more than 1.5 s of unbroken running at full momentum on
            // the ground; any other frame ends it.
            animController.StartDribbling();
        }
        else
        {
            animController.EndDribbling();
        }

        if (states.Running)
        {
            dribblingCooldown += Time.deltaTime;
            runningTimer += Time.deltaTime;
            handsHeadAnimTarget.SetBool("Running", true);
        }
        else
        {
            dribblingCooldown = 0f;
            runningTimer = 0f;
            handsHeadAnimTarget.SetBool("Running", false);
        }
        
        // After 0.54 s of running the animation controller may dribble. Below that, the head
        // animator's dribbling and airbag flags are cleared every frame.
        if(runningTimer > 0.54f)
        {
            animController.canDribble = true;
        }
        else
        {
            animController.canDribble = false;
            headAnim.SetBool("dribbling", false);
            headAnim.SetBool("airbag", false);
        }

        // Set the ToBody on the Animator (used to match up dribbling)
        handsHeadAnimTarget.SetBool("ToBody", headToBody);

        // Euler angles come back in 0..360, so a small tilt the other way reads as 350 and is
        // turned into -10 below, which keeps it from passing the threshold.
        float currentAngleX = mainConstraint.GetSource(0).sourceTransform.localRotation.eulerAngles.x;

        if (currentAngleX > 180f)
        {
            // Convert from [0; 360] to [-180; 180]
            currentAngleX -= 360;
        }

        // The head follows the body only while not falling and not thrown. With the default
        // threshold, a pitch of 80 sets headToBody and 70 clears it.
        if (!falling && CurrentHeadMode != HeadMode.free)
        {
            if (currentAngleX > headToBodyThreshold)
            {
                headToBody = true;
            }
            else
            {
                headToBody = false;
            }
        }

        throwCooldown += Time.deltaTime;
    }

    /// <summary>
    /// Runs on the throw input. A press is ignored if it comes within 0.1 s of the last accepted
    /// one, while paused, with throwing disabled, or while the player has a vehicle parent.
    /// Otherwise it recalls a free head or throws a new one.
    /// </summary>
    public void ThrowHead()
    {
        if (throwCooldown < 0.1f)
        {
            return;
        }

        Debug.Log("ThrowHeadCalled");
        if (!GameMaster.paused)
        {
            if (allowHeadThrowing)
            {
                if (player.vehicleParent == null) // not when bicycling for example
                {
                    throwCooldown = 0f;

                    if (CurrentHeadMode == HeadMode.free)
                    {
                        Debug.Log("Return head");
                        // Return the head before the target hits something
                        if (throwCoroutine != null)
                        {
                            // Stopping the coroutine keeps a pending hands-hide from running after
                            // the head comes back.
                            StopCoroutine(throwCoroutine);
                        }
                        _currentThrownHead.GetComponent<Throwable>().ReturnToPlayer();
                    }
                    else
                    {
                        Debug.Log("Throw head");
                        headToBody = false; // neck must not do any weirdness
                        CurrentHeadMode = HeadMode.free;

                        // Play throw animation
                        viewmodelAnim.SetTrigger("throw");
                        // Clears any cancel trigger left over from an earlier return so it cannot
                        // cut the new throw short.
                        viewmodelAnim.ResetTrigger("cancelHeadThrowAnim");

                        // Instantiate throwable object
                        _currentThrownHead = Instantiate(throwableHeadPrefab, transform.TransformPoint(throwStartPosition), transform.rotation);
                        // Aims at a point 0.4 up and 1 forward of the start in this object's local
                        // space, which gives a slightly raised throw.
                        _currentThrownHead.transform.LookAt(transform.TransformPoint(throwStartPosition + new Vector3(0, 0.4f, 1)));

                        Throwable throwable = _currentThrownHead.GetComponent<Throwable>();
                        // The head inherits the player's rigidbody velocity. ReturnHead is hooked
                        // to onReturn so the thrown object can end the throw.
                        throwable.Throw(player.GetRigidbody().velocity, this);
                        throwable.onReturn.AddListener(ReturnHead);

                        // Let the player states know that the head has been thrown
                        states.ReportHeadThrow(throwable);
                        throwCoroutine = StartCoroutine(ThrowCoroutine());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Replaces any thrown head with the free-head prefab and sets the head mode to free, without
    /// ThrowHead's cooldown, pause or vehicle checks. Hands are hidden at once rather than after
    /// the throw delay. The returned Throwable belongs to the newly spawned object.
    /// </summary>
    public Throwable FreeHead()
    {
        // Stop any running throw and remove the thrown head
        if (throwCoroutine != null)
        {
            StopCoroutine(throwCoroutine);
        }
        if (_currentThrownHead != null)
        {
            Destroy(_currentThrownHead);
        }

        handsHeadAnimTarget.SetBool("HandsHidden", true);

        CurrentHeadMode = HeadMode.free;

        // Instantiate throwable object
        _currentThrownHead = Instantiate(throwableHeadFreePrefab, transform.TransformPoint(throwStartPosition), transform.rotation);
        // Aimed a little higher than a throw: 0.6 instead of 0.4 units up per unit forward.
        _currentThrownHead.transform.LookAt(transform.TransformPoint(throwStartPosition + new Vector3(0, 0.6f, 1)));

        Throwable throwable = _currentThrownHead.GetComponent<Throwable>();
        throwable.Throw(player.GetRigidbody().velocity, this);
        throwable.onReturn.AddListener(ReturnHead);

        // Let the player states know that the head has been freed
        states.ReportHeadFreed(throwable);

        // Hide head
        headObj.SetActive(false);

        return throwable;
    }

    IEnumerator ThrowCoroutine()
    {
        // Hide the head model, then hide the hands once the throw animation is far enough
        headObj.SetActive(false);
        // The hands hide 0.2 s after the head. ReturnHead stops this coroutine so that hands shown
        // on return stay shown.
        yield return new WaitForSeconds(0.2f);
        handsHeadAnimTarget.SetBool("HandsHidden", true);
    }

    /// <summary>
    /// Undoes a throw or a free. It cancels the throw animation, shows the hands and head, sets the
    /// mode to atPlayer, reports the returned head to PlayerStates and destroys the thrown object.
    /// </summary>
    public void ReturnHead()
    {
        if (throwCoroutine != null)
        {
            StopCoroutine(throwCoroutine);
        }
        viewmodelAnim.SetTrigger("cancelHeadThrowAnim");
        handsHeadAnimTarget.SetBool("HandsHidden", false);

        headToBody = false; // neck must not do any weirdness
        CurrentHeadMode = HeadMode.atPlayer;

        headObj.SetActive(true);


        // Let the player states know that the head has returned
        states.ReportHeadReturn(headObj);

        Destroy(_currentThrownHead);
    }

    /// <summary>
    /// Returns the position of the head at the player or of the thrown object, depending on the
    /// current mode; free mode needs a live thrown head.
    /// </summary>
    public static Vector3 GetHeadPosition()
    {
        if (CurrentHeadMode == HeadMode.atPlayer)
        {
            return currentHandsHeadMaster.headObj.transform.position;
        }
        return currentHandsHeadMaster._currentThrownHead.transform.position;
    }

    /// <summary>
    /// Draws the throw start point as a one-unit line along local forward in this object's space.
    /// </summary>
    void OnDrawGizmosSelected()
    {
        Gizmos.matrix = transform.localToWorldMatrix;
        Gizmos.DrawLine(throwStartPosition, throwStartPosition + new Vector3(0, 0, 1));
    }
}
