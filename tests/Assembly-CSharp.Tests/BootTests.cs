/*
 * Tests start-up and scene flow end to end. The local Fresh clears the world plus the GameMaster,
 * MainMenu and DemoOutroScreen statics that outlive a test. Each test then either calls Game.Boot
 * with a builder for the persistent scene, or builds objects directly and calls Master for the
 * GameMaster and fade overlay. Time advances through StandIn.RunFor. Results are read from
 * GameMaster flags, player bodies, UI alpha values and the current scene's path compared with the
 * two constants. Several tests end by asserting that StandIn.Exceptions is empty, so a thrown
 * exception anywhere in the run fails them.
 */
using System;
using System.Linq;
using System.Reflection;
using FMODUnity;
using Repeat.Debug;
using Repeat.SaveSystem;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.UI;
using Xunit;

/// <summary>Pause and scene-change reset, level finish, exit portal, level loads, loading screens, boot.</summary>
public class BootTests
{
    /// <summary>
    /// The asserts expect Entry as the current scene after boot and after the save-driven loads.
    /// Other is the target of explicit scene changes and of the LoadScene reference.
    /// </summary>
    const string Entry = "Assets/Scenes/Level1.unity", Other = "Assets/Scenes/Level2.unity";

    /// <summary>
    /// GameMaster's event subscribers are dropped through Game.ClearEvents. OnStartPlaying gets a
    /// new empty UnityEvent, and the outro click handler and current controller are nulled, so
    /// listeners from an earlier test cannot fire in this one.
    /// </summary>
    static void Fresh()
    {
        World.Fresh();
        Game.ClearEvents(typeof(GameMaster));
        MainMenu.OnStartPlaying = new UnityEvent();
        DemoOutroScreen.OnAnyClick = null;
        GameMaster.currentController = null;
    }

    /// <summary>Game master and the fade overlay, as the persistent scene holds them.</summary>
    static UiMaster Master(bool toMenu = false)
    {
        new GameObject("GameMaster").AddComponent<GameMaster>().startToMenu = toMenu;
        var ui = new GameObject("UI");
        // The UI object stays inactive while its fields are filled. UiMaster's Awake therefore
        // runs only at activation, when every Image, TMP_Text and Animator field is already set.
        ui.SetActive(false);
        var master = ui.AddComponent<UiMaster>();
        // Each public field of those three types gets a component on its own new object named
        // after the field. TMP_Text is abstract, so the concrete TextMeshProUGUI is added in its
        // place.
        foreach (var f in typeof(UiMaster).GetFields().Where(f => f.FieldType == typeof(Image) || f.FieldType == typeof(TMP_Text) || f.FieldType == typeof(Animator)))
            f.SetValue(master, new GameObject(f.Name).AddComponent(f.FieldType == typeof(TMP_Text) ? typeof(TextMeshProUGUI) : f.FieldType));
        ui.SetActive(true);
        return master;
    }

    [Fact]
    public void PauseFreezesTimeAndThePlayerAndASceneChangeGivesControlBack()
    {
        Fresh();
        UiMaster ui = null;
        PlayerController player = null;
        // startToMenu is set but no menu exists, so boot logs the missing menu reference; the
        // asserts below check that log line.
        Game.Boot(() => { ui = Master(toMenu: true); player = World.Player(new Vector3(0, 1, 0)); });
        StandIn.RunFor(5);
        Assert.True(Game.Logged("menu reference missing"));
        Assert.False(GameMaster.paused);
        int paused = 0, unpaused = 0;
        GameMaster.OnPause.AddListener(() => paused++);
        GameMaster.OnUnpause.AddListener(() => unpaused++);

        // Pausing sets timeScale to 0, makes the player's body kinematic and raises OnPause once.
        GameMaster.SetPauseState(true);
        Assert.True(GameMaster.paused && player.GetRigidbody().isKinematic);
        Assert.Equal((0f, 1, 0), (Time.timeScale, paused, unpaused));
        // A fade-out and disabled interaction are set just before the scene change. Two seconds
        // later interaction and the dynamic body are expected back, while the fade is still
        // partway with alpha strictly between 0 and 1.
        UiMaster.FadeOut(true);
        LoopState.EnablePlayerInteraction = false;
        SceneSystem.GoTo(Other);
        StandIn.RunFor(2);
        Assert.True(LoopState.EnablePlayerInteraction);
        Assert.False(player.GetRigidbody().isKinematic);
        Assert.InRange(ui.fadeImage.color.a, 0.01f, 0.99f);

        // Unpausing restores timeScale 1 and raises OnUnpause once, with OnPause still at one
        // call.
        GameMaster.SetPauseState(false);
        Assert.False(GameMaster.paused);
        Assert.Equal((1f, 1, 1), (Time.timeScale, paused, unpaused));
        Assert.Empty(StandIn.Exceptions);
    }

