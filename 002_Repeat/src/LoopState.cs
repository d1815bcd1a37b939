using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Holds the loop state in statics. Only one instance is supported, and the static methods start
/// coroutines on it.
/// </summary>
public class LoopState : MonoBehaviour
{
    private static LoopState instance;

    #region Events
    /// <summary>
    /// Raised synchronously with the new direction and its axis. Leaving a loop passes None and
    /// Vector3.zero.
    /// </summary>
    public static event Action<SelectedLoop, Vector3> OnLoopStateChanged;
    public static event Action OnLoopStateChangeStarted;
    public static event Action OnLoopStateChangeFinished;
    #endregion

    public bool loopedOnStart;
    public SelectedLoop loopedOnStartDirection;

    private PlayerController player;
    private PlayerAbilities abilities;

    #region States & Loop Types
    public static LoopType CurrentLoopType
    {
        get;
        set;
    }

    /// <summary>
    /// Returns the selected loop if the player is currently in a loop, 
    /// otherwise returns SelectedLoop.None
    /// </summary>
    public static SelectedLoop CurrentLoopDirection
    {
        get;
        private set;
    }
    public static Vector3 CurrentLoopDirectionVector => SelectedLoopToDirectionVector(CurrentLoopDirection);
    public static bool CurrentIsInLoop => CurrentLoopDirection != SelectedLoop.None;

    #region Extension Methods
    /// <summary>
    /// Always returns the positive unit axis of a pair. LeftRight gives (1,0,0) whichever wall was
    /// chosen, and None gives zero.
    /// </summary>
    public static Vector3 SelectedLoopToDirectionVector(SelectedLoop loop)
    {
        switch (loop)
        {
            case SelectedLoop.LeftRight:
                return Vector3.right;
            case SelectedLoop.ForwardBack:
                return Vector3.forward;
            case SelectedLoop.UpDown:
                return Vector3.up;
            default:
                return Vector3.zero;
        }
    }
    /// <summary>
    /// Only axis-aligned unit vectors map to a loop. (0,2,0) or a diagonal returns None.
    /// </summary>
    public static SelectedLoop DirectionVectorToSelectedLoop(Vector3 directionVector)
    {
        if (directionVector == Vector3.left)
        {
            return SelectedLoop.LeftRight;
        }

        else if (directionVector == Vector3.right)
        {
            return SelectedLoop.LeftRight;
        }

        else if (directionVector == Vector3.up)
        {
            return SelectedLoop.UpDown;
        }
        else if (directionVector == Vector3.down)
        {
            return SelectedLoop.UpDown;
        }
        else if (directionVector == Vector3.forward)
        {
            return SelectedLoop.ForwardBack;
        }
        else if (directionVector == Vector3.back)
        {
            return SelectedLoop.ForwardBack;
        }
        else
            return SelectedLoop.None;
    }
    #endregion
    #endregion

    #region Public Methods
    public static void ForceLoopState(SelectedLoop selected)
    {
        // Needs instance set in Awake. The coroutine stops if that object is disabled.
        instance.StartCoroutine(instance.ForceLoopStateCoroutine(selected));
    }

    /// <summary>
    /// Force enter an additive loop state (does not exit the current one)
    /// <param name="selected">Direction to loop</param>
    /// </summary>
    public static void ForceAdditiveLoopStateAddState(SelectedLoop selected)
    {
        AdditiveLoopState.ApplyAdditiveLoop(selected, () => instance.StartCoroutine(instance.NotifyChangeStartedNextFrame(selected)));

    }
    /// <summary>
    /// Used to fire the Loop Change Finished event (called by animations using animation events)
    /// </summary>
    public static void NotifyAnimationsDone()
    {
        OnLoopStateChangeFinished?.Invoke();
    }
    #endregion

    private void Awake()
    {
        // A second LoopState leaves the first as instance and does not subscribe to scene changes.
        if (instance)
        {
            Debug.LogWarning("Two LoopState components exist. This is unsupported and will cause problems.");
        }
        else
        {
            // After each scene change, the level's start direction is stored without raising
            // OnLoopStateChanged.
            SceneSystem.OnSceneChangeFinished += () =>
            {
                if (LevelSettings.Loop.onStartLoopState == SelectedLoop.None)
                {
                    CurrentLoopDirection = SelectedLoop.None;
                }
                else
                {
                    CurrentLoopDirection = LevelSettings.Loop.onStartLoopState;
                }
            };
            instance = this;
        }
    }

