/*
 * Builds the persistent scene's menu objects by hand, drives them through InputStandIn presses,
 * direct clicks and StandIn time steps, and then checks static flags, canvas alphas, label texts
 * and the loaded scene path. Fresh must run before anything is built, because it clears static
 * state that one case would otherwise leave for the next. Menu calls Fresh and then Build, which
 * creates the game master, event system, localization, UI master and MainMenu and fills the menu's
 * empty references with Fill. With boot set, the building runs inside Game.Boot and a player is
 * added. Map lays out a connected row of units for the map cases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>The menus of the persistent scene: pause, settings, restart, quit, demo end, intro screens,
/// outro checklist, map, fades and HUD, tutorial hints, subtitles.</summary>
public class MenuTests
{
    /// <summary>
    /// Covers public and private instance fields, so reflection can find [SerializeField] private
    /// references as well as public ones.
    /// </summary>
    const BindingFlags Fields = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>Fills a component's empty UI references as the scene would: each a new child object
    /// (buttons, toggles and sliders with a text inside), under the parent <paramref name="under"/> names.</summary>
    static T Fill<T>(T c, Func<string, Transform> under = null) where T : Component
    {
        // CanvasGroup fields sort first because false orders before true. The canvas objects
        // therefore exist before the `under` callback reads menu.canvasGroupSettings and the other
        // groups. Only fields that are public or serialized and still null are filled, so
        // references set beforehand are kept.
        foreach (var f in typeof(T).GetFields(Fields).OrderBy(f => f.FieldType != typeof(CanvasGroup)).Where(f => (f.IsPublic || f.IsDefined(typeof(SerializeField))) && f.GetValue(c) == null))
        {
            // TMP_Text and Renderer are abstract, so they are replaced by the concrete
            // TextMeshProUGUI and MeshRenderer that AddComponent can create.
            var t = f.FieldType == typeof(TMP_Text) ? typeof(TextMeshProUGUI) : f.FieldType == typeof(Renderer) ? typeof(MeshRenderer) : f.FieldType;
            // Skips any field whose type is not a Component from Button's assembly, except
            // UiDemoCanvas. Abstract types and Transform subclasses are skipped too.
            if (!(t.Assembly == typeof(Button).Assembly && typeof(Component).IsAssignableFrom(t) || t == typeof(UiDemoCanvas)) || t.IsAbstract || t.IsSubclassOf(typeof(Transform))) continue;
            var go = new GameObject(f.Name);
            // Each new object carries its field's name and goes under whatever `under` returns for
            // that name. When `under` is absent or returns null, it goes under the component's own
            // transform.
            go.transform.SetParent(under?.Invoke(f.Name) ?? c.transform, false);
            // Gives every selectable a TextMeshProUGUI child, so code that reads
            // GetComponentInChildren<TMP_Text>, such as the MSAA label check below, finds a label.
            if (typeof(Selectable).IsAssignableFrom(t)) new GameObject("Text", typeof(TextMeshProUGUI)).transform.SetParent(go.transform, false);
            // Runs before AddComponent on the next line, so the CanvasGroup is already present
            // when the UiDemoCanvas component is added.
            if (t == typeof(UiDemoCanvas)) go.AddComponent<CanvasGroup>();
            // A plain Transform field receives the new object's own transform; any other field
            // receives a newly added component of the chosen type.
            f.SetValue(c, t == typeof(Transform) ? go.transform : go.AddComponent(t));
        }
        return c;
    }

    /// <summary>
    /// Puts static state back to a clean start: Game, the events on GameMaster and
    /// AchievementSystem, the start and connection callbacks, the pause flag, InputMaster's values
    /// and the menu's visibility.
    /// </summary>
    static void Fresh()
    {
        Game.Fresh();
        Game.ClearEvents(typeof(GameMaster));
        Game.ClearEvents(typeof(Repeat.Achievements.AchievementSystem));
        typeof(SaveAfterTimeout).GetField("hasSaved", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true);
        MainMenu.OnStartPlaying = null;
        MapConnection.onConnectionUsed = null;
        GameMaster.paused = false;
        // Resets every private static value-type field of InputMaster to its default (zero, false
        // or an empty struct), so input values changed by one case don't carry into the next.
        foreach (var f in typeof(InputMaster).GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => f.FieldType.IsValueType))
            f.SetValue(null, Activator.CreateInstance(f.FieldType));
        // Clears the private static flag behind MainMenu.IsVisible, so the menu does not start out
        // counted as open.
        typeof(MainMenu).GetField("isVisible", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
    }

    /// <summary>The persistent scene's menu part: game master, input, localization, event system, UI master, pause menu.</summary>
    static MainMenu Menu(Action<GameMaster> setup = null, bool boot = false)
    {
        Fresh();
        MainMenu menu = null;
        // Boot is used by the cases that load scenes or need GameMaster.currentController, so the
        // player is created inside the same boot callback.
        if (boot) Game.Boot(() => { menu = Build(setup); Player(); });
        else menu = Build(setup);
        // Lets the new objects run three frames before the caller acts on them.
        StandIn.Step(3);
        return menu;
    }

    static PlayerController Player()
    {
        var go = new GameObject("player");
        new GameObject("orientation").transform.SetParent(go.transform, false);
        var player = go.AddComponent<PlayerController>();
        // The camera and the orientation share the one child transform.
        player.orientation = go.transform.GetChild(0);
        player.cam = player.orientation;
        // The Rigidbody is read directly after PlayerController is added, and it is made kinematic
        // so the player stays put when no ground is built under it.
        go.GetComponent<Rigidbody>().isKinematic = true;
        return player;
    }

    static MainMenu Build(Action<GameMaster> setup)
    {
        var gm = new GameObject("GameMaster").AddComponent<GameMaster>();
        // Runs on the GameMaster before any other object exists. IntroScreensEndInTheGameStarted
        // uses it to set startToMenu.
        setup?.Invoke(gm);
        new GameObject("EventSystem").AddComponent<EventSystem>();
        new GameObject("Localization").AddComponent<LocalizationMaster>();
        Fill(new GameObject("UI").AddComponent<UiMaster>());
        var menu = new GameObject("Menu", typeof(CanvasGroup)).AddComponent<MainMenu>();
        gm.menu = menu;
        // Routes each reference by its field name. The sub menus, canvas* fields and *Template
        // fields go under the menu itself, since null falls back to c.transform. Names containing
        // "Settings", other than buttonSettings, and buttonLanguage go to the settings canvas; for
        // example, buttonSettingsMSAA lands there, while buttonSettings stays on the main canvas.
        // The controls back button goes to the controls canvas, resolutionsGroupParent to the
        // resolutions canvas, languages* to the languages canvas, and everything else to the main
        // canvas.
        Fill(menu, n => n == "controlsSubMenu" || n == "settingsSubMenu" || n.StartsWith("canvas") || n.EndsWith("Template") ? null
            : (n.Contains("Settings") && n != "buttonSettings" || n == "buttonLanguage") ? menu.canvasGroupSettings.transform
            : n == "buttonControlsBack" ? menu.canvasControlSettings.transform
            : n == "resolutionsGroupParent" ? menu.canvasGroupResolutions.transform
            : n.StartsWith("languages") ? menu.canvasGroupLanguages.transform : menu.canvasGroupMain.transform);
        // The controls sub menu has its own references filled under the controls canvas. The
        // settings sub menu is left unfilled apart from firstButton, which points at the
        // resolution button.
        menu.controlsSubMenu = Fill(menu.canvasControlSettings.gameObject.AddComponent<MainMenuControls>());
        menu.settingsSubMenu = menu.canvasGroupSettings.gameObject.AddComponent<MainMenuSettings>();
        menu.settingsSubMenu.firstButton = menu.buttonSettingsResolution;
        InputTests.MakeInput();
        return menu;
    }

    /// <summary>
    /// Calls the selectable's click handler directly with no event data, bypassing the
    /// EventSystem's pointer handling.
    /// </summary>
    static void Click(Selectable s) => ((IPointerClickHandler)s).OnPointerClick(null);

    [Fact]
    public void PauseActionOpensTheMenuAndPauses()
    {
        var menu = Menu();
        int paused = 0;
        // The counter shows that OnPause fires exactly once for the opening press.
        GameMaster.OnPause.AddListener(() => paused++);
        InputStandIn.Press("Pause");
        StandIn.RunFor(0.5f);
        Assert.True(GameMaster.paused && MainMenu.IsVisible);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, menu.GetComponent<CanvasGroup>().alpha);
        Assert.Equal(1, paused);
        Assert.Equal("Play", menu.playText.text);
        // Pause is released before the second press so that the press counts as a new one and
        // closes the menu.
        InputStandIn.Release("Pause");
        InputStandIn.Press("Pause");
        StandIn.RunFor(0.5f);
        Assert.False(GameMaster.paused || MainMenu.IsVisible);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, menu.GetComponent<CanvasGroup>().alpha);
        Assert.Empty(StandIn.Exceptions);
    }

    /// <summary>
    /// Half a second is enough for the menu to show; PauseActionOpensTheMenuAndPauses sees full
    /// alpha at that point.
    /// </summary>
    static void Pause(MainMenu menu)
    {
        InputStandIn.Press("Pause");
        InputStandIn.Release("Pause");
        StandIn.RunFor(0.5f);
    }

    [Fact]
    public void SettingsChangeSurvivesARestart()
    {
        var menu = Menu();
        Pause(menu);
        Click(menu.buttonSettings);
        StandIn.RunFor(0.5f);
        Click(menu.buttonSettingsMSAA);
        Click(menu.buttonSettingsGraphicsQuality);
        Click(menu.buttonSettingsShadowResolution);
        menu.sliderSettingsAudioMasterLevel.value = menu.sliderSettingsAudioMasterLevel.maxValue / 2;
        Assert.Equal("Antialiasing (MSAA): 2x", menu.buttonSettingsMSAA.GetComponentInChildren<TMP_Text>().text);
        // The MSAA option cycles through four states. One click gives 2x, three more bring
        // antiAliasing to 0, and the fifth click wraps back to 2, which is the value read back
        // after the reboot.
        for (int i = 0; i < 3; i++) Click(menu.buttonSettingsMSAA);
        Assert.Equal(0, QualitySettings.antiAliasing);
        Click(menu.buttonSettingsMSAA);
        Click(menu.buttonSettingsBack);
        StandIn.RunFor(0.5f);
        // Leaving the settings page puts the selection back on the button that opened it.
        Assert.Same(menu.buttonSettings.gameObject, EventSystem.current.currentSelectedGameObject);

        // After the reset, antiAliasing reads 0 until Game.Boot runs. The values checked next are
        // therefore loaded from what was written under the persistent data path, not kept in
        // memory.
        StandIn.Reset(Application.persistentDataPath);
        Assert.Equal(0, QualitySettings.antiAliasing);
        Game.Boot();
        Assert.Equal(2, QualitySettings.antiAliasing);
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        Assert.Equal(ShadowResolution.VeryHigh, QualitySettings.shadowResolution);
        // The slider was set half-way to its maximum, and that reads back as a master volume of
        // 0.5.
        Assert.Equal(0.5f, AudioControl.GetMasterVolume());
    }

    [Fact]
    public void RestartLoadsTheLastSaveOrRestartsTheLevel()
    {
        // The first restart happens with no save, so the level restarts in place. The second
        // follows a save made in Level2, so restarting from Level1 loads Level2.
        const string Level1 = "Assets/Scenes/Level1.unity", Level2 = "Assets/Scenes/Level2.unity";
        var menu = Menu(boot: true);
        StandIn.RunFor(2);
        Pause(menu);
        Click(menu.buttonRestart);
        StandIn.RunFor(2);
        Assert.True(Game.Logged("RestartScene() called"));
        Assert.Equal(Level1, SceneSystem.GetCurrentScene().Value.path);

        SceneSystem.GoTo(Level2);
        StandIn.RunFor(2);
        // The save's task must already be complete here, without any time stepping.
        Assert.True(Repeat.SaveSystem.GameSave.Save().IsCompleted);
        SceneSystem.GoTo(Level1);
        StandIn.RunFor(2);
        Click(menu.buttonRestart);
        StandIn.RunFor(2);
        Assert.Equal(Level2, SceneSystem.GetCurrentScene().Value.path);
        Assert.Empty(StandIn.Exceptions);
    }

    [Fact]
    public void QuitButtonQuitsTheGame()
    {
        var menu = Menu();
        Pause(menu);
        Click(menu.buttonQuit);
        Assert.True(StandIn.QuitRequested);
    }

    [Fact]
    public void AfterTheDemoEndsPlayReloadsTheDemoLevel()
    {
        var menu = Menu(boot: true);
        menu.demoLevel = new SceneReference("Assets/Scenes/Level2.unity");
        GameMaster.OnLevelFinished += () => { };
        StandIn.RunFor(2);
        // When the demo level finishes, demoFinishedAtleastOne is set and the player's body is
        // frozen as kinematic.
        GameMaster.ReportLevelFinished();
        StandIn.RunFor(1.5f);
        Assert.True(GameMaster.demoFinishedAtleastOne);
        Assert.True(GameMaster.currentController.GetRigidbody().isKinematic);
        Pause(menu);
        Assert.Equal("Play", menu.playText.text);
        // In that state Play loads demoLevel again and clears both demoFinished and the pause.
        Click(menu.buttonStart);
        StandIn.RunFor(2);
        Assert.Equal(menu.demoLevel.ScenePath, SceneSystem.GetCurrentScene().Value.path);
        Assert.False(menu.demoFinished || GameMaster.paused);
        Assert.Empty(StandIn.Exceptions);
    }

    [Fact]
    public void IntroScreensEndInTheGameStarted()
    {
        var menu = Menu(gm => gm.startToMenu = true);
        var intro = new GameObject("Intro").AddComponent<IntroScreens>();
        var groups = new[] { "Logo", "Warning" }.Select(n => new GameObject(n).AddComponent<CanvasGroup>()).ToList();
        // The private fields are set through reflection: the logo group as the container, both
        // groups as the screen list, and the menu's own CanvasGroup as the main menu.
        foreach (var (name, value) in new (string, object)[] { ("containerGroup", groups[0]), ("groups", groups), ("mainMenu", menu.GetComponent<CanvasGroup>()) })
            typeof(IntroScreens).GetField(name, Fields).SetValue(intro, value);
        intro.showIntroScreens = true;
        var started = new GameObject("Listener").AddComponent<GameStartListener>();
        int gameStarted = 0;
        started.onGameStarted.AddListener(() => gameStarted++);
        // Showing the intro screens pauses the game.
        StandIn.RunFor(1.2f);
        Assert.True(GameMaster.paused);
        // Three Submit presses, each given 1.1 s, carry the screens and the menu through to play.
        // Afterwards the warning group is hidden, nothing is paused, the menu is closed and the
        // game has started exactly once.
        for (int i = 0; i < 3; i++)
        {
            InputStandIn.Press("Submit");
            InputStandIn.Release("Submit");
            StandIn.RunFor(1.1f);
        }
        Assert.Equal(0, groups[1].alpha);
        Assert.False(GameMaster.paused || MainMenu.IsVisible);
        Assert.Equal(1, gameStarted);
        Assert.True(Game.Logged("FIRST PLAY!"));
    }

    [Fact]
    public void DemoOutroStrikesTheCollectedChecklistThenAKeyLoadsTheSave()
    {
        Menu(boot: true);
        var outro = Fill(new GameObject("Outro", typeof(CanvasGroup)).AddComponent<DemoOutroScreen>());
        var load = new GameObject("End").AddComponent<LoadScene>();
        // One step lets the outro and the loader start before any achievement is reported.
        StandIn.Step();
        Repeat.Achievements.AchievementSystem.NotifyAchievementCollected("L1DEMO_AllCoins");
        Repeat.Achievements.AchievementSystem.NotifyAchievementCollected("L1DEMO_HeadHoopHit");
        // Of the three checklist entries, the two reported above get struck through and the VR
        // entry keeps its normal style.
        load.LoadNextScene();
        StandIn.RunFor(0.5f);
        TMP_Text Text(string name) => (TMP_Text)typeof(DemoOutroScreen).GetField(name, Fields).GetValue(outro);
        Assert.Equal(FontStyles.Strikethrough, Text("achievAllCoinsText").fontStyle);
        Assert.Equal(FontStyles.Strikethrough, Text("achievHoopText").fontStyle);
        Assert.Equal(FontStyles.Normal, Text("achievVrText").fontStyle);
        Assert.Equal(1, outro.GetComponent<CanvasGroup>().alpha);
        // Submit hides the outro at once, with no time step, and asks to load the save; the log
        // shows that the load was refused.
        InputStandIn.Press("Submit");
        Assert.Equal(0, outro.GetComponent<CanvasGroup>().alpha);
        Assert.True(Game.Logged("GameSave: cannot load"));
    }

    /// <summary>The map: a row of level units 5 apart, each connected to its neighbours, the first selected.</summary>
    static MapUnit[] Map(int count)
    {
        var root = new GameObject("Map");
        // The root stays inactive while it is built, so MapMaster and the units only wake once
        // their fields and connections are set.
        root.SetActive(false);
        // The camera sits at x 5, which is the x of the second unit.
        Fill(root.AddComponent<MapMaster>()).cam.transform.position = new Vector3(5, 0, -10);
        var units = Enumerable.Range(0, count).Select(i =>
        {
            var go = new GameObject("Unit" + i);
            go.transform.SetParent(root.transform, false);
            // Units are placed 5 apart: with a count of 3 they sit at x 0, 5 and 10.
            go.transform.position = new Vector3(5 * i, 0, 0);
            go.AddComponent<BoxCollider>();
            var info = go.AddComponent<mapLevelInfo>().info = ScriptableObject.CreateInstance<LevelInfo>();
            info.levelName = "L" + i;
            // Scene numbers run one above the index, so unit 2 launches Level3.
            info.scene = new SceneReference("Assets/Scenes/Level" + (i + 1) + ".unity");
            return Fill(go.AddComponent<MapUnit>());
        }).ToArray();
        // Each unit gets one connection per existing neighbour, west to i-1 and east to i+1. With
        // 3 units, unit 0 has only east, unit 1 has both and unit 2 has only west.
        for (int i = 0; i < count; i++)
            foreach (var (j, dir) in new[] { (i - 1, MapDirection.west), (i + 1, MapDirection.east) }.Where(x => x.Item1 >= 0 && x.Item1 < count))
            {
                var c = units[i].gameObject.AddComponent<MapConnection>();
                c.nextUnit = units[j];
                c.direction = dir;
            }
        units[0].selected = true;
        root.SetActive(true);
        return units;
    }

    static void Navigate(Vector2 dir)
    {
        // The direction is held for two steps and then released, with 0.3 s to settle, so each
        // call moves exactly one unit.
        InputStandIn.Move("MenuNavigate", dir);
        StandIn.Step(2);
        InputStandIn.Move("MenuNavigate", Vector2.zero);
        StandIn.RunFor(0.3f);
    }

    [Fact]
    public void MapMovesItsSelectionAndLaunchesTheLevel()
    {
        var menu = Menu(boot: true);
        var units = Map(3);
        StandIn.RunFor(2);
        Pause(menu);
        // The progress button opens the map and enables its camera, with the first unit's name
        // shown.
        Click(menu.buttonProgress);
        var master = units[0].master;
        Assert.True(MapMaster.isVisible && master.cam.enabled);
        Assert.Equal("L0", master.text.text);
        Navigate(Vector2.right);
        Navigate(Vector2.right);
        Assert.Same(units[2], master.selectedUnit);
        Assert.Equal("L2", master.text.text);
        Assert.True(units[2].selected && !units[0].selected && !units[1].selected);
        // Submitting on unit 2 loads Level3, hides the map and leaves the main menu canvas active.
        InputStandIn.Press("Submit");
        StandIn.RunFor(2);
        Assert.Equal("Assets/Scenes/Level3.unity", SceneSystem.GetCurrentScene().Value.path);
        Assert.False(MapMaster.isVisible);
        Assert.True(menu.canvasGroupMain.gameObject.activeSelf);
        Assert.Empty(StandIn.Exceptions);
    }

    [Fact]
    public void FinishingEnoughLevelsOfAClusterUnlocksTheNext()
    {
        Fresh();
        // There is no menu here, only a GameMaster and input, which is what the map needs.
        new GameObject("GameMaster").AddComponent<GameMaster>();
        InputTests.MakeInput();
        var units = Map(3);
        var first = new GameObject("First").AddComponent<MapCluster>();
        first.clusterUnits.AddRange(units.Take(2));
        var next = new GameObject("Next").AddComponent<MapCluster>();
        next.clusterUnits.Add(units[2]);
        first.clustersToUnlock.Add(next);
        StandIn.Step();
        // Unit 2 is locked after the first step. With only unit 0 of the first cluster complete,
        // two right moves stop on unit 1.
        units[2].locked = true;
        units[0].GetLevelInfo().SetCompleted();
        GameMaster.ReportLevelFinished();
        Navigate(Vector2.right);
        Navigate(Vector2.right);
        Assert.Same(units[1], units[0].master.selectedUnit);
        units[1].GetLevelInfo().SetCompleted();
        GameMaster.ReportLevelFinished();
        // Completing both units of the first cluster unlocks the next, and one more right move
        // then reaches unit 2.
        Assert.True(Game.Logged("UNLOCK First"));
        Navigate(Vector2.right);
        Assert.Same(units[2], units[0].master.selectedUnit);
    }

    [Fact]
    public void DeathFadesOutCountsALifeDownAndFadesBackInWhilePaused()
    {
        Fresh();
        var ui = Fill(new GameObject("UI").AddComponent<UiMaster>());
        new GameObject("Lives").AddComponent<LivesManager>();
        StandIn.Step();
        LivesManager.ReportDeath();
        // A 0.01 s fade is fully opaque after two steps. The lives text still shows 10 at that
        // point, drops to 9 after 1.1 s, and hides together with the heart after two more seconds.
        UiMaster.FadeOut(0.01f);
        UiMaster.PlayDeathAnim(DeathType.crystalSpiked);
        StandIn.Step(2);
        Assert.Equal(1, ui.fadeImage.color.a);
        Assert.True(ui.deathImage.enabled && ui.deathAnim.GetBool("PlaySpikes"));
        Assert.Equal("10", ui.livesCountText.text);
        StandIn.RunFor(1.1f);
        Assert.Equal("9", ui.livesCountText.text);
        StandIn.RunFor(2);
        Assert.False(ui.livesCountText.enabled || ui.heartImage.enabled);
        // The lowered count is also written to PlayerPrefs.
        Assert.Equal(9, PlayerPrefs.GetInt("LivesCount"));

        // With the time scale at 0, the 2 s fade-in is still near half after 1 s and done after
        // 2.1 s, so the fade runs on unscaled time.
        Time.timeScale = 0;
        UiMaster.FadeIn(2f);
        // Only the hold hint is shown; the click hint stays at alpha 0.
        UiMaster.ShowText(UiTextType.ButtonHold);
        StandIn.RunFor(1);
        Assert.InRange(ui.fadeImage.color.a, 0.4f, 0.6f);
        Assert.Equal(1, ui.textHold.canvasRenderer.GetAlpha());
        Assert.Equal(0, ui.textClick.canvasRenderer.GetAlpha());
        StandIn.RunFor(1.1f);
        Assert.Equal(0, ui.fadeImage.color.a);
    }

    [Fact]
    public void TutorialHintsShowOnFirstPlayAndHideOnceFollowed()
    {
        var menu = Menu();
        var go = new GameObject("Tutorial");
        // The object is filled while inactive, so UiTutorial does not start before its text
        // references exist.
        go.SetActive(false);
        var tutorial = Fill(go.AddComponent<UiTutorial>());
        go.SetActive(true);
        StandIn.Step();
        // The move hint stays hidden until play starts.
        Assert.Equal(0, tutorial.moveText.canvasRenderer.GetAlpha());
        Pause(menu);
        Click(menu.buttonStart);
        StandIn.RunFor(2.1f);
        Assert.Equal(1, tutorial.findText.canvasRenderer.GetAlpha());
        InputStandIn.Move("MoveForward", 1f);
        InputStandIn.Move("MoveRight", 1f);
        InputStandIn.Move("Look", Vector2.one);
        // Move, look and two Fire presses follow the hints. After 1.5 s the move, look and repeat
        // hints are gone, while the find hint stays up until six more seconds have passed.
        for (int i = 0; i < 2; i++) { InputStandIn.Press("Fire"); InputStandIn.Release("Fire"); StandIn.Step(); }
        StandIn.RunFor(1.5f);
        Assert.Equal(0, tutorial.moveText.canvasRenderer.GetAlpha() + tutorial.lookText.canvasRenderer.GetAlpha() + tutorial.repeatText.canvasRenderer.GetAlpha());
        Assert.Equal(1, tutorial.findText.canvasRenderer.GetAlpha());
        StandIn.RunFor(6);
        Assert.Equal(0, tutorial.findText.canvasRenderer.GetAlpha());
    }

    [Fact]
    public void SubtitlesShowEachLineForItsTimeThenHide()
    {
        Fresh();
        new GameObject("GameMaster").AddComponent<GameMaster>();
        var db = ScriptableObject.CreateInstance<IdToEventHolder>();
        db.generic.Add(new IdEvent { id = "hello", prefab = new GameObject("Face") });
        // The StudioEventEmitter is added together with the object, before CubeVoice is added.
        var voice = new GameObject("Voice", typeof(FMODUnity.StudioEventEmitter)).AddComponent<CubeVoice>();
        voice.cubeEventHolder = db;
        var go = new GameObject("CubeCanvas", typeof(Animator));
        // The canvas is filled and assigned while inactive, so it only starts once the voice,
        // database, mask and image are in place.
        go.SetActive(false);
        var canvas = Fill(go.AddComponent<CubeCanvasMaster>());
        (canvas.cubeVoice, canvas.database, canvas.maskObj, canvas.images) = (voice, db, new GameObject("Mask"), new[] { go.AddComponent<Image>() });
        go.SetActive(true);
        StandIn.Step();
        int shown = 0, hidden = 0;
        canvas.onSubtitlesShown.AddListener(() => shown++);
        canvas.onSubtitlesHidden.AddListener(() => hidden++);
        var anim = go.GetComponent<Animator>();

        SubtitlesMaster.canvasMaster.AddToQueue(new Subtitle { id = "hello", text = "Hello", time = 1 });
        // Queuing a line shows nothing yet. The sequence advances only through the Report*Finished
        // calls below, which are made by hand here.
        Assert.False(anim.GetBool("ShowText"));
        canvas.ReportShowSubsFinished();
        StandIn.Step();
        // Once the show animation finishes, the image is enabled, both animator flags are set, the
        // text is set, the voice line plays, and the dialogue object is placed under the mask.
        Assert.True(canvas.images[0].enabled && anim.GetBool("SubsVisible") && anim.GetBool("ShowText"));
        Assert.Equal((1, "Hello"), (shown, canvas.proText.text));
        Assert.True(Game.Logged("PlayLine! hello"));
        Assert.Equal("Mask", canvas.dialogueObj.transform.parent.name);
        canvas.ReportShowTextFinished();
        // The line's time is 1, so after 1.1 s ShowText is cleared.
        StandIn.RunFor(1.1f);
        Assert.False(anim.GetBool("ShowText"));
        canvas.ReportHideTextFinished();
        StandIn.Step(2);
        Assert.False(anim.GetBool("SubsVisible"));
        canvas.ReportHideSubsFinished();
        // When the hide animation finishes, the hidden event fires once within 0.6 s and the image
        // is disabled.
        StandIn.RunFor(0.6f);
        Assert.Equal(1, hidden);
        Assert.False(canvas.images[0].enabled);
    }

    [Fact]
    public void HudFadesOutWhilePausedAndBackAfter()
    {
        Fresh();
        new GameObject("GameMaster").AddComponent<GameMaster>();
        var hud = new GameObject("HUD", typeof(CanvasGroup)).AddComponent<UiSetCanvasAlphaOnMenu>().GetComponent<CanvasGroup>();
        StandIn.Step();
        GameMaster.SetPauseState(true);
        // The HUD's canvas group reaches alpha 0 within 0.6 s of pausing and returns to 1 within
        // 0.6 s of unpausing.
        StandIn.RunFor(0.6f);
        Assert.Equal(0, hud.alpha);
        GameMaster.SetPauseState(false);
        StandIn.RunFor(0.6f);
        Assert.Equal(1, hud.alpha);
    }

    [Fact]
    public void ResolutionListScrollsToTheSelectedRow()
    {
        Fresh();
        var events = new GameObject("EventSystem").AddComponent<EventSystem>();
        var list = new GameObject("Resolutions", typeof(RectTransform)).AddComponent<ScrollToSelection>();
        var content = new GameObject("Content", typeof(RectTransform));
        content.transform.SetParent(list.transform, false);
        (list.viewport, list.content) = (list.GetComponent<RectTransform>(), content.GetComponent<RectTransform>());
        var rows = Enumerable.Range(0, 4).Select(i => new GameObject("Row" + i, typeof(RectTransform), typeof(Button))).ToList();
        // Rows sit at y 0, -40, -80 and -120 under the content, so Row3 is 120 deep.
        rows.ForEach(r => { r.transform.SetParent(content.transform, false); r.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -40 * rows.IndexOf(r)); });
        StandIn.Step();

        events.SetSelectedGameObject(rows[3]);
        StandIn.Step();

        Assert.Equal(120 - 50, list.content.anchoredPosition.y); // the row's depth less half the list's height
    }

    [Fact]
    public void InvertYToggleFlipsThePlayersLook()
    {
        var menu = Menu(boot: true);
        StandIn.RunFor(1);
        Pause(menu);
        Click(menu.buttonControls);
        StandIn.RunFor(0.5f);
        // The toggle sets InvertYAxis straight away, before the controls page is left.
        Click(menu.controlsSubMenu.invertYAxisToggle);
        Assert.True(InputMaster.InvertYAxis);
        Click(menu.buttonControlsBack);
        StandIn.RunFor(0.5f);
        Click(menu.buttonStart);
        // With the axis inverted, looking up for 0.2 s tips the camera target downwards.
        InputStandIn.Move("Look", Vector2.up);
        StandIn.RunFor(0.2f);
        Assert.True((GameMaster.currentController.mouseLook.CameraTargetRotation * Vector3.forward).y < -0.1f);
    }

    [Fact]
    public void DeviceHintFollowsTheControllerInUse()
    {
        Fresh();
        InputTests.MakeInput();
        var hint = new GameObject("Hint", typeof(TextMeshProUGUI)).AddComponent<ControllerDependentText>();
        StandIn.Step();
        Assert.Equal("keyboard text", hint.text.text);
        // Adding a DualShock and pressing its south button switches the hint text at once, with no
        // frame stepped.
        InputSystem.AddDevice<UnityEngine.InputSystem.DualShock.DualShockGamepad>();
        InputStandIn.Press("<Gamepad>/buttonSouth");
        Assert.Equal("playstation text", hint.text.text);
    }
}
