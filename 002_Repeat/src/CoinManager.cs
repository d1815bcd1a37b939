/*
 * Static coin bookkeeping: counts coins that report they exist in the current level and coins
 * collected, and zeroes both when a scene change starts. AttemptBuy spends collected coins. A
 * reported pickup raises onCoinPickedUp and then writes the collected count to a Steam stat when
 * that count is higher. The same update runs after a game load.
 */
using UnityEngine;
using Steamworks;

public class CoinManager : MonoBehaviour
{
    public static event System.Action<Coin> onCoinPickedUp;

    public static CoinManager instance;

    public static int CoinsCollected
    {
        get
        {
            return coinsCollected;
        }
    }
    static int coinsCollected;

    public static int CurrentLevelCoinCount
    {
        get
        {
            return currentLevelCoinCount;
        }
    }
    static int currentLevelCoinCount;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Debug.LogError("CoinManager instance is not null on Awake");
        }

        // Counts are static and shared across scenes, so this reset makes the next level count
        // from zero.
        SceneSystem.OnSceneChangeStarted += () =>
        {
            currentLevelCoinCount = 0;
            coinsCollected = 0;
        };

        SceneSystem.OnSceneChangeFinished += () =>
        {
            Debug.Log("Current level coin count: " + currentLevelCoinCount);
        };

        Repeat.SaveSystem.GameSave.OnGameLoaded += UpdateStats;
    }

    void OnDestroy()
    {
        Repeat.SaveSystem.GameSave.OnGameLoaded -= UpdateStats;
    }

    // Start is called before the first frame update
    void Start()
    {
    }

    public static bool AttemptBuy(int cost)
    {
        Debug.Log("Attempt buy: current coin balance: " + coinsCollected + " cost: " + cost);
        // Example: a balance of 5 and cost 3 returns true and leaves 2; cost 6 returns false and
        // leaves 5.
        if (coinsCollected >= cost)
        {
            coinsCollected -= cost;
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Unlike ReportCoinPickup, this raises no event and updates no stat.
    /// </summary>
    public static void SetCoinPickup()
    {
        coinsCollected++;

        Debug.Log("Set coin already pickuped" + coinsCollected + "/" + currentLevelCoinCount);
    }

    public static void ReportCoinPickup(Coin coin)
    {
        coinsCollected++;

        onCoinPickedUp?.Invoke(coin);

        Debug.Log("Coin collected " + coinsCollected + "/" + currentLevelCoinCount);

        UpdateStats();
    }

    public static void ReportCoinExists(Coin coin)
    {
        currentLevelCoinCount++;
    }

    private static void UpdateStats()
    {
        if (SteamManager.Initialized)
        {
            SteamUserStats.GetStat("L1DEMO_CoinCollectedCount", out int result);
            // Writing only when higher means the stat never decreases.
            if (result < coinsCollected)
            {
                SteamUserStats.SetStat("L1DEMO_CoinCollectedCount", coinsCollected);
                SteamUserStats.StoreStats();
            }
        }
    }
}