    void Start()
    {
        player = FindObjectOfType<PlayerController>();
        InputMaster.onFirePressed.AddListener(LoopButtonPressed);
        // A start loop goes through ApplySpaceLoop, so subscribers such as LoopCube get the change
        // event.
        loopedOnStart = (LevelSettings.Loop.onStartLoopState != SelectedLoop.None);
        loopedOnStartDirection = LevelSettings.Loop.onStartLoopState;
        if (loopedOnStart)
        {
            ApplySpaceLoop(loopedOnStartDirection);
        }
        abilities = player.GetComponent<PlayerAbilities>();
    }
    /// <summary>
    /// Set to false to ignore all fire presses.
    /// </summary>
    public static bool EnablePlayerInteraction = true;
    /// <summary>
    /// Applies a space loop in the given direction, or exits the loop state when given SelectedLoop.None.
    /// </summary>
    /// <param name="direction">Direction to loop in</param>
    private void ApplySpaceLoop(SelectedLoop direction)
    {
        Vector3 directionVector = SelectedLoopToDirectionVector(direction);
        // The direction is set before the event, so handlers reading CurrentLoopDirection see the
        // new value.
        CurrentLoopDirection = direction;
        OnLoopStateChanged?.Invoke(direction, directionVector);
        // Only entering a loop raises the started event. Leaving raises none.
        if (CurrentIsInLoop)
        {
            StartCoroutine(NotifyChangeStartedNextFrame(direction));
        }
    }

    /// <summary>
    /// Called when a [FIRE] input is passed. Handles the game mode logic
    /// (I.E. Decides whether to loop spaceLoop style or Additive style)
    /// </summary>
    void LoopButtonPressed()
    {
        if (GameMaster.paused || !GameMaster.playerIsControllable || !EnablePlayerInteraction)
        {
            return;
        }
       
        else if (CurrentIsInLoop && CurrentLoopType == LoopType.SpaceLoop && player.StandingInSeam())
        {
            // While in a space loop, standing in a seam blocks any change.
            return;
        }
        else
        {
            // Pressing at the current axis or at no wall exits the loop. Choosing another axis
            // exits and then enters, so the change event fires twice: None, then the new axis.
            switch (CurrentLoopType)
            {
                case LoopType.SpaceLoop:
                    // if we are looping in the same direction as the current loopState does, exit the loopState instead of applying a new one
                    if (WallCheck.selected == CurrentLoopDirection)
                    {
                        // to prevent spamming the loop button and causing it to do stuff without being in a loop
                        if (CurrentIsInLoop)
                            // leave loopState
                            ApplySpaceLoop(SelectedLoop.None);
                    }
                    else if (WallCheck.selected == SelectedLoop.None)
                    {
                        // to prevent spamming the loop button and causing it to do stuff without being in a loop
                        if (CurrentIsInLoop)
                            // leave loopState
                            ApplySpaceLoop(SelectedLoop.None);
                    }
                    else
                    {
                        // exit the current loop if any, not a great design choice but
                        // without this you can sometimes end up in two loop states at once
                        ApplySpaceLoop(SelectedLoop.None);
                        // normal space loop
                        ApplySpaceLoop(WallCheck.selected);
                    }
                    break;
                case LoopType.Additive:
                    // Additive mode accepts only UpDown. The started event comes through the
                    // callback given to ApplyAdditiveLoop.
                    if (WallCheck.selected == SelectedLoop.UpDown)
                        AdditiveLoopState.ApplyAdditiveLoop(WallCheck.selected, () => StartCoroutine(NotifyChangeStartedNextFrame(WallCheck.selected)));
                    else
                    {
                        // silently exit if an invalid direction is selected
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Exits the current loop state, if one exists, then applies a new loop state in the given direction.
    /// </summary>
    /// <param name="selected">Direction to space loop</param>
    private IEnumerator ForceLoopStateCoroutine(SelectedLoop selected)
    {
        if (CurrentIsInLoop)
        {
            ApplySpaceLoop(SelectedLoop.None);
            yield return new WaitForSeconds(0.2f);
        }
        // Passing None only exits. Nothing is re-entered.
        if (selected != SelectedLoop.None)
            ApplySpaceLoop(selected);
    }

    /// <summary>
    /// Event handler for LoopableObject.OnSuccessfulLoopableLoopEnter, used to notify the LoopChangeStarted event.
    /// </summary>
    private void LoopLoopableSuceeded()
    {
        // Removes itself first, so one success yields one notification.
        LoopableObject.OnSuccessfulLoopableLoopEnter.RemoveListener(LoopLoopableSuceeded);
        StartCoroutine(NotifyChangeStartedNextFrame(WallCheck.selected));
    }

    /// <summary>
    /// Notifies the OnLoopStateChangeStarted event after the end of the current frame.
    /// </summary>
    /// <param name="dir">Direction looped</param>
    private IEnumerator NotifyChangeStartedNextFrame(SelectedLoop dir)
    {
        // Waits until the frame has finished, so listeners run after this frame's updates have
        // seen the new state.
        yield return new WaitForEndOfFrame();
        OnLoopStateChangeStarted?.Invoke();
    }
}
