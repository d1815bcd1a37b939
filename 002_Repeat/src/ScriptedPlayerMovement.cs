/*
 * Moves the player along a scripted path into a fixed pose, then hands control back. It starts
 * when the player enters the entry trigger, or when this component is enabled while the player is
 * already inside it. Control is taken away and the player is attached to a generated vehicle
 * transform. Over two seconds the player is eased to targetTransform's position, yaw and camera
 * pitch. An optional animator state can then play while the pose is held, and events fire at each
 * stage. Re-entry stays blocked until the leave trigger reports the player leaving, and Leave
 * restores control, gravity and mouse look.
 */
using UnityEngine;
using UnityEngine.Events;

public class ScriptedPlayerMovement : MonoBehaviour
{
    public bool onlyOnce;

    public bool autosubscribe = true;
    /// <summary>
    /// Entry gate shared by StartMovement and LeaveTriggerLeft: StartMovement clears it, and only
    /// LeaveTriggerLeft sets it again, so the sequence runs at most once per pass through the leave
    /// trigger.
    /// </summary>
    private bool canBeEntered = true;
    public Transform targetTransform;
    
    [Header("Entry/Exit")]
    public PlayerTrigger entryTrigger;
    public PlayerTrigger leaveTrigger;

    [Header("Events")]
    public UnityEvent onPlayerEntered;
    public UnityEvent onPivotReached;
    public UnityEvent onAnimationFinished;
    public UnityEvent onPlayerLeft;

    //Player is put inside vehicleParent which gets moved instead of the player
    private Transform vehicleParent;
    private PlayerController player;

    [Header("Animation")]
    public bool playAnimation;
    public Animator animator;
    public string animationToPlay;

    void Start()
    {
        if (autosubscribe) {
            entryTrigger.onPlayerEntered.AddListener(StartMovement);
            // With onlyOnce, this second listener is added after StartMovement, so the entry
            // trigger is switched off once the first entry has been handled.
            if (onlyOnce) entryTrigger.onPlayerEntered.AddListener(()=> { entryTrigger.enabled = false; });
            leaveTrigger.onPlayerLeave.AddListener(LeaveTriggerLeft);
        }

        // OnEnable tests vehicleParent for null, so calls made before this line do nothing.
        // Unity's first OnEnable runs before Start, which is why Start calls OnEnable again below
        // to catch a player already standing in the trigger.
        vehicleParent = new GameObject().transform;
        vehicleParent.transform.parent = transform;
        vehicleParent.transform.name = "scripted movement vehicle parent";

        // The controller is read once here; later changes to GameMaster.currentController are not
        // picked up.
        player = GameMaster.currentController;

        OnEnable();
    }

    void OnEnable() {
        if (vehicleParent != null && canBeEntered && entryTrigger.PlayerInTrigger) StartMovement();
    }

    public void StartMovement() {
        if (enabled && canBeEntered) {
            canBeEntered = false;
            GameMaster.playerIsControllable = false;
            StartCoroutine(MovePlayerToPivot());
            // StartCoroutine runs the coroutine up to its first yield right away, so by the time
            // listeners run, the player is already attached to vehicleParent with gravity off.
            onPlayerEntered.Invoke();
        }
    }

    /// <summary>
    /// Undoes the coroutine's setup but does not touch canBeEntered, which only the leave trigger
    /// resets.
    /// </summary>
    public void Leave() { 
        GameMaster.playerIsControllable = true;
        player.GetRigidbody().useGravity = true;
        player.vehicleParent = null;

        // The body's current yaw is folded into the mouse-look orientation before the rigidbody
        // rotation is zeroed, so the view direction does not jump on release.
        float currentCamYrot = player.transform.rotation.eulerAngles.y;
        player.GetRigidbody().rotation = Quaternion.identity;
        player.mouseLook.Init(player.orientation.localRotation * Quaternion.Euler(0, currentCamYrot, 0), player.cam.localRotation, true);

        onPlayerLeft.Invoke();
    }

