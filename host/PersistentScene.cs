// The persistent scene's objects, as the scene file would hold them: components, inspector values and
// references (the plainest that work), plus a floor, walls and a coin for the entry level, whose scene
// loads empty. Objects are built inactive and woken together, so Awake sees the inspector values.
using System;
using Object = UnityEngine.Object;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FMODUnity;
using Repeat.SaveSystem;
using TMPro;
using UnityEngine;
using UnityEngine.Animations;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.UI;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.UI;

/// <summary>
/// Build makes the persistent objects; EntryLevel is called on its own and creates its objects with
/// new GameObject, so they land in whichever scene is active then, outside roots.
/// </summary>
static class PersistentScene
{
    /// <summary>
    /// Every object made by Root, kept so Build can activate them all at its end; cleared at the
    /// start of each Build.
    /// </summary>
    static readonly List<GameObject> roots = new List<GameObject>();
    /// <summary>
    /// One shared material instance: EntryLevel gives it to the floor collider and Player uses it
    /// as the footstep table's key, which is what links the two.
    /// </summary>
    static readonly PhysicMaterial ground = new PhysicMaterial { name = "Ground" };

    public static void Build()
    {
        // Clearing roots and prefabs lets Build run again: the old list is dropped and the next
        // Prefab call makes a fresh inactive holder.
        roots.Clear();
        prefabs = null;
        // Input runs first because Menu hands the returned InputMaster to the controls page.
        var input = Input();
        var menu = Menu(input);
        var master = Root("GameMaster");
        var gm = master.AddComponent<GameMaster>();
        gm.startToMenu = true;
        gm.menu = menu;
        master.AddComponent<GameState>();
        master.AddComponent<LoopState>();
        master.AddComponent<CoinManager>();
        master.AddComponent<LivesManager>();
        master.AddComponent<LocalizationMaster>();
        var audio = master.AddComponent<AudioControl>();
        Sounds(audio);
        Ui();
        Map();
        Player();
        // Roots wake in creation order: Input, EventSystem, MainMenu, IntroScreens, GameMaster,
        // UiMaster, Map, Player. Children made with Child wake with their root, while the prefab
        // holder is no root and stays inactive.
        foreach (var r in roots) r.SetActive(true);
    }

