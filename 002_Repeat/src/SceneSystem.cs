using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.LowLevel;
using System.Threading.Tasks;
using System.Linq;

/// <summary>
/// Main in-game logic for managing scene loading and unloading.
/// If you would like to listen for scene changes, please subscribe to events using:
/// <code>
/// SceneSystem.MyEvent += MyFunction; // begin listening to the event
/// SceneSystem.MyEvent -= MyFunction; // stop listening to the event
/// </code>
/// Make sure to always unsubscribe from these events when desired, so that you do
/// not listen to events for static classes beyond intended.
/// For more info, see: <see href="https://learn.microsoft.com/en-us/dotnet/csharp/programming-guide/events/"/>
/// </summary>
public static class SceneSystem
{
    /// <value> The settings used by the system. </value>
    static SceneSystemSettings settings;
    /// <value> The common delay. See the property <see cref="SceneSystemSettings.delay"/>. </value>
    public static float Delay => settings.delay;
    /// <value> The cached asynchronous operations, occurring between scene changes. </value>
    static AsyncOperation[] asyncOperations = new AsyncOperation[16];
    static State state;

    /// <value> This event gets called when a scene change operation begins. </value>
    public static event Action OnSceneChangeStarted;
    /// <value> This event gets called when a scene change operation ends. </value>
    public static event Action OnSceneChangeFinished;
    /// <value> This event gets called <i> once </i> when a scene change operation ends. </value>
    public static event Action OnSceneChangeFinishedOneTime;

    /// <summary>
    /// Before a scene load, register the update function to the player loop,
    /// load settings, and reset state.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    static void BeforeSceneLoad()
    {
        PlayerLoopHelper.RegisterUpdate(new PlayerLoopSystem.UpdateFunction(Update), typeof(SceneSystem));
        settings = Resources.Load<SceneSystemSettings>("Settings/SceneSystem");
        state = default;
    }
    
    /// <summary>
    /// After a scene load, enter the first level if only the persistent level is loaded.
    /// Otherwise, if a single level scene is loaded, the persistent scene is loaded additively,
    /// so that it is present when you enter play mode <i> directly </i> from a level.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
    static void AfterSceneLoad()
    {
        if (IsOnlyPersistentLoaded())
            GoTo(settings.entryScene);
        else 
            if (SceneManager.sceneCount == 1)
                SceneManager.LoadSceneAsync(settings.persistentScene.ScenePath, LoadSceneMode.Additive);
    }

    /// <summary> Use this function to enter the settings's entry scene. </summary>
    public static void GoToFirst() => GoTo(settings.entryScene);

    /// <summary> Use this function to determine whether any level scene is currently loaded. </summary>
    /// <returns><c>true</c>, if only the persistent scene is loaded, otherwise <c>false</c>.</returns>
    public static bool IsOnlyPersistentLoaded()
    {
        if (SceneManager.sceneCount == 1) return SceneManager.GetSceneAt(0).path == settings.persistentScene.ScenePath;
        return false;
    }

    /// <summary> Use this function to determine the currently loaded level.</summary>
    /// <returns> The current level or <c>null</c> if only the persistent scene is loaded.</returns>
    public static Scene? GetCurrentScene()
    {
        // default is null if only the persistent scene is loaded
        Scene? output = null;
        // for each loaded scene
        for (int i = 0; i < SceneManager.sceneCount; i++)
        {
            // get the scene
            Scene scene = SceneManager.GetSceneAt(i);
            // if it is not the persistent scene
            if (scene.path != settings.persistentScene.ScenePath)
            {
                // set output and break
                output = scene;
                break;
            }
        }
        return output;
    }

    // <summary>
    // GoTo requests for moving to any target scene.
    // Note that if a current transition is in progress, this function will be ignored.
    // </summary>
    // <param name="scene"> The scene to cycle to. </param>
    public static void GoTo(SceneReference scene) => GoTo(scene.ScenePath);

    // <summary>
    // GoTo requests for moving to any target scene.
    // Note that if a current transition is in progress, this function will be ignored.
    // </summary>
    // <param name="path"> The path to the scene to cycle to. </param>
    public static void GoTo(string path)
    {
        Debug.Log("SceneSystem.cs: GoTo(" + path + ") called");

        // if we are currently cycling, ignore all calls
        if (state.id != StateID.Idle) return;

        // setup state
        state = new State
        {
            id = StateID.Waiting,
            targetScenePath = path,
            waitingStartTime = Time.unscaledTime,
            waitingTargetState = StateID.Unloading
        };

        // notify subscribers
        OnSceneChangeStarted?.Invoke();
    }

    // <summary>
    // GoTo requests for moving to any target scene, returning a scene object.
    // Note that if a current transition is in progress, the returned task is canceled.
    // </summary>
    // <param name="scene"> The scene to cycle to. </param>
    // <returns> A task completion source which results in the new level-scene. </returns>
    public static TaskCompletionSource<Scene> GoToAsync(SceneReference scene) => GoToAsync(scene.ScenePath);

    // <summary>
    // GoTo requests for moving to any target scene.
    // Note that if a current transition is in progress, the returned task is canceled.
    // </summary>
    // <param name="path"> The path to the scene to cycle to. </param>
    // <returns> A task completion source which results in the new level-scene. </returns>
    public static TaskCompletionSource<Scene> GoToAsync(string path)
    {
        var output = new TaskCompletionSource<Scene>();
        // if we are currently cycling, ignore all calls
        if (state.id != StateID.Idle)
        {
            output.SetCanceled();
            return output;
        }

        // setup state
        state = new State
        {
            id = StateID.Waiting,
            targetScenePath = path,
            waitingStartTime = Time.unscaledTime,
            waitingTargetState = StateID.Unloading
        };

        // notify subscribers
        OnSceneChangeStarted?.Invoke();

        OnSceneChangeFinishedOneTime += () =>
        {
            LightProbes.Tetrahedralize();
            output.SetResult(GetCurrentScene().Value);
        };

        return output;
    }

