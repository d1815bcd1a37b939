using System;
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
    const BindingFlags Fields = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>Fills a component's empty UI references as the scene would: each a new child object
    /// (buttons, toggles and sliders with a text inside), under the parent <paramref name="under"/> names.</summary>
    static T Fill<T>(T c, Func<string, Transform> under = null) where T : Component
    {
        foreach (var f in typeof(T).GetFields(Fields).OrderBy(f => f.FieldType != typeof(CanvasGroup)).Where(f => f.GetValue(c) == null))
        {
            var t = f.FieldType;
            if (t == typeof(TMP_Text)) t = typeof(TextMeshProUGUI);
            if (!(typeof(UIBehaviour).IsAssignableFrom(t) || t == typeof(CanvasGroup) || t == typeof(Animator) || t == typeof(Transform)) || t.IsAbstract) continue;
            var go = new GameObject(f.Name);
            go.transform.SetParent(under?.Invoke(f.Name) ?? c.transform, false);
            if (typeof(Selectable).IsAssignableFrom(t)) new GameObject("Text", typeof(TextMeshProUGUI)).transform.SetParent(go.transform, false);
            if (t == typeof(UiDemoCanvas)) go.AddComponent<CanvasGroup>();
            f.SetValue(c, t == typeof(Transform) ? go.transform : go.AddComponent(t));
        }
        return c;
    }

    static void Fresh()
    {
        Game.Fresh();
        Game.ClearEvents(typeof(GameMaster));
        MainMenu.OnStartPlaying = null;
        MapConnection.onConnectionUsed = null;
        GameMaster.paused = false;
        typeof(MainMenu).GetField("isVisible", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
    }

    /// <summary>The persistent scene's menu part: game master, input, localization, event system, UI master, pause menu.</summary>
    static MainMenu Menu(Action<GameMaster> setup = null, bool boot = false)
    {
        Fresh();
        MainMenu menu = null;
        if (boot) Game.Boot(() => { menu = Build(setup); Player(); });
        else menu = Build(setup);
        StandIn.Step(3);
        return menu;
    }

    static PlayerController Player()
    {
        var go = new GameObject("player");
        new GameObject("orientation").transform.SetParent(go.transform, false);
        var player = go.AddComponent<PlayerController>();
        player.orientation = go.transform.GetChild(0);
        player.cam = player.orientation;
        go.GetComponent<Rigidbody>().isKinematic = true;
        return player;
    }

    static MainMenu Build(Action<GameMaster> setup)
    {
        var gm = new GameObject("GameMaster").AddComponent<GameMaster>();
        setup?.Invoke(gm);
        new GameObject("EventSystem").AddComponent<EventSystem>();
        new GameObject("Localization").AddComponent<LocalizationMaster>();
        Fill(new GameObject("UI").AddComponent<UiMaster>());
        InputTests.MakeInput();
        var menu = new GameObject("Menu", typeof(CanvasGroup)).AddComponent<MainMenu>();
        gm.menu = menu;
        Fill(menu, n => n == "controlsSubMenu" || n == "settingsSubMenu" || n.StartsWith("canvas") || n.EndsWith("Template") ? null
            : (n.Contains("Settings") && n != "buttonSettings" || n == "buttonLanguage") ? menu.canvasGroupSettings.transform
            : n == "buttonControlsBack" ? menu.canvasControlSettings.transform
            : n == "resolutionsGroupParent" ? menu.canvasGroupResolutions.transform
            : n.StartsWith("languages") ? menu.canvasGroupLanguages.transform : menu.canvasGroupMain.transform);
        menu.controlsSubMenu = Fill(menu.canvasControlSettings.gameObject.AddComponent<MainMenuControls>());
        menu.settingsSubMenu = menu.canvasGroupSettings.gameObject.AddComponent<MainMenuSettings>();
        menu.settingsSubMenu.firstButton = menu.buttonSettingsResolution;
        return menu;
    }

    static void Click(Selectable s) => ((IPointerClickHandler)s).OnPointerClick(null);

    [Fact]
    public void PauseActionOpensTheMenuAndPauses()
    {
        var menu = Menu();
        int paused = 0;
        GameMaster.OnPause.AddListener(() => paused++);
        InputStandIn.Press("Pause");
        StandIn.RunFor(0.5f);
        Assert.True(GameMaster.paused && MainMenu.IsVisible);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, menu.GetComponent<CanvasGroup>().alpha);
        Assert.Equal(1, paused);
        Assert.Equal("Play", menu.playText.text);
        InputStandIn.Release("Pause");
        InputStandIn.Press("Pause");
        StandIn.RunFor(0.5f);
        Assert.False(GameMaster.paused || MainMenu.IsVisible);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, menu.GetComponent<CanvasGroup>().alpha);
        Assert.Empty(StandIn.Exceptions);
    }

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
        Click(menu.buttonSettingsBack);
        StandIn.RunFor(0.5f);
        Assert.Same(menu.buttonSettings.gameObject, EventSystem.current.currentSelectedGameObject);

        StandIn.Reset(Application.persistentDataPath);
        Assert.Equal(0, QualitySettings.antiAliasing);
        Game.Boot();
        Assert.Equal(2, QualitySettings.antiAliasing);
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        Assert.Equal(ShadowResolution.VeryHigh, QualitySettings.shadowResolution);
        Assert.Equal(0.5f, AudioControl.GetMasterVolume());
    }

    [Fact]
    public void RestartLoadsTheLastSaveOrRestartsTheLevel()
    {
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
        Assert.True(Repeat.SaveSystem.GameSave.Save().IsCompleted);
        SceneSystem.GoTo(Level1);
        StandIn.RunFor(2);
        Click(menu.buttonRestart);
        StandIn.RunFor(2);
        Assert.Equal(Level2, SceneSystem.GetCurrentScene().Value.path);
        Assert.Empty(StandIn.Exceptions);
    }
}