    // ---- input: the game's actions in one map, bindings [0] gamepad and [1] keyboard/mouse ----
    static InputMaster Input()
    {
        var asset = ScriptableObject.CreateInstance<InputActionAsset>();
        var map = asset.AddActionMap("Player");
        // Binding index 0 is the gamepad one; the keyboard one is added only when key is not null,
        // so MenuNavigate has no index 1.
        void Action(string name, string pad, string key, InputActionType type = InputActionType.Button)
        {
            var a = map.AddAction(name, type);
            a.AddBinding(pad, groups: "Gamepad");
            if (key != null) a.AddBinding(key, groups: "Keyboard&Mouse");
        }
        Action("MoveForward", "<Gamepad>/leftStick/up", "<Keyboard>/w", InputActionType.Value);
        Action("MoveBack", "<Gamepad>/leftStick/down", "<Keyboard>/s", InputActionType.Value);
        Action("MoveLeft", "<Gamepad>/leftStick/left", "<Keyboard>/a", InputActionType.Value);
        Action("MoveRight", "<Gamepad>/leftStick/right", "<Keyboard>/d", InputActionType.Value);
        Action("Look", "<Gamepad>/rightStick", "<Mouse>/delta", InputActionType.Value);
        Action("MenuNavigate", "<Gamepad>/dpad", null, InputActionType.Value);
        // Jump and Submit are both on buttonSouth, so one gamepad press performs both actions.
        Action("Jump", "<Gamepad>/buttonSouth", "<Keyboard>/space");
        Action("Fire", "<Gamepad>/rightTrigger", "<Mouse>/leftButton");
        Action("SecondaryFire", "<Gamepad>/leftTrigger", "<Mouse>/rightButton");
        Action("Use", "<Gamepad>/buttonWest", "<Keyboard>/e");
        Action("Slow", "<Gamepad>/leftShoulder", "<Keyboard>/leftShift");
        Action("ThrowCube", "<Gamepad>/buttonNorth", "<Keyboard>/q");
        Action("ButtSlam", "<Gamepad>/rightShoulder", "<Keyboard>/leftCtrl");
        Action("Pause", "<Gamepad>/start", "<Keyboard>/escape");
        Action("Submit", "<Gamepad>/buttonSouth", "<Keyboard>/enter");
        Action("Cancel", "<Gamepad>/buttonEast", "<Keyboard>/backspace");
        Action("Map", "<Gamepad>/select", "<Keyboard>/m");

        var go = Root("Input");
        var player = go.AddComponent<PlayerInput>();
        player.notificationBehavior = PlayerNotifications.InvokeUnityEvents;
        player.defaultControlScheme = "Keyboard&Mouse";
        player.actions = asset;
        var im = go.AddComponent<InputMaster>();
        im.input = player;
        // One ActionEvent per action in the map, 17 in all.
        player.actionEvents.AddRange(map.actions.Select(a => new PlayerInput.ActionEvent(a)));
        foreach (var e in player.actionEvents)
        {
            // actionName is read as map/action, so Player/Jump looks up InputMaster.OnJump. Every
            // action needs exactly one public method named On plus its name; otherwise GetMethod
            // returns null, or throws when it is overloaded, and the listener fails when that
            // action fires.
            var m = typeof(InputMaster).GetMethod("On" + e.actionName.Split('/')[1]);
            // m is declared inside the loop, so each lambda keeps its own method and passes the
            // callback context as the only argument.
            e.AddListener(ctx => m.Invoke(im, new object[] { ctx }));
        }
        player.controlsChangedEvent.AddListener(_ => im.OnControlsChanged());
        // Each pair names a public InputMaster field, field plus "ActionReference", e.g.
        // throwActionReference for ThrowCube; move gets MoveForward alone. A missing field makes
        // GetField return null and SetValue throw.
        foreach (var (field, action) in new[] { ("move", "MoveForward"), ("look", "Look"), ("jump", "Jump"), ("fire", "Fire"),
                     ("secondaryFire", "SecondaryFire"), ("use", "Use"), ("slow", "Slow"), ("throw", "ThrowCube") })
            typeof(InputMaster).GetField(field + "ActionReference").SetValue(im, InputActionReference.Create(map.FindAction(action)));

        var es = Root("EventSystem");
        es.AddComponent<EventSystem>();
        var module = es.AddComponent<InputSystemUIInputModule>();
        // Menu navigation uses MenuNavigate, which only the dpad drives; submit and cancel reuse
        // the player map's Submit and Cancel.
        module.move = InputActionReference.Create(map.FindAction("MenuNavigate"));
        module.submit = InputActionReference.Create(map.FindAction("Submit"));
        module.cancel = InputActionReference.Create(map.FindAction("Cancel"));
        return im;
    }