    /// <summary>
    /// RestartScene will cycle to the current scene, effectively resetting the 
    /// level's state.
    /// Note that if a current transition is in progress, this function will be ignored.
    /// </summary>
    public static void RestartScene()
    {
        Debug.Log("SceneSystem.cs: RestartScene() called");

        // if we are currently cycling, ignore all calls
        if (state.id != StateID.Idle) 
            return;

        if (GetCurrentScene() == null)
            return;

        // setup state
        state = new State
        {
            id = StateID.Waiting,
            targetScenePath = GetCurrentScene().Value.path,
            waitingStartTime = Time.unscaledTime,
            waitingTargetState = StateID.Unloading
        };

        // notify subscribers
        OnSceneChangeStarted?.Invoke();
    }

    public static void LoadChallengeScene(SceneReference reference)
    {
        SceneManager.LoadSceneAsync(reference, LoadSceneMode.Additive);

    }

    /// <summary>
    /// On every frame, update to cache a completed delay operation,
    /// then rotate.
    /// </summary>
    static void Update()
    {
        switch (state.id)
        {
            // skip waiting states
            case StateID.Waiting:
                // if the wait has ended
                if (state.waitingStartTime + settings.delay < Time.unscaledTime)   
                {
                    // branch based on state target
                    switch (state.waitingTargetState)
                    {
                        // if a wait has ended just continue
                        case StateID.Waiting: break;
                        // begin unload logic
                        case StateID.Unloading: BeginUnload(); break;
                        // begin load logic
                        case StateID.Loading: BeginLoad(); break;
                        // return to idle
                        case StateID.Idle: state = new State() { id = StateID.Idle }; break;
                    };
                }
                return;
            case StateID.Unloading: break;
            case StateID.Loading: break;
            default: return;
        }
        Debug.Log("Tick...");
    }
    
    private enum StateID
    {
        Idle,
        Waiting,
        Unloading,
        Loading,
    }

    struct State
    {
        public StateID id;
        public StateID waitingTargetState;
        public float waitingStartTime;
        public string targetScenePath;
        public int asyncOpCount;
    }

    /// <summary>
    /// Begin unloading the current scene, moving the system from state 
    /// <see cref="StateID.Unloading"/> to <see cref="StateID.Waiting"/>.
    /// </summary>
    static void BeginUnload()
    {
            if (SceneManager.sceneCount > 1)
            {
                for (int i = 0; i < SceneManager.sceneCount; i++)
                {
                    var scene = SceneManager.GetSceneAt(i);
                    if (scene.path != settings.persistentScene.ScenePath)
                    {
                        var op = SceneManager.UnloadSceneAsync(scene.path);
                        op.completed += HandleSceneUnload;
                        asyncOperations[i] = op;
                        state.asyncOpCount++;
                    }
                }
                state.id = StateID.Unloading;
            }
            else
            {
                state.id = StateID.Waiting;
                state.waitingStartTime = Time.unscaledTime;
                state.waitingTargetState = StateID.Loading;
            }
    }

    /// <summary>
    /// Begin loading the target scene, moving the system from state 
    /// <see cref="StateID.Waiting"/> to <see cref="StateID.Loading"/>.
    /// </summary>
    static void BeginLoad()
    {
        var op = SceneManager.LoadSceneAsync(state.targetScenePath, LoadSceneMode.Additive);
        op.completed += HandleSceneLoad;
        asyncOperations[0] = op;
        state.id = StateID.Loading;
    }

    /// <summary>
    /// Handle unload operations before the end of the unload-delay cycle by:
    /// find and remove the completed operation from <see cref="asyncOperations"/>
    /// and decrementing the operation count.
    /// Then, if there are no more pending operations, begin the post-unload delay 
    /// wait period.
    /// </summary>
    static void HandleSceneUnload(AsyncOperation operation)
    {
        // for each async operation
        for (int i = 0; i < asyncOperations.Length; i++)
        {
            // if it is the recently corresponding operation completed
            if (asyncOperations[i] == operation)
            {
                asyncOperations[i] = null;
                state.asyncOpCount--;
            }
        }
        // if there are no more operations to be performed
        if (state.asyncOpCount == 0)
        {
            // begin delay
            state.id = StateID.Waiting;
            state.waitingStartTime = Time.unscaledTime;
            state.waitingTargetState = StateID.Loading;
        }
    }

    /// <summary>
    /// Handle load operations before the end of the load-delay cycle by:
    /// registering the recently loaded scene to the <see cref="SceneManager"/>.
    /// Then begin the post-load delay, after which the system returns to
    /// <see cref="StateID.Idle"/>.
    /// </summary>
    static void HandleSceneLoad(AsyncOperation operation)
    {
        // tell the scene manager that the target scene is now the active scene
        SceneManager.SetActiveScene(SceneManager.GetSceneByPath(state.targetScenePath));
        // begin the post-load delay
        state = new State() { id = StateID.Waiting, waitingStartTime = Time.unscaledTime, waitingTargetState = StateID.Idle };

        // notify subscribers
        OnSceneChangeFinished?.Invoke();
        OnSceneChangeFinishedOneTime?.Invoke();
        OnSceneChangeFinishedOneTime = null;
    }
    
}
