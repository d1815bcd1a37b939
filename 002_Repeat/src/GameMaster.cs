/*
 * Holds the game's static state and events: pause, the current player controller, level finish and
 * demo finish. The instance sets itself as script and creates the pause and demo events in Awake.
 * In Start it hooks scene changes and, if startToMenu is set, fades to a paused menu. Pausing sets
 * the time scale and notifies the player controller and listeners. Finishing a level raises the
 * events and then freezes the player's rigidbody.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using FMODUnity;

public class GameMaster : MonoBehaviour
{
    static public GameMaster script;

    public static bool paused;

    public static UnityEvent OnPause;
    public static UnityEvent OnUnpause;

    public static event Action OnLevelFinished;
    public static event Action OnGameReset;

    public static PlayerController currentController;

    public static UnityEvent OnDemoFinished;

    public static bool isDemo = true;
    public static bool playerIsControllable = true;

    public static bool demoFinishedAtleastOne = false;

    public bool startToMenu;

    public static void GameOver()
    {
        Debug.Log("GAME OVER");
    }

    private void Awake()
    {
        script = this;

        // New event objects replace the old ones in every Awake, so listeners added to earlier
        // instances no longer fire.
        OnPause = new UnityEvent();
        OnUnpause = new UnityEvent();

        OnDemoFinished = new UnityEvent();
    }

    public MainMenu menu;
    void Start()
    {
        SceneManager.activeSceneChanged += OnSceneChanged;

        if (startToMenu)
        {
            GameStart();
        }

        if (HandsHeadMaster.onHeadModeChanged == null)
        {
            HandsHeadMaster.onHeadModeChanged = new UnityEvent();
        }
        HandsHeadMaster.onHeadModeChanged.AddListener(OnHeadModeChanged);
    }

    void ResetGame()
    {
        SceneSystem.GoToFirst();
        OnGameReset();
    }

    void GameStart()
    {
        StartCoroutine(GameStartCoroutine());
    }

    private IEnumerator GameStartCoroutine()
    {
        UiMaster.FadeOut(true);
        // Waits one frame after starting the fade-out before pausing.
        yield return null;
        if (menu != null)
        {
            SetPauseState(true);
        }
        else
        {
            Debug.LogError("menu reference missing");
        }
        // Realtime wait, because the pause just set the time scale to 0, which would stall a
        // scaled wait.
        yield return new WaitForSecondsRealtime(0.5f);
        UiMaster.FadeIn(false);
    }

    public static void SetPauseState(bool state)
    {
        if (state)
        {
            paused = true;
            // A time scale of 0 stops scaled time, which also halts scaled waits and Invoke
            // timers.
            Time.timeScale = 0f;
            if (currentController != null)
            {
                currentController.Pause(true);
            }
            OnPause.Invoke();
        }
        else
        {
            paused = false;
            Time.timeScale = 1;
            if (currentController != null)
            {
                currentController.Pause(false);
            }
            OnUnpause.Invoke();
        }
    }

    public static void OnHeadModeChanged()
    {
    }


    private void OnSceneChanged(Scene from, Scene to)
    {
        LoopState.EnablePlayerInteraction = true;
        UiMaster.FadeIn(false);
        // Unpauses the player controller but leaves Time.timeScale and paused as they were.
        currentController.Pause(false);
    }

    public static void ReportLevelFinished()
    {
        OnLevelFinished?.Invoke();
        OnDemoFinished.Invoke();
        // The freeze runs after 1 s of scaled time, so it is held back while the game is paused.
        script.DisablePlayerDelayed(1.0f);
    }

    public static void ResetGravity()
    {
        Debug.LogWarning("Trying to reset gravity but nothing is happening");
    }

    void SceneLoaded()
    {
    }

    void DisablePlayerDelayed(float delay)
    {
        StartCoroutine(DisablePlayerWithDelay(delay));
    }

    public IEnumerator DisablePlayerWithDelay(float delay)
    {
        yield return new WaitForSeconds(delay);
        Rigidbody playerRB = FindObjectOfType<PlayerController>().GetComponent<Rigidbody>();
        // Making the body kinematic, with zero velocity and no gravity, stops all physics movement
        // of the player.
        playerRB.isKinematic = true;
        playerRB.velocity = Vector3.zero;
        playerRB.useGravity = false;
    }
}