    // ---- the main menu: pages of buttons, top to bottom, named as the commands click them ----
    static MainMenu Menu(InputMaster input)
    {
        var go = Root("MainMenu");
        go.AddComponent<Canvas>();
        var menu = go.AddComponent<MainMenu>();
        CanvasGroup Page(string name, bool shown)
        {
            var g = Child(go, name).AddComponent<CanvasGroup>();
            // Hidden pages are transparent, ignore input and let raycasts through; only Main
            // starts shown.
            g.alpha = shown ? 1 : 0;
            g.interactable = g.blocksRaycasts = shown;
            return g;
        }
        menu.canvasGroupMain = Page("Main", true);
        menu.canvasGroupSettings = Page("Settings", false);
        menu.canvasControlSettings = Page("Controls", false);
        menu.canvasGroupResolutions = Page("Resolutions", false);
        menu.canvasGroupLanguages = Page("Languages", false);
        ScrollRect Scroll(CanvasGroup page)
        {
            // The page object doubles as viewport and a Content child holds the entries; Menu uses
            // this for resolutions and languages.
            var r = page.gameObject.AddComponent<ScrollRect>();
            r.viewport = page.gameObject.AddComponent<RectTransform>();
            r.content = Child(page.gameObject, "Content").AddComponent<RectTransform>();
            return r;
        }
        var resolutions = Scroll(menu.canvasGroupResolutions);
        menu.languagesScrollRect = Scroll(menu.canvasGroupLanguages);
        menu.resolutionsGroupParent = resolutions.content.gameObject.transform;
        menu.languagesGroupParent = menu.languagesScrollRect.content.gameObject.transform;
        menu.scrollViewResolutions = resolutions.viewport;
        var scroll = resolutions.gameObject.AddComponent<ScrollToSelection>();
        scroll.viewport = resolutions.viewport;
        scroll.content = resolutions.content;

        var main = menu.canvasGroupMain.gameObject;
        menu.buttonStart = Button(main, "Play", 0);
        // The true argument matters: the whole tree is still inactive here, and without it
        // GetComponentInChildren would find no label.
        menu.playText = menu.buttonStart.GetComponentInChildren<TMP_Text>(true);
        menu.buttonRestart = Button(main, "Continue", 1);
        menu.buttonProgress = Button(main, "Map", 2);
        menu.buttonSettings = Button(main, "Settings", 3);
        menu.buttonControls = Button(main, "Controls", 4);
        menu.buttonQuit = Button(main, "Quit", 5);

        var settings = menu.canvasGroupSettings.gameObject;
        menu.sliderSettingsAudioMasterLevel = Widget<Slider>(settings, "Volume", 0);
        menu.sliderSettingsAudioMasterLevel.maxValue = 10;
        menu.buttonLanguage = Button(settings, "Language", 1);
        menu.buttonSettingsResolution = Button(settings, "Resolution", 2);
        menu.buttonSettingsVSync = Button(settings, "VSync", 3);
        // The toggle is made under the VSync button, so row 0 puts it at the button's own origin.
        menu.toggleSettingsVSync = Widget<Toggle>(menu.buttonSettingsVSync.gameObject, "VSyncToggle", 0);
        menu.buttonSettingsMSAA = Button(settings, "Antialiasing", 4);
        menu.buttonSettingsGraphicsQuality = Button(settings, "Quality", 5);
        menu.buttonSettingsShadowResolution = Button(settings, "Shadows", 6);
        menu.buttonSettingsBack = Button(settings, "SettingsBack", 7);
        menu.settingsSubMenu = settings.AddComponent<MainMenuSettings>();
        // The settings page starts its selection on Language rather than on the volume slider
        // above it.
        menu.settingsSubMenu.firstButton = menu.buttonLanguage;

        var controls = menu.canvasControlSettings.gameObject;
        var sub = menu.controlsSubMenu = controls.AddComponent<MainMenuControls>();
        sub.inputMaster = input;
        sub.controllerButton = Button(controls, "Device", 0);
        sub.controllerText = sub.controllerButton.GetComponentInChildren<TMP_Text>(true);
        sub.invertYAxisToggle = Widget<Toggle>(controls, "InvertY", 1);
        sub.anyKeyGroup = Child(controls, "PressAnyKey").AddComponent<CanvasGroup>();
        // Six remap units take rows 2 to 7, below Device at 0 and InvertY at 1, with ControlsBack
        // at 8.
        var actions = new[] { InputMaster.InputActions.Jump, InputMaster.InputActions.Fire, InputMaster.InputActions.SecondaryFire,
            InputMaster.InputActions.Use, InputMaster.InputActions.Slow, InputMaster.InputActions.ThrowCube };
        for (int i = 0; i < actions.Length; i++)
        {
            var unit = Child(controls, "Remap" + actions[i]).AddComponent<MainMenuControlsUnit>();
            unit.mainMenuControls = sub;
            unit.action = actions[i];
            // Passing the unit's object as at puts the Button, its position and its label on that
            // object instead of creating a second child with the same name.
            unit.button = Button(controls, "Remap" + actions[i], 2 + i, unit.gameObject);
            unit.controlButtonText = unit.GetComponentInChildren<TMP_Text>(true);
            sub.units.Add(unit);
        }
        sub.firstSelected = sub.units[0].button;
        menu.buttonControlsBack = Button(controls, "ControlsBack", 8);

        menu.resolutionTemplate = Button(Child(go, "Templates"), "ResolutionTemplate", 0);
        menu.languageTemplate = Button(menu.resolutionTemplate.transform.parent.gameObject, "LanguageTemplate", 1);
        // Turning the Templates holder off keeps both templates hidden after MainMenu wakes;
        // LanguageTemplate reaches the holder through the resolution template's parent.
        menu.resolutionTemplate.transform.parent.gameObject.SetActive(false);

        var intro = Root("IntroScreens").AddComponent<IntroScreens>();
        intro.showIntroScreens = true;
        // IntroScreens fields are set by name through reflection; a name that matches no field
        // makes Set throw.
        Set(intro, "containerGroup", intro.gameObject.AddComponent<CanvasGroup>());
        Set(intro, "groups", new List<CanvasGroup> { Child(intro.gameObject, "Intro1").AddComponent<CanvasGroup>(), Child(intro.gameObject, "Intro2").AddComponent<CanvasGroup>() });
        Set(intro, "mainMenu", go.GetComponent<CanvasGroup>());
        return menu;
    }

