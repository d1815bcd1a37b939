/*
 * Tests script-side components that drive graphs and menus: a delayed enabler for a FlowCanvas
 * controller, a debug menu button that loads its level, a controls-menu entry that rebinds an
 * input action while the game is running, and the generated AOT stubs alongside a static function
 * invoker. Each test starts from Game.Fresh. It then steps frames or runs for set times through
 * StandIn between its setup and its assertions.
 */
using System.Linq;
using System.Reflection;
using FlowCanvas;
using TMPro;
using Unity.VisualScripting;
using Unity.VisualScripting.Generated.Aot;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using Xunit;

public class VisualScriptingTests
{
    [Fact]
    public void DelayFlowScriptEnabledEnablesTheFlowScriptAfterItsDelay()
    {
        Game.Fresh();
        var go = new GameObject("graph");
        var flow = go.AddComponent<FlowScriptController>();
        flow.enabled = false;
        go.AddComponent<DelayFlowScriptEnabled>();
        // At 0.05 s the controller must still be disabled, and by 0.15 s in total it must be
        // enabled. The delay is therefore expected to end between those two times.
        StandIn.RunFor(0.05f);
        Assert.False(flow.enabled);
        StandIn.RunFor(0.1f);
        Assert.True(flow.enabled);
    }

    [Fact]
    public void DebugMenuUnitClickGoesToItsLevel()
    {
        const string level = "Assets/Scenes/Level2.unity";
        Game.Fresh();
        Game.Boot();
        StandIn.RunFor(2);
        var go = new GameObject("debug level button");
        var button = go.AddComponent<Button>();
        var info = ScriptableObject.CreateInstance<LevelInfo>();
        info.scene = new SceneReference(level);
        go.AddComponent<DebugMenuUnit>().info = info;
        // One step runs before the click so that the new DebugMenuUnit has been through Unity's
        // start-up calls.
        StandIn.Step();
        button.OnPointerClick(null);
        StandIn.RunFor(2);
        Assert.Equal(level, SceneSystem.GetCurrentScene().Value.path);
    }

    [Fact]
    public void MainMenuControlsUnitClickRemapsItsActionAndNeverInteractibleGreysIt()
    {
        Game.Fresh();
        var asset = ScriptableObject.CreateInstance<InputActionAsset>();
        asset.AddActionMap("Player").AddAction("Jump", binding: "<Gamepad>/buttonSouth").AddBinding("<Keyboard>/space", groups: "Keyboard");
        var master = new GameObject("input");
        // The object stays inactive while PlayerInput and InputMaster are added and wired. Their
        // enable-time code then runs only when the object is reactivated, with actions and input
        // already assigned.
        master.SetActive(false);
        var input = master.AddComponent<PlayerInput>();
        input.actions = asset;
        var inputMaster = master.AddComponent<InputMaster>();
        inputMaster.input = input;
        master.SetActive(true);

        var menu = new GameObject("controls menu");
        menu.SetActive(false); // only the remap path of the menu is under test
        var controls = menu.AddComponent<MainMenuControls>();
        controls.inputMaster = inputMaster;
        controls.anyKeyGroup = menu.AddComponent<CanvasGroup>();
        controls.anyKeyGroup.alpha = 0;

        MainMenuControlsUnit Unit(InputMaster.InputActions action, bool never)
        {
            var go = new GameObject(action.ToString());
            // Each unit is configured while inactive for the same reason, and it is registered in
            // controls.units before its enable-time code runs.
            go.SetActive(false);
            var unit = go.AddComponent<MainMenuControlsUnit>();
            unit.mainMenuControls = controls;
            unit.action = action;
            unit.neverInteractible = never;
            unit.button = go.AddComponent<Button>();
            unit.controlButtonText = go.AddComponent<TextMeshProUGUI>();
            controls.units.Add(unit);
            go.SetActive(true);
            return unit;
        }
        var jump = Unit(InputMaster.InputActions.Jump, false);
        // Both units name Jump. The second is marked never interactible, and its text is set to
        // white so the next step can be seen turning it black.
        var fixedOne = Unit(InputMaster.InputActions.Jump, true);
        fixedOne.controlButtonText.color = Color.white;
        StandIn.Step();
        Assert.False(fixedOne.button.interactable);
        Assert.Equal(new Color(0, 0, 0), fixedOne.controlButtonText.color);

        // The click starts a rebind. The any-key overlay becomes opaque, and every registered
        // unit's button is disabled until the rebind ends.
        jump.button.OnPointerClick(null);
        Assert.Equal(1f, controls.anyKeyGroup.alpha);
        Assert.All(controls.units, u => Assert.False(u.button.enabled));
        StandIn.Step();
        // K is held for two steps and then released. After that, the overlay is hidden and the
        // buttons are enabled again. Binding index 1, the keyboard binding added above (index 0 is
        // the gamepad south button), now resolves to k, and the unit's label matches that
        // binding's long display string.
        InputStandIn.Press("<Keyboard>/k");
        StandIn.Step(2);
        InputStandIn.Release("<Keyboard>/k");
        StandIn.Step();
        Assert.Equal(0f, controls.anyKeyGroup.alpha);
        Assert.All(controls.units, u => Assert.True(u.button.enabled));
        Assert.Equal("<Keyboard>/k", asset.FindAction("Jump").bindings[1].effectivePath);
        Assert.Equal(jump.controlButtonText.text, asset.FindAction("Jump").GetBindingDisplayString(1, InputBinding.DisplayStringOptions.DontUseShortDisplayNames));
    }

    [Fact]
    public void GeneratedAotStubsRunThroughTheStandInInvokers()
    {
        Game.Fresh();
        // Only the public static methods declared on AotStubs itself are collected. More than 800
        // are expected. Each is called with no arguments, so any stub that throws fails the test.
        var stubs = typeof(AotStubs).GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
        Assert.True(stubs.Length > 800);
        foreach (var m in stubs) m.Invoke(null, null);

        // Given a method, an invoker calls it: Object's truth test sees a destroyed object as null.
        var implicitBool = typeof(Object).GetMethods().Single(m => m.Name == "op_Implicit" && m.ReturnType == typeof(bool));
        var invoker = new StaticFunctionInvoker<Object, bool>(implicitBool);
        var go = new GameObject("alive");
        // The target is null because the method is static, and the object is passed as its single
        // argument. After Destroy, one step lets the deferred destruction happen, so the same
        // reference then tests false.
        Assert.Equal(true, invoker.Invoke(null, go));
        Object.Destroy(go);
        StandIn.Step();
        Assert.Equal(false, invoker.Invoke(null, go));
    }
}
