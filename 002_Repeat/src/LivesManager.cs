/*
 * Keeps one static lives count for the whole game, loaded from PlayerPrefs in Awake and written
 * back after every change. Callers change it only through the static methods, each of which saves
 * the new count and raises onLifeLost or onLifeGained with it, then onLifeCountChanged except in
 * the game-over branch.
 */
using UnityEngine;
using Steamworks;
using System;
using Repeat.SaveSystem;

public class LivesManager : MonoBehaviour
{
    public static readonly string LIVES_COUNT_SAVES_ID = "LivesCount";
    public static readonly int LIVES_DEFAULT_COUNT = 10;

    /// <summary>
    /// While true, ReportDeath returns before touching the count.
    /// </summary>
    static bool DEBUG_INVINCIBLE = false;
    static int currentLivesCount;
    public static int CurrentLives { get { return currentLivesCount; } }

    public static event System.Action<int> onLifeLost;
    public static event System.Action<int> onLifeGained;
    public static event System.Action onLifeCountChanged;

    void Awake()
    {
        currentLivesCount = PlayerPrefs.GetInt(LIVES_COUNT_SAVES_ID, LIVES_DEFAULT_COUNT);
    }

    public static void ReportDeath()
    {
        if (DEBUG_INVINCIBLE == true) return;

        // At zero lives a death ends the game instead of decrementing, and onLifeLost fires with
        // 0. For example, with 1 life the first death leaves 0 and the next one calls GameOver.
        if (currentLivesCount <= 0)
        {
            GameMaster.GameOver();

            PlayerPrefs.SetInt(LIVES_COUNT_SAVES_ID, 0);
            onLifeLost?.Invoke(currentLivesCount);
        }
        else
        { 
            currentLivesCount--;

            PlayerPrefs.SetInt(LIVES_COUNT_SAVES_ID, currentLivesCount);
            onLifeLost?.Invoke(currentLivesCount);
            onLifeCountChanged?.Invoke();
        }
    }

    public static void AddLife(int amount)
    {
        currentLivesCount += amount;


        PlayerPrefs.SetInt(LIVES_COUNT_SAVES_ID, currentLivesCount);
        onLifeGained?.Invoke(currentLivesCount);
        onLifeCountChanged?.Invoke();
    }

    public static void RemoveLife(int amount)
    {
        currentLivesCount -= amount;

        PlayerPrefs.SetInt(LIVES_COUNT_SAVES_ID, currentLivesCount);
        onLifeLost?.Invoke(currentLivesCount);
        onLifeCountChanged?.Invoke();
    }

    public static void SetLivesCount(int count)
    {
        // Setting the current value raises no events and saves nothing.
        if (currentLivesCount == count) return;

        if (currentLivesCount > count)
        {
            currentLivesCount = count;
            onLifeLost?.Invoke(currentLivesCount);
        }
        else
        {
            currentLivesCount = count;
            onLifeGained?.Invoke(currentLivesCount);
        }

        PlayerPrefs.SetInt(LIVES_COUNT_SAVES_ID, currentLivesCount);
        onLifeCountChanged?.Invoke();
    }

}