    static Button Button(GameObject parent, string name, int row, GameObject at = null) => Widget<Button>(parent, name, row, at);

    static T Widget<T>(GameObject parent, string name, int row, GameObject at = null) where T : Selectable
    {
        var go = at ?? Child(parent, name);
        // Rows are 40 units apart downward: row 3 sits at local y -120. When at is given, name and
        // parent are not used.
        go.transform.localPosition = new Vector3(0, -40 * row, 0);
        go.AddComponent<RectTransform>();
        var w = go.AddComponent<T>();
        Child(go, "Text").AddComponent<TextMeshProUGUI>();
        return w;
    }

    static void Ui()
    {
        var go = Root("UiMaster");
        var ui = go.AddComponent<UiMaster>();
        Fill<Image, Image>(ui);
        // TMP_Text is abstract, so its empty slots get the concrete TextMeshProUGUI.
        Fill<TMP_Text, TextMeshProUGUI>(ui);
        Fill<Animator, Animator>(ui);
        ui.demo = Child(go, "Demo").AddComponent<UiDemoCanvas>();
        ui.demo.gameObject.AddComponent<CanvasGroup>();
        var loading = Child(go, "Loading");
        loading.AddComponent<LoadingScreen>().loadingScreenGroup = loading.AddComponent<CanvasGroup>();
        loading.AddComponent<Loader>().targetImage = Child(loading, "Spinner").AddComponent<Image>();
    }

    // ---- the map screen: one level, the entry level ----
    static void Map()
    {
        var go = Root("Map");
        var map = go.AddComponent<MapMaster>();
        map.cam = Child(go, "MapCamera").AddComponent<Camera>();
        map.selectedSprite = Child(go, "Selection").AddComponent<SpriteRenderer>();
        map.text = Child(go, "LevelName").AddComponent<TextMeshProUGUI>();
        var level = Child(go, "Level1");
        // The LevelInfo is created in memory, and its scene path is copied from
        // Program.Settings.entryScene.
        var info = ScriptableObject.CreateInstance<LevelInfo>();
        info.levelName = "Level 1";
        info.scene = new SceneReference { ScenePath = Program.Settings.entryScene.ScenePath };
        level.AddComponent<mapLevelInfo>().info = info;
        level.AddComponent<BoxCollider>();
        var unit = level.AddComponent<MapUnit>();
        unit.type = MapUnitType.level;
        unit.selected = true;
        unit.rend = level.AddComponent<MeshRenderer>();
        unit.tickSprite = Child(level, "Tick").AddComponent<SpriteRenderer>();
        unit.selectedSprite = Child(level, "Selected").AddComponent<SpriteRenderer>();
        level.AddComponent<MapConnection>();
    }

