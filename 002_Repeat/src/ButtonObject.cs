/*
 * Lets the player press a physical button by looking at it and pressing use. On each use press, a
 * camera raycast must hit this button's transform or one of its children within buttonRange. The
 * press event then fires, any attached cable trail starts, and a delayed event follows after
 * delayedPressTime. Update raises the unpressed event once the use input is no longer held.
 */
using UnityEngine;
using FMODUnity;
using UnityEngine.Events;

// Behaviour for the physical buttons in the level


[SelectionBase]
public class ButtonObject : MonoBehaviour
{
    [Space(1000)]
    GameObject player;
    PlayerController playerController;
    public LayerMask raycastLayerMask;
    public float buttonRange = 2f;
    public ButtonId buttonId;

    public UnityEvent OnButtonPressed;
    [HideInInspector] public UnityEvent OnButtonUnpressed;
    
    public float delayedPressTime = 0f;
    public UnityEvent OnDelayedButtonPress;
    
    LoopCube loopCube;

    [Header("Attached Cable")]
    public CableCoilMaster attachedCoilCable;

    bool disabled;
    bool pressed;

    private void OnEnable()
    {
        
        loopCube = FindObjectOfType<LoopCube>();        
    }

    void Start()
    {
        player = GameObject.FindWithTag("Player");
        playerController = player.GetComponent<PlayerController>();
        SetButtonMesh();
        InputMaster.onUsePressed.AddListener(UsePressed);
    }

    void OnDestroy()
    {
        // The null-conditional skips removal when the static event is null.
        InputMaster.onUsePressed?.RemoveListener(UsePressed);
    }

    void Update()
    {
        // pressed is only latched by a successful press, so each unpressed event pairs with
        // exactly one pressed event; listeners that toggle on both depend on this pairing.
        if (pressed && !InputMaster.use)
        {
            pressed = false;
            OnButtonUnpressed.Invoke();
        }
    }

    void UsePressed()
    {
        // A press is rejected while a previous one is still waiting for DelayedPress, when nothing
        // on raycastLayerMask is hit in range, or when the hit lies outside this button's
        // hierarchy.
        if (disabled || !Physics.Raycast(playerController.cam.position, playerController.cam.forward, out RaycastHit hit, buttonRange, raycastLayerMask) || !hit.transform.IsChildOf(transform))
            return;

        // disabled blocks re-presses until DelayedPress runs delayedPressTime seconds later.
        pressed = disabled = true;
        OnButtonPressed.Invoke();
        if (attachedCoilCable != null)
            attachedCoilCable.StartTrail();
        Invoke(nameof(DelayedPress), delayedPressTime);
    }

    void DelayedPress()
    {
        disabled = false;
        OnDelayedButtonPress.Invoke();
    }

    

    private void SetButtonMesh()
    {
    }

}
