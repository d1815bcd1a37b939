using System;
using UnityEngine;

/// <summary>
/// The settings the main menu edits (resolution, vSync, antialiasing, quality, shadows, volume),
/// kept between runs in PlayerPrefs and applied again when the game starts.
/// </summary>
[Serializable]
public struct GameSettings
{
    const string PrefsKey = "GameSettings";

    public static GameSettings Current;

    public int width;
    public int height;
    public int refreshRate;
    public FullScreenMode fullScreenMode;
    public int vSyncCount;
    public int antiAliasing;
    public int qualityLevel;
    public ShadowResolution shadowResolution;
    public float masterVolume;

    /// <summary>
    /// Reads the settings now in effect into settings.
    /// </summary>
    public static void SerializeTo(ref GameSettings settings)
    {
        settings.width = Screen.width;
        settings.height = Screen.height;
        settings.refreshRate = Screen.currentResolution.refreshRate;
        settings.fullScreenMode = Screen.fullScreenMode;
        settings.vSyncCount = QualitySettings.vSyncCount;
        settings.antiAliasing = QualitySettings.antiAliasing;
        settings.qualityLevel = QualitySettings.GetQualityLevel();
        settings.shadowResolution = QualitySettings.shadowResolution;
        settings.masterVolume = AudioControl.GetMasterVolume();
    }

    public static void SaveSettings(ref GameSettings settings)
    {
        PlayerPrefs.SetString(PrefsKey, JsonUtility.ToJson(settings));
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Saved settings are applied once the first scene has loaded; with none saved, Current holds
    /// the settings in effect.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
    static void LoadSettings()
    {
        if (!PlayerPrefs.HasKey(PrefsKey))
        {
            SerializeTo(ref Current);
            return;
        }

        Current = JsonUtility.FromJson<GameSettings>(PlayerPrefs.GetString(PrefsKey));
        Screen.SetResolution(Current.width, Current.height, Current.fullScreenMode, Current.refreshRate);
        QualitySettings.SetQualityLevel(Current.qualityLevel, true);
        QualitySettings.vSyncCount = Current.vSyncCount;
        QualitySettings.antiAliasing = Current.antiAliasing;
        QualitySettings.shadowResolution = Current.shadowResolution;
        AudioControl.SetMasterVolume(Current.masterVolume);
    }
}