    // ---- the player: body, look (orientation yaw, camera pitch), suit, hands and head, sounds ----
    static void Player()
    {
        var go = Root("Player");
        go.tag = "Player";
        // Both names must be defined in the project: an unknown tag throws, and NameToLayer gives
        // -1 for an unknown layer.
        go.layer = LayerMask.NameToLayer("Player");
        // Spawn (50, 1, 50) is the middle of EntryLevel's floor, whose top is at y 0, and 6 units
        // short of the coin at z 56.
        go.transform.position = new Vector3(50, 1, 50);
        // Fixed IDs, 1 for the player and 2 for the entry level's coin, stay the same on every
        // run, unlike ID.Random.
        go.AddComponent<UniqueID>().uniqueId = new ID { value = 1 };
        var pc = go.AddComponent<PlayerController>();
        pc.orientation = Child(go, "Orientation").transform;
        // The camera is a child of Orientation, 0.6 up, so turning Orientation carries the camera
        // with it.
        var cam = Child(pc.orientation.gameObject, "Camera", new Vector3(0, 0.6f, 0));
        cam.tag = "MainCamera";
        pc.cam = cam.transform;
        var states = pc.states = go.AddComponent<PlayerStates>();
        states.controller = pc;
        var abilities = go.AddComponent<PlayerAbilities>();
        abilities.holder = ScriptableObject.CreateInstance<AbilitiesHolder>();
        abilities.holder.heroineAbilities = new List<Ability>();
        var suit = pc.bubbleSuit = go.AddComponent<BubbleSuit>();
        // Inflate rises linearly from 0 to 1 and deflate falls from 1 to 0 over inputs 0 to 1.
        suit.inflateCurve = AnimationCurve.Linear(0, 0, 1, 1);
        suit.deflateCurve = AnimationCurve.Linear(0, 1, 1, 0);
        suit.abilities = abilities;

        var audio = suit.playerAudio = Child(go, "Audio").AddComponent<PlayerAudio>();
        audio.states = states;
        audio.suit = suit;
        audio.footsteps = audio.gameObject.AddComponent<PlayerAudioFootsteps>();
        audio.footsteps.controller = pc;
        audio.headSfxEmitterConstraint = audio.gameObject.AddComponent<ParentConstraint>();
        audio.headSfxEmitterConstraint.AddSource(new ConstraintSource { sourceTransform = cam.transform, weight = 1 });
        // Sounds runs before footstepGround exists; the Sounds call on footsteps below names that
        // emitter too, since it sits under the same object.
        Sounds(audio);
        var step = Child(audio.gameObject, "footstepGround").AddComponent<StudioEventEmitter>();
        audio.footsteps.table.Add(new PhysMatToEmitter { physMat = ground, emitter = step });
        Sounds(audio.footsteps);
        var bounce = Prefab("BounceOff").AddComponent<PlayerAudioBounceOff>();
        // Volume rises linearly with speed, from 0 at rest to 1 at the controller's
        // maxVerticalSpeed as read now; half that speed gives 0.5.
        bounce.velocityToVolume = AnimationCurve.Linear(0, 0, pc.maxVerticalSpeed, 1);
        Sounds(bounce);
        audio.bounceOffPrefab = bounce.gameObject;

        cam.AddComponent<Camera>();
        Set(cam.AddComponent<CameraShake>(), "states", states);
        cam.AddComponent<StudioListener>();
        var fx = cam.AddComponent<CameraFX>();
        fx.profile = ScriptableObject.CreateInstance<VolumeProfile>();
        fx.profile.Add<MotionBlur>();
        fx.profile.Add<ColorAdjustments>();
        fx.profile.Add<Exposure>();
        fx.vignetteEffectVolume = cam.AddComponent<Volume>();
        // One flat curve at 1 is shared by all three fields, so editing it changes all three.
        fx.deathFxCurve = fx.transitionFxExposureCurve = fx.transitionFxContrastCurve = AnimationCurve.Linear(0, 1, 1, 1);
        var wall = cam.AddComponent<WallCheck>();
        wall.cursorPrefab = Prefab("Cursor");
        wall.cursorPrefab.AddComponent<ParticleSystem>();

        var hands = Child(cam, "HandsHead");
        var constraint = hands.AddComponent<ParentConstraint>();
        constraint.AddSource(new ConstraintSource { sourceTransform = cam.transform, weight = 1 });
        var hhm = hands.AddComponent<HandsHeadMaster>();
        hhm.headObj = Child(hands, "Head");
        hhm.rotationFollowTransform = Child(hands, "RotationFollow").transform;
        Set(hhm, "states", states);
        // Fill runs before the Get calls below, so any empty Animator slot of HandsHeadMaster has
        // its object by then.
        Fill<Animator, Animator>(hhm);
        hhm.throwableHeadPrefab = Head("ThrowableHead");
        hhm.throwableHeadFreePrefab = Head("FreeHead");
        var anim = hhm.animController = hands.AddComponent<HandsHeadAnimController>();
        anim.hhm = hhm;
        Set(anim, "pc", pc);
        Set(anim, "states", states);
        Set(anim, "suit", suit);
        Set(anim, "viewmodelAnim", Get(hhm, "viewmodelAnim"));
        Set(anim, "headAnim", Get(hhm, "headAnim"));
        Set(anim, "headHandsAnimTargetAnim", hhm.handsHeadAnimTarget);
        Set(anim, "glovesSkinnedMesh", hands.AddComponent<SkinnedMeshRenderer>());
        // This curve returns its input between 0 and 100: 40 gives 40.
        Set(anim, "floatyAmountToWeightCurve", AnimationCurve.Linear(0, 0, 100, 100));
    }