    /// <summary>
    /// The crate starts inside finishA and the player inside finishB. Both triggers end the level,
    /// so OnLevelFinished and OnDemoFinished each count 2, but only finishB's onFinish runs.
    /// OnDemoFinished is subscribed after the first frame and still counts both finishes.
    /// </summary>
    [Fact]
    public void LevelFinishTriggerEndsTheLevelForAnyBodyButCallsOnFinishOnlyForThePlayer()
    {
        Fresh();
        Master();
        World.Box<BoxCollider>("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 40));
        var player = World.Player(new Vector3(0, 1, 0));
        var forCrate = World.Box<LevelFinishTrigger>("finishA", new Vector3(10, 1, 0), Vector3.one * 2, true);
        var forPlayer = World.Box<LevelFinishTrigger>("finishB", new Vector3(0, 1, 0), Vector3.one * 2, true);
        int finished = 0, demo = 0, crateFinish = 0, playerFinish = 0;
        forCrate.onFinish.AddListener(() => crateFinish++);
        forPlayer.onFinish.AddListener(() => playerFinish++);
        GameMaster.OnLevelFinished += () => finished++;
        var crate = new GameObject("crate", typeof(Rigidbody), typeof(BoxCollider));
        crate.transform.position = new Vector3(10, 1, 0);
        StandIn.Step();
        GameMaster.OnDemoFinished.AddListener(() => demo++);
        StandIn.RunFor(0.5f);
        Assert.Equal((2, 2, 0, 1), (finished, demo, crateFinish, playerFinish));
        // Both trigger objects are destroyed; the Unity null check treats them as false.
        Assert.True(!forCrate && !forPlayer);
        // The body is still dynamic right after the finish. The freeze, kinematic and without
        // gravity, only shows a second later.
        Assert.False(player.GetRigidbody().isKinematic);
        StandIn.RunFor(1);
        var body = player.GetRigidbody();
        Assert.True(body.isKinematic && !body.useGravity);
    }

    [Fact]
    public void PortalClosesWhenPlayStartsAndWarpsThePlayerBackToTheStartWhenEntered()
    {
        Fresh();
        Master();
        World.Box<BoxCollider>("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 40));
        var player = World.Player(new Vector3(0, 1, 0));
        player.cam.gameObject.AddComponent<Camera>();
        player.cam.gameObject.AddComponent<HDAdditionalCameraData>();
        // The warp particle prefab is kept inactive.
        var prefab = new GameObject("warp");
        prefab.SetActive(false);
        prefab.AddComponent<ParticleSystem>();
        var go = new GameObject("portal");
        // The portal object stays inactive until its collider, light, emitters, curves, plane and
        // prefab are all assigned, so its Awake and OnEnable see them set.
        go.SetActive(false);
        go.transform.position = new Vector3(0, 1, 10);
        go.AddComponent<BoxCollider>().isTrigger = true;
        var portal = go.AddComponent<Portal>();
        portal.pointLight = go.AddComponent<Light>();
        portal.pointLight.intensity = 2;
        // Local helper, separate from Game.Emitter: adds an emitter for event:/ plus the given
        // name on a new object.
        StudioEventEmitter Emitter(string name)
        {
            var e = new GameObject(name).AddComponent<StudioEventEmitter>();
            e.EventReference = EventReference.Find("event:/" + name);
            return e;
        }
        portal.emitterClose = Emitter("close");
        portal.emitterOpen = Emitter("open");
        portal.portalEnterEmitter = Emitter("enter");
        portal.lightIntensityCloseCurve = portal.lightIntensityOpenCurve = AnimationCurve.Linear(0, 0, 1, 1);
        portal.warpEffectSmoothing = AnimationCurve.Linear(0, 0, 0.3f, 1);
        portal.plane = new GameObject("plane", typeof(MeshRenderer));
        portal.warpSpeedParticleSystemPrefab = prefab;
        go.SetActive(true);
        int finished = 0, levelFinished = 0;
        portal.onFinished.AddListener(() => finished++);
        GameMaster.OnLevelFinished += () => levelFinished++;
        StandIn.Step();

        // Starting play closes the portal, which disables its trigger collider and plays the close
        // sound. OpenPortal re-enables the collider and plays the open sound.
        MainMenu.OnStartPlaying.Invoke();
        Assert.False(go.GetComponent<Collider>().enabled);
        Assert.True(portal.emitterClose.IsPlaying());
        portal.OpenPortal();
        Assert.True(go.GetComponent<Collider>().enabled && portal.emitterOpen.IsPlaying());
        // The facing direction is recorded. The player is then placed at the portal centre by
        // setting both the transform and the body position.
        var forward = player.transform.forward;
        player.transform.position = player.GetRigidbody().position = go.transform.position;
        StandIn.RunFor(0.5f);
        // Half a second in, the warp effect is running: the player's body is kinematic,
        // interaction is off and the global _ScreenshotTexture is set.
        Assert.True(Portal.IsInWarpEffect && player.GetRigidbody().isKinematic);
        Assert.False(LoopState.EnablePlayerInteraction);
        Assert.NotNull(Shader.GetGlobalTexture("_ScreenshotTexture"));
        // At 3 s both finish events have run once. The player faces opposite its entry direction,
        // shown by a negative dot product, and stands back on the start side with z below 9.5. Two
        // seconds later the warp effect is over.
        StandIn.RunFor(2.5f);
        Assert.Equal((1, 1), (finished, levelFinished));
        Assert.True(Vector3.Dot(player.transform.forward, forward) < 0, "turned round");
        Assert.True(player.transform.position.z < 9.5f, "moved back towards the start");
        StandIn.RunFor(2);
        Assert.False(Portal.IsInWarpEffect);
        Assert.Empty(StandIn.Exceptions);
    }

    [Fact]
    public void PlayerEnteringALoadSceneTriggerGoesToItsScene()
    {
        Fresh();
        // Boot runs with no builder, and two seconds let the entry scene load.
        Game.Boot();
        StandIn.RunFor(2);
        // The exit trigger ignores the crate, so after 0.2 s the scene is still Entry. Only the
        // player placed on the same spot loads Other.
        var load = World.Box<LoadScene>("exit", new Vector3(0, 1, 0), Vector3.one * 2, true);
        load.reference = new SceneReference(Other);
        var crate = new GameObject("crate", typeof(Rigidbody), typeof(BoxCollider));
        crate.transform.position = new Vector3(0, 1, 0);
        StandIn.RunFor(0.2f);
        Assert.Equal(Entry, SceneSystem.GetCurrentScene().Value.path);
        World.Player(new Vector3(0, 1, 0));
        StandIn.RunFor(2);
        Assert.Equal(Other, SceneSystem.GetCurrentScene().Value.path);
    }

    [Fact]
    public void WithoutADemoOutroABoundTriggerOrADelayedCallLoadsTheSave()
    {
        Fresh();
        LoadScene delayed = null;
        PlayerController player = null;
        // The delayed LoadScene is built inside the persistent scene, so it still exists after the
        // later changes to Other.
        Game.Boot(() => { player = World.Player(new Vector3(0, 1, 0)); delayed = new GameObject("end").AddComponent<LoadScene>(); });
        StandIn.RunFor(2);
        // The player is frozen, then the save is written while the current scene is Entry. Both
        // loads below are given no scene reference, and each ends in Entry.
        player.GetRigidbody().isKinematic = true;
        GameSave.Save().Wait();
        SceneSystem.GoTo(Other);
        StandIn.RunFor(2);
        // The gate's LoadScene is bound to its PlayerTrigger through bindOnPlayerTriggerEnter and
        // loads once the player is moved into the trigger.
        var trigger = World.Box<PlayerTrigger>("gate", new Vector3(20, 1, 0), Vector3.one, true);
        var load = trigger.gameObject.AddComponent<LoadScene>();
        load.trigger = trigger;
        load.bindOnPlayerTriggerEnter = true;
        StandIn.Step();
        player.transform.position = trigger.transform.position;
        StandIn.RunFor(2);
        Assert.Equal(Entry, SceneSystem.GetCurrentScene().Value.path);

        SceneSystem.GoTo(Other);
        StandIn.RunFor(2);
        // LoadNextSceneDelayed(1) keeps Other at 0.9 s and has switched to Entry by 2.9 s.
        delayed.LoadNextSceneDelayed(1);
        StandIn.RunFor(0.9f);
        Assert.Equal(Other, SceneSystem.GetCurrentScene().Value.path);
        StandIn.RunFor(2);
        Assert.Equal(Entry, SceneSystem.GetCurrentScene().Value.path);
        Assert.Empty(StandIn.Exceptions);
    }

    [Fact]
    public void LoadingIndicatorsShowWhileTheSceneChanges()
    {
        Fresh();
        Image image = null;
        CanvasGroup group = null;
        Game.Boot(() =>
        {
            // The loader image and the loading screen are built with the persistent scene. The
            // screen stays inactive until its group is assigned and alpha is zeroed.
            var loader = new GameObject("Loader").AddComponent<Loader>();
            loader.targetImage = loader.gameObject.AddComponent<Image>();
            image = loader.targetImage;
            var screen = new GameObject("Loading");
            screen.SetActive(false);
            group = screen.AddComponent<LoadingScreen>().loadingScreenGroup = screen.AddComponent<CanvasGroup>();
            group.alpha = 0;
            screen.SetActive(true);
        });
        // Right after boot the screen is fully shown and the image enabled. Two seconds later both
        // are hidden.
        Assert.Equal(1, group.alpha);
        Assert.True(image.enabled);
        StandIn.RunFor(2);
        Assert.False(image.enabled);
        Assert.Equal(0, group.alpha);
        // A scene change enables the image at once, and the group fades so that 0.15 s in its
        // alpha is between 0.3 and 0.7. Both hide again once the change ends.
        SceneSystem.GoTo(Other);
        Assert.True(image.enabled);
        StandIn.RunFor(0.15f);
        Assert.InRange(group.alpha, 0.3f, 0.7f);
        StandIn.RunFor(2);
        Assert.False(image.enabled);
        Assert.Equal(0, group.alpha);
    }

    [Fact]
    public void BootWithNoSceneObjectsRunsTheStartUpHooks()
    {
        Fresh();
        Game.Boot();
        StandIn.RunFor(2);
        SceneSystem.GoTo(Other);
        StandIn.RunFor(2);
        Assert.Equal(Other, SceneSystem.GetCurrentScene().Value.path);
        // With an empty persistent scene, boot still creates the shared debug UI, found by its
        // bracketed object name.
        Assert.True(SharedDebugUI.Instance && SharedDebugUI.Instance.gameObject == GameObject.Find("[SHARED DEBUG UI]"));
        // OnSceneChangeFinished is a private static delegate, read by reflection to list its
        // subscribers.
        var finished = (Action)typeof(SceneSystem).GetField("OnSceneChangeFinished", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        // A handler written as a lambda is declared on a class nested inside its owner, so the
        // outer type is used when there is one.
        var owners = finished.GetInvocationList().Select(d => d.Method.DeclaringType.DeclaringType ?? d.Method.DeclaringType).ToList();
        Assert.Contains(typeof(SerializerDestroy), owners);
        Assert.Contains(typeof(SaveAfterTimeout), owners);
        Assert.Contains(typeof(Repeat.Core.LoopRendererBRG), owners);
        Assert.Empty(StandIn.Exceptions);
    }
}
