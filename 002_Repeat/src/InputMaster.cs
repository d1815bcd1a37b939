/*
 * Central input hub for the scene. The public On… handlers take InputAction callback contexts,
 * write static axis and button state, and raise static UnityEvents that other scripts subscribe
 * to. Movement arrives as four separate directional values, which Update sums into horizontal and
 * vertical each frame. Awake creates every event and sets the static script reference, so
 * subscribers must attach after it runs. A control-scheme change sorts the device into a
 * ControllerType and raises OnControllerChange. Rebinding disables an action and passes it to
 * ControlsRemapping; on success the action is re-enabled and the binding overrides are saved to
 * PlayerPrefs, which Start reloads.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;


public class InputMaster : MonoBehaviour
{
    /// <summary>
    /// Member names are passed through ToString to FindAction in RemapButtonClicked and
    /// GetControlsText, so each name used there must match an action name in the current action map
    /// exactly.
    /// </summary>
    public enum InputActions
    {
        Move,
        MoveForward,
        MoveRight,
        MoveLeft,
        MoveBack,
        Jump,
        Fire,
        SecondaryFire,
        Use,
        Slow,
        ThrowCube
    }

    public PlayerInput input;
    /// <summary>
    /// Assigned in Awake, so it holds whichever InputMaster ran Awake last.
    /// </summary>
    public static InputMaster script;


    #region variables
    //game-wide event for when controllers are changed
    public static UnityEvent OnControllerChange;

    //checks if Y-axis on a mouse and a gamepad were inverted (e.g. for playing flight simulators)
    private static bool invertYAxis;
    public static bool InvertYAxis => invertYAxis;

    //movement from gamepad's sticks and the keyboard's WASD
    private static float leftHorizontal;
    private static float rightHorizontal;
    private static float upVertical;
    private static float downVertical;

    public static ControllerType currentControllerType {get; private set;}

    /// <summary>
    /// Every event is created anew in Awake; a listener added before that, or to an instance
    /// replaced by a later Awake, is not called.
    /// </summary>
    public static UnityEvent onJumpPressed;
    public static UnityEvent onJumpReleased;
    public static UnityEvent onPausePressed;
    public static UnityEvent onSubmitPressed;
    public static UnityEvent onCancelPressed;
    public static UnityEvent onFirePressed;
    public static UnityEvent onSecondaryFirePressed;
    public static UnityEvent onUsePressed;
    public static UnityEvent onUseUnpressed;
    public static UnityEvent onMapPressed;
    public static UnityEvent onThrowHeadPressed;
    public static UnityEvent onButtSlamPressed;
    public static UnityEvent onButtSlamReleased;

    public static UnityEvent onGameResetPressed;
    public static UnityEvent onAnyKeyPressed;
    public static UnityEvent onRemapCompleted;

    //public UI event for navigating menu
    public static UnityEvent<Vector2> onUiNavigate;

    //properties for other scripts to access 
    public static float horizontal { get; private set;}
    /// <summary>
    /// Written only in Update, from upVertical + downVertical.
    /// </summary>
    public static float vertical { get; private set;}
    public static float horizontalLook { get; private set;}
    public static float verticalLook { get; private set;}

    //buttons
    public static bool pause { get; private set;}
    public static bool submit { get; private set;}
    public static bool cancel { get; private set;}
    public static bool jump { get; private set;}
    public static bool fire { get; private set;}
    public static bool secondaryFire { get; private set;}
    public static bool slow { get; private set;}
    public static bool use { get; private set;}
    public static bool map { get; private set;}
    public static bool throwCube { get; private set;}

    /// <summary>
    /// Updated on every Move-style callback phase, including canceled, so it reads zero after
    /// release if the control reports zero.
    /// </summary>
    public static Vector2 menuNavigate { get; private set; }

    //funkup
    private Coroutine funkUpCoroutine;

    #endregion

    #region Awake, Methods and Events

    public InputActionReference moveActionReference;
    public InputActionReference lookActionReference;
    public InputActionReference jumpActionReference;
    public InputActionReference fireActionReference;
    public InputActionReference secondaryFireActionReference;
    public InputActionReference useActionReference;
    public InputActionReference slowActionReference;
    public InputActionReference throwActionReference;

    public ControlsRemapping remapping;

    /// <summary>
    /// Keyboard bindings are read at index 1 and gamepad bindings at index 0, matching the indices
    /// RemapButtonClicked passes to ControlsRemapping.
    /// </summary>
    [SerializeField] private int bindingIndex =0;

    /// <summary>
    /// Case-sensitive lookup. Any other name logs an error and returns 0 instead of throwing.
    /// </summary>
    public static float GetAxis(string name)
    {
        switch (name)
        {
            case "horizontal":
                return InputMaster.horizontal;
            case "vertical":
                return InputMaster.vertical;
            case "horizontalLook":
                return InputMaster.horizontalLook;
            case "verticalLook":
                return InputMaster.verticalLook;
                default:
                Debug.LogError("wrong input string");
                return 0;


        }
    }

    /// <summary>
    /// Covers only six buttons; names such as "cancel", "slow" or "map" fall to the default branch,
    /// log an error and return false.
    /// </summary>
    public static bool GetButton(string name)
    {
        switch (name)
        {
            case "pause":
                return InputMaster.pause;
            case "submit":
                return InputMaster.submit;
            case "jump":
                return InputMaster.jump;
            case "fire":
                return InputMaster.fire;
            case "secondaryFire":
                return InputMaster.secondaryFire;
            case "use":
                return InputMaster.use;
            default:
                Debug.LogError("wrong input string");
                return false;
        }
    }

    public static void LockCursor()
    {
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
    }

    public static void UnlockCursor()
    {
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
    }

    /// <summary>
    /// Only stores the flag; this class does not apply it to horizontalLook or verticalLook.
    /// </summary>
    public static void SetInvertYAxis(bool value)
    {
        invertYAxis = value;
    }

    /// <summary>
    /// Creates every static event before any Start runs, so other components can safely subscribe
    /// from their own Start.
    /// </summary>
    private void Awake()
    {
        script = this;
        OnControllerChange = new UnityEvent();
        onPausePressed = new UnityEvent();

        onJumpPressed = new UnityEvent();
        onJumpReleased = new UnityEvent();
        onSubmitPressed = new UnityEvent();
        onCancelPressed = new UnityEvent();
        onFirePressed = new UnityEvent();
        onSecondaryFirePressed = new UnityEvent();

        onUsePressed = new UnityEvent();
        onMapPressed = new UnityEvent();
        onThrowHeadPressed = new UnityEvent();
        onButtSlamPressed = new UnityEvent();
        onButtSlamReleased = new UnityEvent();

        onGameResetPressed = new UnityEvent();
        onAnyKeyPressed = new UnityEvent();
        onRemapCompleted = new UnityEvent();

        onUiNavigate = new UnityEvent<Vector2>();
    }

    private void Start()
    {
        // Loading overrides here, after Awake, requires the input reference to be assigned in the
        // scene.
        LockCursor();
        LoadMappings();
    }

    /// <summary>
    /// Tracks a held state only; no event is raised.
    /// </summary>
    public void OnSlow(InputAction.CallbackContext context)
    {
        if (context.performed)
        {
            slow = true;
        }
        else if (context.canceled)
        {
            slow = false;
        }
    }

    public void OnMove(InputAction.CallbackContext context)
    {
    }

    public void OnMoveForward(InputAction.CallbackContext context)
    {
        // The callback fires again on release with value 0, which clears this direction.
        upVertical = context.ReadValue<float>();
    }

    public void OnMoveBack(InputAction.CallbackContext context)
    {
        // Negated so back pressed fully gives -1; forward 1 plus back -1 sums to 0 in Update.
        downVertical = -context.ReadValue<float>();
    }

    public void OnMoveLeft(InputAction.CallbackContext context)
    {
        // Negated for the same reason as OnMoveBack: left pressed fully gives -1.
        leftHorizontal = -context.ReadValue<float>();
    }

    public void OnMoveRight(InputAction.CallbackContext context)
    {
        rightHorizontal = context.ReadValue<float>();
    }

    public void OnLook(InputAction.CallbackContext context)
    {
        //From Unity: Note that because this method only runs when there is movement in the mouse, 
        //the values from the Look action remain the same after the mouse stops moving. 
        //In contrast, because the Move action is a button, the value returns to zero when you let go. 
        //This is more apparent in the Visualizer.

        horizontalLook = context.ReadValue<Vector2>().x;
        // Both components come from the same Vector2 read, so x and y stay consistent within one
        // callback.
        verticalLook = context.ReadValue<Vector2>().y;

    }
    public void OnJump(InputAction.CallbackContext context)
    {
        // Each pressed branch in these handlers sets the flag, raises the specific event, then
        // raises onAnyKeyPressed; release only clears the flag and, for jump, raises
        // onJumpReleased.
        if (context.performed) //performed when button is down, canceled when it's up
        {
            jump = true;
            onJumpPressed.Invoke();
            OnAnyKeyPressed();
        } else if (context.canceled)
        {
            jump = false;
            onJumpReleased.Invoke();
        }


    }


    public void OnPause(InputAction.CallbackContext context)
    {
        if (context.performed)
        { //performed when button is down, canceled when it's up
            pause = true;
            onPausePressed.Invoke();
            OnAnyKeyPressed();
        }
        else if (context.canceled)
        {
            pause = false;
        }
    }


    public void OnSubmit(InputAction.CallbackContext context)
    {
        if (context.performed)
        { //performed when button is down, canceled when it's up
            submit = true;
            onSubmitPressed.Invoke();
            OnAnyKeyPressed();
        }
        else if (context.canceled)
        {
            submit = false;
        }
    }
    public void OnCancel(InputAction.CallbackContext context)
    {
        if (context.performed)
        { //performed when button is down, canceled when it's up
            cancel = true;
            onCancelPressed.Invoke();
            OnAnyKeyPressed();
        }
        else if (context.canceled)
        {
            cancel = false;
        }
    }

    /// <summary>
    /// Any phase other than performed, including started, clears fire.
    /// </summary>
    public void OnFire(InputAction.CallbackContext context)
    {
        if (context.performed)
        {
            fire = true;
            onFirePressed.Invoke();
            OnAnyKeyPressed();
        }
        else
        {
            fire = false;
        }
    }


    public void OnSecondaryFire(InputAction.CallbackContext context)
    {
        // The !secondaryFire guard raises the event once per press even if performed repeats while
        // held; only canceled re-arms it.
        if (context.performed && !secondaryFire)
        {
            secondaryFire = true;
            onSecondaryFirePressed.Invoke();
            OnAnyKeyPressed();
        }
        else if (context.canceled)
        {
            secondaryFire = false;
        }
    }


    public void OnUse(InputAction.CallbackContext context)
    {
        if (context.performed)
        { //performed when button is down, canceled when it's up
            use = true;
            onUsePressed.Invoke();
            OnAnyKeyPressed();
        }
        else if (context.canceled)
        {
            use = false;
        }
    }


    /// <summary>
    /// The value is stored for every phase, but listeners are notified only on performed.
    /// </summary>
    public void OnMenuNavigate(InputAction.CallbackContext context)
    {
        menuNavigate = context.ReadValue<Vector2>();

        if (context.performed)
        {
            onUiNavigate.Invoke(menuNavigate);
        }
    }


    /// <summary>
    /// Unlike most buttons, map and throw do not raise onAnyKeyPressed.
    /// </summary>
    public void OnMap(InputAction.CallbackContext context)
    {
        if (context.performed)
        { //performed when button is down, canceled when it's up
            map = true;
            onMapPressed.Invoke();
        }
        else if (context.canceled)
        {
            map = false;
        }
    }

    public void OnThrowCube(InputAction.CallbackContext context)
    {
        if (context.performed)
        { //performed when button is down, canceled when it's up
            throwCube = true;
            // Raises onThrowHeadPressed, not an event named after throwCube.
            onThrowHeadPressed.Invoke();
        }
        else if (context.canceled)
        {
            throwCube = false;
        }
    }



    /// <summary>
    /// Keeps no static flag; state exists only through the pressed and released events.
    /// </summary>
    public void OnButtSlam(InputAction.CallbackContext context)
    {
        if (context.performed)
        { //performed when button is down, canceled when it's up
            onButtSlamPressed.Invoke();
        }
        else if (context.canceled)
        {
            onButtSlamReleased.Invoke();
        }
    }



    /// <summary>
    /// Called by the button handlers; the intro screens listen to this event to advance.
    /// </summary>
    public void OnAnyKeyPressed()
    {
        onAnyKeyPressed.Invoke();
    }


    public void OnControlsChanged()
    {
        // Scheme names are matched exactly. An unmatched scheme leaves currentControllerType
        // unchanged, but the change event is still raised.
        switch (input.currentControlScheme)
        {
            case "Keyboard&Mouse":
                Debug.Log("Controls changed to KEYBOARD");
                currentControllerType = ControllerType.keyboard;
                break;
            case "Gamepad":
                Debug.Log("Controls changed to GAMEPAD");
                GetGamepadType();
                break;
        }
        
        // The null-conditional guards the case where a scheme switch reaches here before Awake has
        // created the event.
        OnControllerChange?.Invoke();
    }

    public void OnResetGame(InputAction.CallbackContext context)
    {
        if (context.performed)
        {
            onGameResetPressed.Invoke();
        }
    }


    /// <summary>
    /// Checks DualShock first and returns early, then XInput; anything else, including no current
    /// gamepad (the cast yields null and the is-check fails), stays ControllerType.gamepad.
    /// </summary>
    public void GetGamepadType()
    {
        currentControllerType = ControllerType.gamepad; //default for any other than dualshock or xinput
        var device = Gamepad.current;
        var dualShock = device as UnityEngine.InputSystem.DualShock.DualShockGamepad;

        if (dualShock != null)
        {
            currentControllerType = ControllerType.playstation;
            Debug.Log("Is dualshock");
            FunkUpDualshock(dualShock);
            return;
        }
        else
        {
            Debug.Log("Not dualshock");
        }

        if (device is UnityEngine.InputSystem.XInput.XInputController)
        {
            currentControllerType = ControllerType.xbox;
            Debug.Log("Is xInput");
        }
        else
        {
            Debug.Log("Not xinput");
        }

    }

    void FunkUpDualshock(UnityEngine.InputSystem.DualShock.DualShockGamepad dsg)
    {
        // Colours the DualShock light bar cyan whenever a DualShock is detected on a scheme
        // change.
        dsg.SetLightBarColor(Color.cyan);
    }

    public void RemapButtonClicked(InputActions action, ControllerType remapControllerType)
    {

        switch (action)
        {
            case InputActions.Jump:
                break;

            case InputActions.Fire:
                break;

            case InputActions.SecondaryFire:
                break;

            case InputActions.Use:
                break;

            case InputActions.Slow:
                break;
        }

        // The action is looked up by the enum name in the current map, so the name must exist
        // there.
        var rebindAction = input.currentActionMap.FindAction(action.ToString()); //action from input actions
        // Disabled so the action does not fire while the new binding is being captured;
        // OnSuccessfulRebinding enables it again.
        rebindAction.Disable();//disable actions that we're currently remapping
        // Subscribed before the remap call so the success callback cannot be missed.
        ControlsRemapping.SuccessfulRebinding += OnSuccessfulRebinding;
        Debug.Log("Remapping button clicked for controller type: " + remapControllerType.ToString());
        if (remapControllerType == ControllerType.keyboard)
        {
            // Keyboard rebinding targets binding index 1, gamepad rebinding index 0, the same
            // split GetControlsText uses.
            ControlsRemapping.RemapKeyboardAction(rebindAction, 1); //send the current action to the remapping script

        } else
        {
            ControlsRemapping.RemapGamepadAction(rebindAction, 0); //send the current action to the remapping script

        }
    }


    /// <summary>
    /// Re-enables the action, unsubscribes so the next remap does not run this twice, saves
    /// overrides, then raises onRemapCompleted so listeners see saved bindings.
    /// </summary>
    private void OnSuccessfulRebinding(InputAction action)
    {
        if (action != null)
        {
            action.Enable();    //action that we want to re-enable
        }
        //remove listener
        ControlsRemapping.SuccessfulRebinding -= OnSuccessfulRebinding;
        SaveMappings();

        onRemapCompleted.Invoke();

    }

    /// <summary>
    /// Picks the binding index by controller type (keyboard 1, anything else 0) and returns the
    /// long display name of that binding.
    /// </summary>
    public string GetControlsText(InputActions action, ControllerType type)
    {
        var control = input.currentActionMap.FindAction(action.ToString());

        if (type == ControllerType.keyboard)
        {
            bindingIndex = 1;
        } else
        {
            bindingIndex = 0;
        }
        
        // Long display names give, for example, the full key or button name instead of an
        // abbreviation.
        string buttonName = control.GetBindingDisplayString(bindingIndex, InputBinding.DisplayStringOptions.DontUseShortDisplayNames);

        Debug.Log("string " + buttonName);

        return buttonName;
    }

    /// <summary>
    /// Example: left held (-1) and right held (1) give horizontal 0; only right gives 1.
    /// </summary>
    private void Update()
    {
        horizontal = leftHorizontal + rightHorizontal;
        vertical = upVertical + downVertical;
    }

    #endregion

    #region RemapBindings

    private void SaveMappings()
    {
        // Saves only the overrides, not the full action asset, as a JSON string under the
        // PlayerPrefs key "InputBinding".
        var jsonStr = input.actions.SaveBindingOverridesAsJson();
        PlayerPrefs.SetString("InputBinding", jsonStr);
    }

    private void LoadMappings()
    {
        // An empty default means nothing was saved, so loading is skipped.
        string rebinds = PlayerPrefs.GetString("InputBinding", "");
        if (rebinds != "")
        {
            input.actions.LoadBindingOverridesFromJson(rebinds);
        }

    }
    #endregion


}