    // Prefabs live under an inactive holder: Instantiate makes active copies of them.
    static GameObject prefabs;
    static GameObject Prefab(string name)
    {
        // The ! test uses Unity's null check, so a destroyed holder is replaced too; the holder is
        // no root, so Build never activates it.
        if (!prefabs) { prefabs = new GameObject("Prefabs"); prefabs.SetActive(false); }
        return Child(prefabs, name);
    }

    static GameObject Head(string name)
    {
        var head = Prefab(name);
        head.tag = "Head";
        head.AddComponent<SphereCollider>().radius = 0.3f;
        // Throwable requires a Rigidbody, so AddComponent adds one as well.
        head.AddComponent<Throwable>();
        head.AddComponent<ParentConstraint>();
        return head;
    }

    // ---- the entry level: a floor, the cube's walls on layer "Walls", one coin ahead of the player ----
    public static void EntryLevel(UnityEngine.SceneManagement.Scene scene)
    {
        // Floor is a 100 by 100 box 1 thick centered at y -0.5: its top is at y 0 and it spans x
        // and z from 0 to 100. A null loop keeps it off Walls.
        Box("Floor", new Vector3(50, -0.5f, 50), new Vector3(100, 1, 100), null);
        // Box returns only a WallAnimations, null for the floor, so the floor is found again by
        // name among active objects.
        GameObject.Find("Floor").GetComponent<Collider>().sharedMaterial = ground;
        var cube = new GameObject("LoopCube");
        cube.SetActive(false);
        var loop = cube.AddComponent<LoopCube>();
        // The loop measures 100 on each axis, the distance between the opposite walls at 0 and
        // 100.
        loop.loopSize = new Vector3(100, 100, 100);
        // Side walls are 1 thick, 100 tall and deep, centered at x 100 and x 0 with y and z at 50.
        loop.LeftRight = new[] { Box("Right", new Vector3(100, 50, 50), new Vector3(1, 100, 100), SelectedLoop.LeftRight), Box("Left", new Vector3(0, 50, 50), new Vector3(1, 100, 100), SelectedLoop.LeftRight) };
        loop.ForwardBack = new[] { Box("Front", new Vector3(50, 50, 100), new Vector3(100, 100, 1), SelectedLoop.ForwardBack), Box("Back", new Vector3(50, 50, 0), new Vector3(100, 100, 1), SelectedLoop.ForwardBack) };
        loop.UpDown = new[] { Box("Up", new Vector3(50, 100, 50), new Vector3(100, 1, 100), SelectedLoop.UpDown) };
        loop.wallAnimation = cube.AddComponent<AtmosphericWallAnimation>();
        // Six fog volumes, one per face name including Down, are children of the cube; the Box
        // walls are separate root objects.
        loop.wallAnimation.walls = new[] { "Left", "Right", "Up", "Down", "Front", "Back" }.Select(n => Child(cube, n).AddComponent<LocalVolumetricFog>()).ToArray();
        cube.SetActive(true);
        var coin = new GameObject("Coin");
        coin.SetActive(false);
        coin.transform.position = new Vector3(50, 1, 56);
        coin.AddComponent<DestroyBehaviour>().uniqueId = new ID { value = 2 };
        var c = coin.AddComponent<Coin>();
        c.isPickupAble = true;
        c.speed = 3;
        c.trailRenderer = coin.AddComponent<TrailRenderer>();
        c.distanceToWiggleMultiplier = AnimationCurve.Linear(0, 1, 1, 1);
        coin.SetActive(true);
    }