    System.Collections.IEnumerator MovePlayerToPivot()  {
        float t = 0;
        float time = 2;

        // Detached from this object and placed at the player's position and facing, so attaching
        // the player causes no snap.
        vehicleParent.parent = null;
        vehicleParent.transform.position = player.transform.position;
        vehicleParent.transform.forward = player.orientation.forward;
        player.GetRigidbody().useGravity = false;
        player.vehicleType = PlayerController.VehicleType.instantIgnoreRotation;
        player.vehicleParent = vehicleParent;

        Vector3 startPos = player.transform.position;

        Vector3 startOrientationDirection = player.orientation.forward;
        
        float startCamRotation = player.cam.localRotation.eulerAngles.x;
        // Euler x comes back in 0..360. Wrapping it into -180..180 makes the lerp take the short
        // way: 350 becomes -10, so easing to 20 passes through 0 instead of sweeping through 180.
        if (startCamRotation > 180) startCamRotation -= 360;
        if (startCamRotation < -180) startCamRotation += 360;

        Debug.Log("start cam rotation: " + startCamRotation.ToString() + " target:" + targetTransform.transform.rotation.eulerAngles.x.ToString());

        float camLerp;
        float targetCamRot;

        while (t < time) {
            camLerp = UtilityCurves.GetSmoothCurve().Evaluate(t / time);
            
            vehicleParent.transform.position = Vector3.Lerp(startPos, targetTransform.transform.position, camLerp);
            // The target's forward is flattened onto the horizontal plane, so the orientation only
            // gets yaw; pitch goes to the camera below.
            player.orientation.transform.forward = Vector3.Lerp(startOrientationDirection, Vector3.ProjectOnPlane(targetTransform.transform.forward, Vector3.up), camLerp);

            targetCamRot = targetTransform.transform.rotation.eulerAngles.x;
            if (targetCamRot > 180) targetCamRot -= 360;
            if (targetCamRot < -180) targetCamRot += 360;
            Debug.Log("scripted movement " + startCamRotation.ToString() + " " + targetCamRot.ToString());
            player.cam.transform.localRotation = Quaternion.Euler(Mathf.Lerp(startCamRotation, targetCamRot, camLerp), 0, 0);
             
            // On the last frame t can overshoot 2, and the loop stops before reaching exactly 1,
            // so the lines after the loop snap to the exact target.
            t += Time.deltaTime;
            yield return null;
        }

        Debug.Log("Move lerp finished");

        vehicleParent.transform.position = targetTransform.transform.position;
        player.orientation.transform.forward = Vector3.ProjectOnPlane(targetTransform.transform.forward, Vector3.up);
        // The unwrapped angle is fine here because Quaternion.Euler gives the same rotation for
        // 350 and -10.
        player.cam.transform.localRotation = Quaternion.Euler(targetTransform.transform.rotation.eulerAngles.x, 0, 0);

        Debug.Log("scripted player move finished");

        onPivotReached.Invoke();

        Animator remAnim = animator;

        if (playAnimation && animator != null && animationToPlay != "") {
            animator.Play(animationToPlay);
            // Waits one frame so the Play call has taken effect before the state info is read.
            // normalizedTime reaches 1 once the state has played through once.
            yield return null;
            while (remAnim.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f) {
                // The pose is reapplied every frame, so an animated target carries the player with
                // it.
                vehicleParent.transform.position = targetTransform.transform.position;
                player.orientation.transform.forward = Vector3.ProjectOnPlane(targetTransform.transform.forward, Vector3.up);
                player.cam.transform.localRotation = Quaternion.Euler(targetTransform.transform.rotation.eulerAngles.x, 0, 0);            
                yield return null;
            }
            Debug.Log("DONE");
        }

        // Fires even when no animation was played.
        onAnimationFinished.Invoke();
    }

    public void LeaveTriggerLeft () {
        canBeEntered = true;
    }

    void OnDrawGizmos()
    {
        if (targetTransform != null) {
            //Draw Sphere
            Gizmos.DrawWireSphere(targetTransform.position, 1.3f);
            Gizmos.DrawSphere(targetTransform.position, 0.1f);
            Gizmos.DrawLine(targetTransform.position, targetTransform.position + targetTransform.forward * 2);
        }
        
    }
}
