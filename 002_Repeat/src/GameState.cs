/*
 * Stores the hairpin and five gem flags in PlayerPrefs, with a gem count derived from the flags.
 * Each gem getter reloads everything from PlayerPrefs. Each setter saves every flag together and
 * recomputes the count. Save writes whatever the static fields hold, so they must have been loaded
 * first, as Awake does, or a setter would overwrite stored flags with the defaults. The hairpin
 * getter does not reload and returns the value last loaded or set.
 */
using System;
using UnityEngine;

public class GameState : MonoBehaviour
{
    [Header("Debug")]
    public bool DEBUG_clearOnAwake;

    #region "Persistent Run States"
    private static bool hasHairpin;
    public static bool HasHairpin => hasHairpin;
    public static void ReportHairpinObtained()
    {
        Debug.Log("Report hairpin obtained");
        hasHairpin = true;
        // Saves before notifying, so listeners that read the flags find them already stored.
        Save();
        onHairpinObtained?.Invoke();
    }
    public static event Action onHairpinObtained;
    #endregion

    #region "Persistent Player Prefs States"


    static bool hasGem1;
    public static bool HasGem1
    {
        get { Load(); return hasGem1; }
        set
        {
            hasGem1 = value;
            Save();
        }
    }

    static bool hasGem2;
    public static bool HasGem2
    {
        get { Load(); return hasGem2; }
        set
        {
            hasGem2 = value;
            Save();
        }
    }

    static bool hasGem3;
    public static bool HasGem3
    {
        get { Load(); return hasGem3; }
        set
        {
            hasGem3 = value;
            Save();
        }
    }

    static bool hasGem4;
    public static bool HasGem4
    {
        get { Load(); return hasGem4; }
        set
        {
            hasGem4 = value;
            Save();
        }
    }

    static bool hasGem5;
    public static bool HasGem5
    {
        get { Load(); return hasGem5; }
        set
        {
            hasGem5 = value;
            Save();
        }
    }

    static void Load()
    {
        hasHairpin = PlayerPrefs.GetInt("hasHairpin", 0) != 0;

        hasGem1 = PlayerPrefs.GetInt("gemL1", 0) != 0;
        hasGem2 = PlayerPrefs.GetInt("gemL2", 0) != 0;
        hasGem3 = PlayerPrefs.GetInt("gemL3", 0) != 0;
        hasGem4 = PlayerPrefs.GetInt("gemL4", 0) != 0;
        hasGem5 = PlayerPrefs.GetInt("gemL5", 0) != 0;

        // Loaded as stored, not recounted, so it matches the flags only if Save last wrote it.
        gemsCollectedCount = PlayerPrefs.GetInt("gemsCollectedCount");
    }

    static void Save()
    {
        PlayerPrefs.SetInt("hasHairpin", hasHairpin ? 1 : 0);

        PlayerPrefs.SetInt("gemL1", hasGem1 ? 1 : 0);
        PlayerPrefs.SetInt("gemL2", hasGem2 ? 1 : 0);
        PlayerPrefs.SetInt("gemL3", hasGem3 ? 1 : 0);
        PlayerPrefs.SetInt("gemL4", hasGem4 ? 1 : 0);
        PlayerPrefs.SetInt("gemL5", hasGem5 ? 1 : 0);

        // Counts the true flags: for example, gems 1 and 3 give 2.
        int cnt = 0;
        if (hasGem1)
            cnt++;
        if (hasGem2)
            cnt++;
        if (hasGem3)
            cnt++;
        if (hasGem4)
            cnt++;
        if (hasGem5)
            cnt++;

        gemsCollectedCount = cnt;

        PlayerPrefs.SetInt("gemsCollectedCount", gemsCollectedCount);
    }


    static void Clear()
    {
        PlayerPrefs.SetInt("hasHairpin", 0);

        PlayerPrefs.SetInt("gemL1", 0);
        PlayerPrefs.SetInt("gemL2", 0);
        PlayerPrefs.SetInt("gemL3", 0);
        PlayerPrefs.SetInt("gemL4", 0);
        PlayerPrefs.SetInt("gemL5", 0);

        PlayerPrefs.SetInt("gemsCollectedCount", 0);

        // Reloads so the static fields match the zeroed keys.
        Load();
    }

    public static event Action<string> onGemPickedUp;

    /// <summary>
    /// Maps a gem ID to its flag, which saves at once. An unknown ID logs an error and returns
    /// without raising onGemPickedUp.
    /// </summary>
    public static void ReportGemPickedUp(string id)
    {
        switch (id)
        {
            case "gemL1":
                HasGem1 = true;
                break;
            case "gemL2":
                HasGem2 = true;
                break;
            case "gemL3":
                HasGem3 = true;
                break;
            case "gemL4":
                HasGem4 = true;
                break;
            case "gemL5":
                HasGem5 = true;
                break;

            default:
                Debug.LogError("GameState.cs: ReportGemPickedUp called with invalid ID: " + id);
                return;
        }
        onGemPickedUp?.Invoke(id);
    }

    public static int GemsCollectedCount => gemsCollectedCount;
    static int gemsCollectedCount;
    #endregion

    public void Awake()
    {
        // With the debug flag set, every stored state is wiped on load instead of read.
        if (DEBUG_clearOnAwake)
        {
            Clear();
        }
        else
        {
            Load();
        }
    }

    [ContextMenu("Clear game states")]
    public void ClearGameStates()
    {
        Clear();
    }
}
