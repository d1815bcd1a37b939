/*
 * Runs the in-game pause and main menu: it fades a root CanvasGroup in and out, pauses or resumes
 * play through GameMaster, and moves focus between the main, settings, controls, resolution and
 * language panels. Navigate is the only method that changes currentCanvasGroup after Start, and
 * the back, pause and selection logic all branch on that field. Settings buttons write straight to
 * QualitySettings, Screen and AudioControl, then rebuild their localized labels. UpdateAllTexts
 * runs on Show and on each locale change. Start assigns canvasGroupContainer, so Show and Hide
 * only work after Start has run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;
using UnityEngine;
using Repeat.SaveSystem;
using Repeat;
using UnityEngine.EventSystems;
using UnityEngine.Localization;
using UnityEngine.Localization.Components;
using UnityEngine.Localization.Settings;

[RequireComponent(typeof(CanvasGroup))]
public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Fade length in seconds, used only by Show and Hide. Panel changes in Navigate use a fixed
    /// 0.2 seconds.
    /// </summary>
    public float fadeTime = .2f;

    /// <summary>
    /// Static, so all MainMenu instances share it. Show and Hide set it, and OnPausePressed reads
    /// it to choose between opening the menu and closing it.
    /// </summary>
    static bool isVisible = false;
    public static bool IsVisible => isVisible;

    public SceneReference demoLevel;

    // BUTTONS
    public Button buttonStart;
    public Button buttonRestart;
    public Button buttonProgress;
    public Button buttonSettings;
    public Button buttonControls;
    public Button buttonQuit;

    public Button buttonSettingsBack;
    public Button buttonControlsBack;
    public Button buttonSettingsResolution;
    public Button buttonSettingsVSync;
    public Toggle toggleSettingsVSync;
    public Button buttonSettingsMSAA;
    public Button buttonSettingsGraphicsQuality;
    public Button buttonSettingsShadowResolution;
    public Slider sliderSettingsAudioMasterLevel;
    public Button buttonLanguage;

    [Header("Prefabs:")]
    public Button resolutionTemplate;
    public Button languageTemplate;
    public TMP_Text playText;

    // BUTTON TEXT
    [Header("Buttons")]
    TMP_Text buttonSettingsVSyncText;
    TMP_Text buttonSettingsMSAAText;
    TMP_Text buttonSettingsGraphicsQualityText;
    TMP_Text buttonSettingsResolutionText;
    TMP_Text buttonSettingsShadowResolutionText;
    TMP_Text sliderSettingsAudioMasterLevelText;
    TMP_Text buttonLanguageText;
    TMP_Text buttonBackText;
    TMP_Text buttonControlsText;

    [Header("Canvas groups")]
    public CanvasGroup canvasGroupMain;
    public CanvasGroup canvasGroupSettings;
    public CanvasGroup canvasControlSettings;
    public CanvasGroup canvasGroupResolutions;
    public CanvasGroup canvasGroupLanguages;

    [Header("Resolutions:")]
    public Transform resolutionsGroupParent;
    ScrollRect resolutionsScrollRect;
    public RectTransform viewportResolutions;
    public RectTransform scrollViewResolutions;
    /// <summary>
    /// Maps each resolution Screen.resolutions reports to the button built for it in Start, so
    /// OnSettingsResolution can preselect the button for the current resolution.
    /// </summary>
    Dictionary<Resolution, Button> buttonsResolutions;

    [Header("Languages")]
    public ScrollRect languagesScrollRect;
    public Transform languagesGroupParent;

    CanvasGroup canvasGroupContainer;
    CanvasGroup currentCanvasGroup;
    GameObject previouslySelected;

    /// <summary>
    /// Set by OnGUI from the latest mouse-down or key event. OnGUI compares it with its previous
    /// value to notice a switch between mouse and keyboard.
    /// </summary>
    bool isUsingMouse = true;

    // Event
    public static UnityEvent OnStartPlaying;
    public static UnityEvent OnFirstPlay;

#region Awake
    void Awake()
    {
        // A fresh OnFirstPlay is created on every Awake, so listeners added to it before this
        // Awake are dropped. OnStartPlaying is created only once and keeps its listeners across
        // instances.
        OnFirstPlay = new UnityEvent();

        if (OnStartPlaying == null)
        {
            OnStartPlaying = new UnityEvent();
        }
    }
#endregion

#region Visibility
    public void Show(bool animate = true)
    {
        Debug.Log("Show main menu");
        if(animate)
        {
            // The fade runs over fadeTime. Interactable and blocksRaycasts below are set at once,
            // so the menu takes input before it is fully opaque.
            StartCoroutine(UIHelper.CrossFadeCanvasGroup(canvasGroupContainer, 1, fadeTime, UIHelper.Ease_InOutCubic));
        }
        else
        {
            canvasGroupContainer.alpha = 1;
        }
        canvasGroupContainer.interactable = true;
        canvasGroupContainer.blocksRaycasts = true;
        isVisible = true;
        // With a gamepad the Start button gets focus so navigation has a starting point. With
        // keyboard and mouse the cursor is freed instead.
        if (InputMaster.currentControllerType != ControllerType.keyboard)
        {
            buttonStart.Select();
        }
        else
        {
            InputMaster.UnlockCursor();
        }

        UpdateAllTexts();
    }

    public void Hide(bool instant = false)
    {
        if(instant)
        {
            canvasGroupContainer.alpha = 0;           
        }
        else
        {
            StartCoroutine(UIHelper.CrossFadeCanvasGroup(canvasGroupContainer, 0, fadeTime, UIHelper.Ease_InOutCubic));
        }
        canvasGroupContainer.blocksRaycasts = false;
        canvasGroupContainer.interactable = false;
        isVisible = false;

        // Locks the cursor on every hide, whatever device is active.
        InputMaster.LockCursor();
    }
#endregion

#region OnEnable
    void Start()
    {
        canvasGroupContainer = GetComponent<CanvasGroup>();
        resolutionsScrollRect = canvasGroupResolutions.GetComponent<ScrollRect>();

        // INIT
        canvasGroupContainer.alpha = 0;
        canvasGroupContainer.interactable = false;

        // LISTENERS
        InputMaster.OnControllerChange.AddListener(() => ControllerChanged());
        InputMaster.onCancelPressed.AddListener(() => OnBackPressed());
        InputMaster.onUiNavigate.AddListener(OnUiNavigatePressed);
        InputMaster.onPausePressed.AddListener(OnPausePressed);

        buttonStart.onClick.AddListener(OnPlayOrResume);
        buttonRestart.onClick.AddListener(OnRestart);
        buttonProgress.onClick.AddListener(OnProgress);
        buttonSettings.onClick.AddListener(OnSettings);
        buttonControls.onClick.AddListener(OnControls);
        buttonQuit.onClick.AddListener(OnQuitGame);

        buttonSettingsBack.onClick.AddListener(OnSettingsBack);
        buttonBackText = buttonSettingsBack.GetComponentInChildren<TMP_Text>();

        buttonControlsBack.onClick.AddListener(OnControlsBack);
        buttonControlsText = buttonControlsBack.GetComponentInChildren<TMP_Text>();

        buttonSettingsVSync.onClick.AddListener(OnSettingsVSync);
        // The toggle is synced without firing onValueChanged, so reading the current vSyncCount
        // does not write it back.
        toggleSettingsVSync.SetIsOnWithoutNotify(QualitySettings.vSyncCount == 1);
        toggleSettingsVSync.onValueChanged.AddListener(OnSettingsVSyncToggle);
        buttonSettingsVSyncText = buttonSettingsVSync.GetComponentInChildren<TMP_Text>();

        buttonSettingsMSAA.onClick.AddListener(OnSettingsAntialiasing);
        buttonSettingsMSAAText = buttonSettingsMSAA.GetComponentInChildren<TMP_Text>();

        buttonSettingsResolution.onClick.AddListener(OnSettingsResolution);
        buttonSettingsResolutionText = buttonSettingsResolution.GetComponentInChildren<TMP_Text>();

        buttonSettingsGraphicsQuality.onClick.AddListener(OnSettingsGraphicsQuality);
        buttonSettingsGraphicsQualityText = buttonSettingsGraphicsQuality.GetComponentInChildren<TMP_Text>();

        buttonSettingsShadowResolution.onClick.AddListener(OnSettingsShadowResolution);
        buttonSettingsShadowResolutionText = buttonSettingsShadowResolution.GetComponentInChildren<TMP_Text>();

        sliderSettingsAudioMasterLevel.onValueChanged.AddListener(OnSettingsAudioMasterLevelChanged);
        sliderSettingsAudioMasterLevelText = sliderSettingsAudioMasterLevel.GetComponentInChildren<TMP_Text>();

        buttonLanguage.onClick.AddListener(OnLanguageClick);
        buttonLanguageText = buttonLanguage.GetComponentInChildren<TMP_Text>();


        currentCanvasGroup = canvasGroupMain;

        // ADD RESOLUTIONS
        buttonsResolutions = new Dictionary<Resolution, Button>();
        foreach (var resolution in Screen.resolutions.Reverse())
        {
            var button = Instantiate(resolutionTemplate, resolutionsGroupParent.transform);
            button.GetComponentInChildren<TMP_Text>().text = string.Format("{0}x{1} @ {2}hz", resolution.width, resolution.height, resolution.refreshRate);
            // Each lambda captures that iteration's own foreach variable, so each button applies
            // its own width, height and refresh rate and keeps the current fullscreen mode. It
            // then returns to settings without hiding the resolution list first.
            button.onClick.AddListener(() => 
            {
                Screen.SetResolution(resolution.width, resolution.height, Screen.fullScreenMode, resolution.refreshRate);
                StartCoroutine(Navigate(canvasGroupSettings, true));
                buttonSettingsResolution.Select();
            });
            buttonsResolutions.Add(resolution, button);
        }

        // Language buttons need the locale list. If the locales are not ready yet, they are built
        // once OnLocalesInitialized fires.
        if(LocalizationMaster.LocalesInitialized)
        {
            FillUpLanguages();
        }
        else
        {
            LocalizationMaster.OnLocalesInitialized.AddListener(FillUpLanguages);
        }

        GameMaster.OnDemoFinished.AddListener(ReportDemoFinished);
        LocalizationMaster.OnLocaleChange.AddListener(OnLocaleChanged);
    }
#endregion

    public void OnLocaleChanged()
    {
        UpdateAllTexts();
    }

    void UpdateAllTexts()
    {
        UpdateAntialiasingText();
        UpdateAudioSlider();
        UpdateAudioText();
        UpdateShadowResolutionText();
        UpdateVSyncText();
        UpdateBackText();
        UpdateLanguageText();
        UpdatePlayText();
        UpdateGraphicsQualityText();
        UpdateDeviceTypeText();
        // The label uses the window size (Screen.width and Screen.height) together with the
        // monitor's refresh rate.
        UpdateResolutionText(Screen.width, Screen.height, Screen.currentResolution.refreshRate);
    }

    public bool demoFinished;

    /// <summary>
    /// Sets demoFinished, which changes what the Play button does (see OnPlayOrResume) and which
    /// label UpdatePlayText shows.
    /// </summary>
    public void ReportDemoFinished()
    {
        Debug.Log("REPORT DEMO FINISHED");
        demoFinished = true;
        GameMaster.demoFinishedAtleastOne = true;
    }

    Vector2 aggregatedMousePosition;
    Vector2 lastFrameMousePos;
    GameObject lastFrameSelected;

    /// <summary>
    /// Checks the window size every frame, because no resize event is used. lastResolution starts
    /// at the screen size read when the component was created.
    /// </summary>
    void Update()
    {
        var res = new Vector2(Screen.width, Screen.height);
        if (lastResolution != res)
        {
            OnResolutionChanged();
        }

        lastResolution = res;

        if (GameMaster.paused)
        {
            // Focus handling below runs only while the game is paused. Scroll snapping happens
            // when something is selected and it differs from lastFrameSelected.
            if(EventSystem.current.currentSelectedGameObject != null && EventSystem.current.currentSelectedGameObject != lastFrameSelected)
            {
                OnSelectedChanged();
            }

            // Adds up the signed mouse movement across frames. A squared length above 2 (about
            // 1.41 pixels) clears the UI selection so the pointer takes over. Small movements that
            // cancel each other out never reach the limit.
            aggregatedMousePosition += lastFrameMousePos - (Vector2)Input.mousePosition;
            if (aggregatedMousePosition.SqrMagnitude() > 2f)
            {
                EventSystem.current.SetSelectedGameObject(null);
                aggregatedMousePosition = Vector2.zero;
            }

            lastFrameMousePos = Input.mousePosition;
        }
    }

    private void OnGUI() 
    {
        var wasUsingMouse = isUsingMouse;

        if(Event.current.type == EventType.MouseDown)
        {
            isUsingMouse = true;
        }
        else if (Event.current.type == EventType.KeyDown || Event.current.type == EventType.KeyUp)
        {
            isUsingMouse = false;
        }

        // Returns when the device kind has not changed. Only a switch between mouse and keys
        // reaches MouseUsageChanged.
        if(isUsingMouse && wasUsingMouse || !isUsingMouse && !wasUsingMouse)
        {
            return;
        }

        MouseUsageChanged(wasUsingMouse);
    }

    void OnResolutionChanged()
    {
        UpdateResolutionText(Screen.width, Screen.height, Screen.currentResolution.refreshRate);
    }

    public void ManualPause()
    {
        OnPausePressed();
    }

    void OnSelectedChanged()
    {
        // Keeps the newly selected entry inside the visible area of the resolution or language
        // list. Gamepad and keyboard navigation do not scroll those lists on their own.
        if(currentCanvasGroup == canvasGroupResolutions)
        {
            resolutionsScrollRect.content.localPosition = resolutionsScrollRect.GetSnapToPositionToBringChildIntoView(EventSystem.current.currentSelectedGameObject.GetComponent<RectTransform>());
        }

        if (currentCanvasGroup == canvasGroupLanguages)
        {
            languagesScrollRect.content.localPosition = languagesScrollRect.GetSnapToPositionToBringChildIntoView(EventSystem.current.currentSelectedGameObject.GetComponent<RectTransform>());
        }
    }

    /// <summary>
    /// async void: the caller does not wait for the load. If a save exists it is loaded; otherwise
    /// the current scene restarts.
    /// </summary>
    async void OnRestart()
    {
        if (GameSave.Exists())
        {
            await GameSave.Load();
        }
        else
        {
            SceneSystem.RestartScene();
        }
    }

    /// <summary>
    /// Hides the menu instantly and raises both play events. Pause state is not changed here.
    /// </summary>
    public void ReportIntroScreenFinished()
    {
        Hide(true);
        OnFirstGamePlay();
        OnStartPlaying.Invoke();
    }

    void OnPausePressed()
    {
        Debug.Log("is visible:  " + isVisible);

        // A closed menu opens and pauses the game. An open menu closes only from the main panel,
        // so pressing pause inside a sub-panel does nothing.
        if(!isVisible)
        {
            GameMaster.SetPauseState(true);
            Show();
        }
        else
        {
            if (currentCanvasGroup == canvasGroupMain)
            {
                GameMaster.SetPauseState(false);
                Hide();
            }
        }
    }
    void OnUiNavigatePressed(Vector2 dir)
    {
        // Gives focus back after the mouse cleared it. The first Button under the current panel is
        // picked; if the panel has none, nothing is selected.
        if(EventSystem.current.currentSelectedGameObject == null)
        {
            currentCanvasGroup.GetComponentInChildren<Button>()?.Select();
        }
    }

    void OnBackPressed()
    {
        // Acts only while paused and outside the main panel. Resolution and language lists return
        // to settings, and settings and controls return to main.
        if(GameMaster.paused)
        {
            if(currentCanvasGroup != canvasGroupMain)
            {
                if(currentCanvasGroup == canvasGroupResolutions)
                {
                    StartCoroutine(Navigate(canvasGroupSettings, true));
                    buttonSettingsResolution.Select();
                }

                if (currentCanvasGroup == canvasGroupLanguages)
                {
                    StartCoroutine(Navigate(canvasGroupSettings, true));
                    buttonLanguage.Select();
                }

                if (currentCanvasGroup == canvasGroupSettings)
                {
                    OnSettingsBack();
                }

                if(currentCanvasGroup == canvasControlSettings)
                {
                    OnControlsBack();
                }
            }
        }
    }

    /// <summary>
    /// False until the first play. OnFirstGamePlay sets it, and UpdatePlayText uses it to choose
    /// between "Play" and "Resume".
    /// </summary>
    bool playRepeatPressed;

    void OnPlayOrResume()
    {
        // OnFirstPlay fires only on the first press of this button or after
        // ReportIntroScreenFinished.
        if(!playRepeatPressed)
        {
            OnFirstGamePlay();
        }

        // After the demo ends, this button sends the player back to demoLevel (see FinishDemo)
        // while also unpausing and hiding the menu.
        if(demoFinished)
        {
            UiMaster.FadeOut(false);
            StartCoroutine(FinishDemo());
        }

        OnStartPlaying.Invoke();
        GameMaster.SetPauseState(false);
        Hide();
    }

    void OnProgress()
    {
        Debug.Log("OnProgress");
        // Hides the main panel while the map is open. Whichever ends first, a cancel press in
        // ListenForMapClose or a scene change in CancelListenForMapCloseCoroutine, removes the
        // scene-change handler, shows the panel again and hides the map.
        canvasGroupMain.gameObject.SetActive(false);
        MapMaster.ShowMap();

        SceneSystem.OnSceneChangeStarted += CancelListenForMapCloseCoroutine;

        waitingForMapClose = StartCoroutine(ListenForMapClose());
    }

    Coroutine waitingForMapClose;

    IEnumerator ListenForMapClose()
    {
        Debug.Log("ListenForMapClose");
        // Polls the cancel input once per frame until it is pressed.
        while(!InputMaster.cancel)
        {
            yield return null;
        }

        SceneSystem.OnSceneChangeStarted -= CancelListenForMapCloseCoroutine;
        canvasGroupMain.gameObject.SetActive(true);
        MapMaster.HideMap();
    }

    void CancelListenForMapCloseCoroutine()
    {
        Debug.Log("CancelListenForMapCloseCoroutine");
        SceneSystem.OnSceneChangeStarted -= CancelListenForMapCloseCoroutine;
        canvasGroupMain.gameObject.SetActive(true);
        // The coroutine handle is null only if no map was ever opened. Otherwise the polling is
        // stopped so it cannot reopen the panel later.
        if (waitingForMapClose != null)
        {
            StopCoroutine(waitingForMapClose);
        }
        MapMaster.HideMap();
    }

    IEnumerator FinishDemo()
    {
        SceneSystem.GoTo(demoLevel);
        // Waits in real time, so the wait still passes when timeScale is zero. After one second
        // the demo flag is cleared and the demo-end screen is hidden.
        yield return new WaitForSecondsRealtime(1);
        demoFinished = false;
        UiMaster.HideDemoEnd();
    }

    void OnFirstGamePlay()
    {
        Debug.Log("FIRST PLAY!");
        playRepeatPressed = true;
        OnFirstPlay.Invoke();
    }

    public MainMenuControls controlsSubMenu;
    public MainMenuSettings settingsSubMenu;

    void OnSettings()
    {
        StartCoroutine(Navigate(canvasGroupSettings, true));
        settingsSubMenu.OnShow();
    }

    void OnControls()
    {
        StartCoroutine(Navigate(canvasControlSettings, true));
        controlsSubMenu.OnShow();
    }

    void OnQuitGame()
    {
        Application.Quit();
    }

    void OnSettingsBack()
    {
        // Writes the current settings into GameSettings.Current and saves them before returning to
        // the main panel, so this back action is what stores changes made in the settings panel.
        GameSettings.SerializeTo(ref GameSettings.Current);
        GameSettings.SaveSettings(ref GameSettings.Current);
        StartCoroutine(Navigate(canvasGroupMain, true));
        buttonSettings.Select();
    }

    void OnControlsBack()
    {
        StartCoroutine(Navigate(canvasGroupMain, true));
        buttonControls.Select();
    }
    
    void OnSettingsResolution()
    {
        // The settings panel stays visible under the resolution list because hideCurrent is false.
        // If the current resolution has no button, the first-built button gets focus. First()
        // throws if no resolutions were found.
        StartCoroutine(Navigate(canvasGroupResolutions, false));

        if (buttonsResolutions.ContainsKey(Screen.currentResolution))
        {          
            GameObject go = buttonsResolutions[Screen.currentResolution].gameObject;
            EventSystem.current.SetSelectedGameObject(go);
            scrollViewResolutions.GetComponentInParent<ScrollToSelection>().Select(go.GetComponent<RectTransform>());
        }
        else
        {
            GameObject go = buttonsResolutions.First().Value.gameObject;
            EventSystem.current.SetSelectedGameObject(go);
            scrollViewResolutions.GetComponentInParent<ScrollToSelection>().Select(go.GetComponent<RectTransform>());
        }
        UpdateResolutionText(Screen.width, Screen.height, Screen.currentResolution.refreshRate);
    }

    void OnSettingsGraphicsQuality()
    {
        int amountOfQualityLevels = QualitySettings.names.Length;
        // Steps to the next quality level and wraps around. For example, with 3 levels, level 2
        // becomes (2 + 1) % 3 = 0. The true argument also applies the expensive changes.
        QualitySettings.SetQualityLevel((QualitySettings.GetQualityLevel() + 1) % amountOfQualityLevels, true);

        UpdateGraphicsQualityText();
    }

    void OnSettingsShadowResolution()
    {
        // Cycles Low, Medium, High, VeryHigh, then back to Low.
        switch (QualitySettings.shadowResolution)
        {
            case ShadowResolution.Low:
                QualitySettings.shadowResolution = ShadowResolution.Medium;
                break;
            case ShadowResolution.Medium:
                QualitySettings.shadowResolution = ShadowResolution.High;
                break;
            case ShadowResolution.High:
                QualitySettings.shadowResolution = ShadowResolution.VeryHigh;
                break;
            case ShadowResolution.VeryHigh:
                QualitySettings.shadowResolution = ShadowResolution.Low;
                break;
        }

        UpdateShadowResolutionText();
    }

    void OnSettingsAntialiasing()
    {
        // Cycles 0, 2, 4, 8, then back to 0. Any other value is left unchanged, but the label is
        // still refreshed.
        switch (QualitySettings.antiAliasing)
        {
            case 0:
                QualitySettings.antiAliasing = 2;
                break;
            case 2:
                QualitySettings.antiAliasing = 4;
                break;
            case 4:
                QualitySettings.antiAliasing = 8;
                break;
            case 8:
                QualitySettings.antiAliasing = 0;
                break;
        }

        UpdateAntialiasingText();
    }

    void OnSettingsAudioMasterLevelChanged(float value)
    {
        // Scales the slider to the 0–1 range. For example, with maxValue 10 a value of 7 gives
        // 0.7, and UpdateAudioText then shows 70%.
        AudioControl.SetMasterVolume(value / sliderSettingsAudioMasterLevel.maxValue);
        UpdateAudioText();
    }

    void OnSettingsVSync()
    {
        // Any value other than 1 becomes 1, so a vSyncCount of 2 turns into 1 rather than 0.
        QualitySettings.vSyncCount = QualitySettings.vSyncCount == 1 ? 0 : 1;
        UpdateVSyncText();
    }

    /// <summary>
    /// Sets vSyncCount only. The toggle does not refresh any label.
    /// </summary>
    void OnSettingsVSyncToggle(bool val)
    {
        QualitySettings.vSyncCount = val ? 1 : 0;
    }

    void OnLanguageClick()
    {
        Debug.Log("OJ");
        StartCoroutine(Navigate(canvasGroupLanguages, false));
    }

    // UPDATE TEXTS METHODS
    void UpdateVSyncText()
    {
    }

    void UpdateAntialiasingText()
    {
        // A value of 0 shows the localized "off" text. For example, 4 shows "4x".
        buttonSettingsMSAAText.text = "Antialiasing (MSAA): " + ((QualitySettings.antiAliasing == 0) ? LocalizationMaster.GetTextForId("menu_off") : QualitySettings.antiAliasing.ToString() + "x");
    }

    void UpdateResolutionText(int width, int height, int refreshRate)
    {
        buttonSettingsResolutionText.text = LocalizationMaster.GetTextForId("persistent_MenuSetting_Resolution") + string.Format(": {0}x{1} @ {2}hz", width, height, refreshRate);
    }

    void UpdateShadowResolutionText()
    {
        // The value's key is built from the enum name. For example, ShadowResolution.High looks up
        // "menu_High".
        buttonSettingsShadowResolutionText.text = LocalizationMaster.GetTextForId("menu_shadow_resolution") + ": " + LocalizationMaster.GetTextForId("menu_" + QualitySettings.shadowResolution.ToString());
    }

    void UpdateAudioText()
    {
        sliderSettingsAudioMasterLevelText.text = LocalizationMaster.GetTextForId("persistent_MenuSettings_AudioVolume") + string.Format(": {0}%", Mathf.RoundToInt(AudioControl.GetMasterVolume() * 100f));
    }

    void UpdateAudioSlider()
    {
        sliderSettingsAudioMasterLevel.value = AudioControl.GetMasterVolume() * sliderSettingsAudioMasterLevel.maxValue;
    }

    void UpdateLanguageText()
    {
        if(LocalizationMaster.currentLocale != null)
        {
            buttonLanguageText.text = LocalizationMaster.GetTextForId("persistent_MenuSetting_Language") + ": " + LocalizationMaster.currentLocale.name;
        }
    }

    void UpdateGraphicsQualityText()
    {
        var qualityLevel = QualitySettings.GetQualityLevel();
        var qualityLevelIdname = "persistent_MenuSetting_GraphicsQuality";
        // The key comes from the quality level's configured name. For example, a level named
        // "Ultra" looks up "persistent_MenuSetting_Ultra".
        var qualityIdName = "persistent_MenuSetting_" + QualitySettings.names[qualityLevel];

        var label = LocalizationMaster.GetTextForId(qualityLevelIdname);
        var qualityName = LocalizationMaster.GetTextForId(qualityIdName);
        buttonSettingsGraphicsQualityText.text = label + ": " + qualityName;
    }

    void UpdateBackText()
    {
        buttonBackText.text = LocalizationMaster.GetTextForId("persistent_Menu_Back");
    }

    void UpdatePlayText()
    {
        // After the first play the button reads "Resume". A finished demo switches it back to
        // "Play", because pressing it then restarts the demo level.
        if(playRepeatPressed)
        {
            playText.text = LocalizationMaster.GetTextForId("persistent_Menu_Resume");
        }
        else
        {
            playText.text = LocalizationMaster.GetTextForId("persistent_Menu_Play");
        }

        if(demoFinished)
        {
            playText.text = LocalizationMaster.GetTextForId("persistent_Menu_Play");
        }
    }

    void UpdateDeviceTypeText()
    {
        if (InputMaster.currentControllerType == ControllerType.keyboard)
        {
            controlsSubMenu.controllerText.text = LocalizationMaster.GetTextForId("persistent_MenuControls_Keyboard and Mouse");
        }
        else
        {
            controlsSubMenu.controllerText.text = LocalizationMaster.GetTextForId("persistent_MenuControls_Controller");
        }
    }

    /// <summary>
    /// Fades panels one after the other. With hideCurrent, the current panel fades out (0.2 s) and
    /// then the target fades in (0.2 s); without it, only the target fades in. Input is switched
    /// only after the fades, and currentCanvasGroup updates at that point.
    /// </summary>
    IEnumerator Navigate(CanvasGroup target, bool hideCurrent = true)
    {
        var origin = currentCanvasGroup;
        if(hideCurrent)
        {
            yield return UIHelper.CrossFadeCanvasGroup(currentCanvasGroup, 0, .2f, UIHelper.Ease_InOutCubic);
        }
        yield return UIHelper.CrossFadeCanvasGroup(target, 1, .2f, UIHelper.Ease_InOutCubic);

        currentCanvasGroup.interactable = false;
        currentCanvasGroup.blocksRaycasts = false;
        target.interactable = true;
        target.blocksRaycasts = true;
        currentCanvasGroup = target;

        // Focus goes to the button that opened the panel being left. For example, leaving the
        // language list selects the language button. Leaving the main panel falls through to the
        // first Button in the target.
        if (origin == canvasGroupLanguages)
        {
            Debug.Log("Select languages");
            buttonLanguage.Select();
        }
        else if (origin == canvasGroupResolutions)
        {
            Debug.Log("Select resolutions");
            buttonSettingsResolution.Select();
        }
        else if (origin == canvasControlSettings)
        {
            Debug.Log("Select controls");
            buttonControls.Select();
        }
        else if (origin == canvasGroupSettings)
        {
            buttonSettings.Select();
        }
        else
        {
            Debug.Log("Select generic");
            target.GetComponentInChildren<Button>().Select();
        }
    }

    void MouseUsageChanged(bool wasUsingMouse)
    {
        var currentlySelected = EventSystem.current.currentSelectedGameObject;

        // Only a switch to keys asks for a control to be selected. A switch to the mouse changes
        // nothing here.
        if (!isUsingMouse)
        {
            SelectSomeControl();
        }
    }

    void ControllerChanged()
    {
        // With a gamepad, a control is selected if none is, and the cursor is locked. With
        // keyboard and mouse, the cursor is unlocked.
        if(InputMaster.currentControllerType != ControllerType.keyboard)
        {
            if (EventSystem.current.currentSelectedGameObject == null)
            {
                SelectSomeControl();
            }
            InputMaster.LockCursor();
        }
        else
        {
            InputMaster.UnlockCursor();
        }
    }

    void SelectSomeControl()
    {
    }

    /// <summary>
    /// Holds the previous frame's window size for the resize check in Update.
    /// </summary>
    Vector2 lastResolution = new Vector2(Screen.width, Screen.height);

    public void FillUpLanguages()
    {
        // Creates one button per available locale. Each closure keeps its own locale, switches to
        // it, returns to settings and refreshes the language label.
        foreach (Locale locale in LocalizationSettings.AvailableLocales.Locales)
        {
            var button = Instantiate(languageTemplate, languagesGroupParent);
            button.GetComponentInChildren<TMP_Text>().text = locale.name;

            button.onClick.AddListener(() =>
            {
                LocalizationMaster.ChangeLocale(locale);
                StartCoroutine(Navigate(canvasGroupSettings, true));
                buttonLanguage.Select();
                UpdateLanguageText();
            });
        }
    }
}

public static class ScrollRectExtensions
{
    public static Vector2 GetSnapToPositionToBringChildIntoView(this ScrollRect instance, RectTransform child)
    {
        // Forces a layout pass so the positions below are current. The result is the negated sum
        // of the viewport and child local positions. For example, viewport (10, -20) and child (0,
        // -300) give (-10, 320); the caller assigns this as the content's local position.
        Canvas.ForceUpdateCanvases();
        Vector2 viewportLocalPosition = instance.viewport.localPosition;
        Vector2 childLocalPosition = child.localPosition;
        Vector2 result = new Vector2(
            0 - (viewportLocalPosition.x + childLocalPosition.x),
            0 - (viewportLocalPosition.y + childLocalPosition.y)
        );
        return result;
    }
}
