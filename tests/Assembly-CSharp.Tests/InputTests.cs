/*
 * Builds the persistent scene's input object in code and tests the InputMaster hub, key remapping
 * kept in PlayerPrefs, localization loading and menu navigation through an EventSystem. MakeInput
 * creates an action asset with one "Player" map and attaches a PlayerInput that raises Unity
 * events. It routes each action event to the InputMaster method found by name and returns the hub
 * ready for presses. Each test starts from Game.Fresh, drives devices through InputStandIn and
 * advances frames with StandIn.Step.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem.DualShock;
using UnityEngine.InputSystem.UI;
using UnityEngine.Localization.Settings;
using UnityEngine.UI;
using Xunit;

public class InputTests
{
    // The persistent scene's input object: PlayerInput with the game's actions, its events calling InputMaster.
    internal static InputMaster MakeInput()
    {
        var asset = ScriptableObject.CreateInstance<InputActionAsset>();
        var map = asset.AddActionMap("Player");
        // Each of the five button actions gets the gamepad south button plus a keyboard key: space
        // for Jump, otherwise the lowercased action name, so "Fire" is bound to "<Keyboard>/fire".
        foreach (var name in new[] { "Jump", "Fire", "Pause", "Cancel", "Submit" })
        {
            var a = map.AddAction(name, InputActionType.Button);
            a.AddBinding("<Gamepad>/buttonSouth", groups: "Gamepad");
            a.AddBinding("<Keyboard>/" + (name == "Jump" ? "space" : name.ToLower()), groups: "Keyboard&Mouse");
        }
        map.AddAction("MoveForward", InputActionType.Value, "<Keyboard>/w", groups: "Keyboard&Mouse");
        map.AddAction("MoveRight", InputActionType.Value, "<Keyboard>/d", groups: "Keyboard&Mouse");
        map.AddAction("Look", InputActionType.Value, "<Mouse>/delta", groups: "Keyboard&Mouse");
        map.AddAction("MenuNavigate", InputActionType.Value, "<Gamepad>/leftStick", groups: "Gamepad");
        var go = new GameObject("Input");
        var input = go.AddComponent<PlayerInput>();
        // With InvokeUnityEvents, PlayerInput reports actions through its actionEvents list, which
        // the loop below subscribes to.
        input.notificationBehavior = PlayerNotifications.InvokeUnityEvents;
        input.defaultControlScheme = "Keyboard&Mouse";
        input.actions = asset;
        var master = go.AddComponent<InputMaster>();
        master.input = input;
        foreach (var e in input.actionEvents)
        {
            // Action event names have the form "Map/Action", for example "Player/Jump", so index 1
            // gives "Jump" and the method looked up is the public OnJump; every action needs a
            // public On<Action> method on InputMaster.
            var m = typeof(InputMaster).GetMethod("On" + e.actionName.Split('/')[1]);
            e.AddListener(ctx => m.Invoke(master, new object[] { ctx }));
        }
        // Scheme changes, such as the first gamepad press, reach the hub through this listener.
        input.controlsChangedEvent.AddListener(_ => master.OnControlsChanged());
        // One frame lets the new components start before the caller sends any input.
        StandIn.Step();
        return master;
    }

    [Fact]
    public void InputHubFollowsActionsAndControlScheme()
    {
        Game.Fresh();
        MakeInput();
        int jumps = 0;
        InputMaster.onJumpPressed.AddListener(() => jumps++);

        // Space is Jump's keyboard binding, so the hub's static jump flag follows the press and
        // the release.
        InputStandIn.Press("<Keyboard>/space");
        Assert.True(InputMaster.jump);
        InputStandIn.Release("<Keyboard>/space");
        Assert.False(InputMaster.jump);
        InputStandIn.Move("MoveForward", 1f);
        StandIn.Step();
        Assert.Equal(1f, InputMaster.vertical);

        // Adding a DualShock and pressing its south button fires Jump a second time and switches
        // the scheme to Gamepad, which the hub reports as the playstation type and logs.
        InputSystem.AddDevice<DualShockGamepad>();
        InputStandIn.Press("<Gamepad>/buttonSouth");
        Assert.Equal(2, jumps);
        Assert.Equal(ControllerType.playstation, InputMaster.currentControllerType);
        Assert.True(Game.Logged("Controls changed to GAMEPAD"));
    }

    [Fact]
    public void RemappedKeyIsUsedAndKeptForTheNextRun()
    {
        Game.Fresh();
        var master = MakeInput();
        // After the remap starts, the next key pressed, J here, becomes Jump's keyboard binding;
        // the bindings are then stored under the PlayerPrefs key "InputBinding".
        master.RemapButtonClicked(InputMaster.InputActions.Jump, ControllerType.keyboard);
        InputStandIn.Press("<Keyboard>/j");
        Assert.Equal("J", master.GetControlsText(InputMaster.InputActions.Jump, ControllerType.keyboard));
        Assert.Contains("<Keyboard>/j", PlayerPrefs.GetString("InputBinding"));

        // Resetting while keeping the persistent data path, then building a new hub, shows whether
        // the stored J binding is loaded again.
        StandIn.Reset(Application.persistentDataPath);
        MakeInput();
        InputStandIn.Press("<Keyboard>/j");
        Assert.True(InputMaster.jump);
    }

    [Fact]
    public void LocalizationLoadsLocalesAndStrings()
    {
        Game.Fresh();
        new GameObject("Localization").AddComponent<LocalizationMaster>();
        // Three frames give the locale setup time to finish before the first locale and string
        // lookups.
        StandIn.Step(3);
        Assert.True(LocalizationMaster.LocalesInitialized);
        Assert.Equal("en", LocalizationMaster.currentLocale.Identifier.Code);
        Assert.Equal("Back", LocalizationMaster.GetTextForId("persistent_Menu_Back"));
        // SetLocale takes an index into LocalizationSettings.AvailableLocales, checked here with
        // index 0.
        LocalizationMaster.SetLocale(0);
        Assert.Same(LocalizationSettings.AvailableLocales.Locales[0], LocalizationSettings.SelectedLocale);
    }

    [Fact]
    public void MenuNavigationSelectsAndSubmitClicks()
    {
        Game.Fresh();
        var ui = new InputActionMap("UI");
        var es = new GameObject("EventSystem", typeof(EventSystem)).AddComponent<InputSystemUIInputModule>();
        es.move = InputActionReference.Create(ui.AddAction("Navigate", InputActionType.Value, "<Gamepad>/leftStick"));
        es.submit = InputActionReference.Create(ui.AddAction("Submit", InputActionType.Button, "<Gamepad>/buttonSouth"));
        // Turning the module off and on makes it enable the Navigate and Submit actions assigned
        // after it was added.
        es.enabled = false; es.enabled = true;
        var top = new GameObject("Top").AddComponent<Button>();
        var bottom = new GameObject("Bottom").AddComponent<Button>();
        var sub = new GameObject("Sub");
        bottom.gameObject.AddComponent<MapButtonSelection>().subButtons.Add(sub);
        // Explicit navigation makes a downward move from Top select Bottom.
        top.navigation = new Navigation { mode = Navigation.Mode.Explicit, selectOnDown = bottom };
        StandIn.Step();
        int clicks = 0;
        bottom.onClick.AddListener(() => clicks++);

        top.Select();
        InputStandIn.Move("<Gamepad>/leftStick", Vector2.down);
        Assert.Same(bottom.gameObject, EventSystem.current.currentSelectedGameObject);
        // Selecting Bottom activates the sub-button objects listed in its MapButtonSelection.
        Assert.True(sub.activeSelf);
        InputStandIn.Press("<Gamepad>/buttonSouth");
        Assert.Equal(1, clicks);
    }
}