    static WallAnimations Box(string name, Vector3 at, Vector3 size, SelectedLoop? loop)
    {
        WallAnimations wall = null;
        var go = new GameObject(name);
        go.SetActive(false);
        go.transform.position = at;
        go.AddComponent<BoxCollider>().size = size;
        go.AddComponent<MeshRenderer>();
        // Only a given loop direction puts the box on layer Walls with a WallAnimations set to it,
        // which is returned; otherwise the result is null.
        if (loop is SelectedLoop l)
        {
            go.layer = LayerMask.NameToLayer("Walls");
            wall = go.AddComponent<WallAnimations>();
            wall.loopDirection = l;
        }
        go.SetActive(true);
        return wall;
    }

    // ---- plumbing ----
    static GameObject Root(string name)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        roots.Add(go);
        return go;
    }

    static GameObject Child(GameObject parent, string name, Vector3 at = default)
    {
        var go = new GameObject(name);
        // worldPositionStays false keeps the local values, and the child shares the parent's
        // active state, waking with it.
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = at;
        return go;
    }

    /// <summary>
    /// Finds instance fields, public or private, on the object's runtime type; private fields
    /// declared on a base class are not found, and a missing name makes Set and Get throw.
    /// </summary>
    static FieldInfo Field(object o, string name) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    static void Set(object o, string field, object value) => Field(o, field).SetValue(o, value);
    static object Get(object o, string field) => Field(o, field).GetValue(o);

    // Sound slots: an emitter for each, and every event reference named after its slot (no banks here).
    static void Sounds(Component c)
    {
        Fill<StudioEventEmitter, StudioEventEmitter>(c);
        foreach (var f in Fields(c, typeof(EventReference))) f.SetValue(c, EventReference.Find("event:/" + f.Name));
        // Emitters take their path from their object's name, which Fill set to the field name;
        // ones already under c, like footstepGround, are named too, and a later call renames
        // earlier ones the same way.
        foreach (var e in c.GetComponentsInChildren<StudioEventEmitter>(true)) e.EventReference = EventReference.Find("event:/" + e.name);
    }

    /// <summary>
    /// Only fields of exactly that type count, and non-public ones only with [SerializeField].
    /// </summary>
    static IEnumerable<FieldInfo> Fields(Component c, Type type) => c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
        .Where(f => f.FieldType == type && (f.IsPublic || f.IsDefined(typeof(SerializeField))));

    // Every empty inspector slot of type TField gets its own child object with a TMake: sound emitters,
    // animators, images and texts that only keep what they are given.
    static void Fill<TField, TMake>(Component c) where TMake : Component
    {
        // Casting to UnityEngine.Object uses Unity's == so destroyed objects also count as empty,
        // while filled slots are kept. The child is named after the field.
        foreach (var f in Fields(c, typeof(TField)).Where(f => f.GetValue(c) as Object == null))
            f.SetValue(c, Child(c.gameObject, f.Name).AddComponent<TMake>());
    }
}
