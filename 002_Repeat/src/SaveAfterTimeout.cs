/*
 * Debounces game saves. Each coin pickup or achievement marks the game unsaved and restarts the
 * timer. A player-loop update saves once no new trigger has arrived for delayBeforeSave seconds.
 */
using System;
using Repeat.Achievements;
using Repeat.SaveSystem;
using UnityEngine;

public static class SaveAfterTimeout
{
	private static float lastTriggerTime = float.MinValue;
	private static float delayBeforeSave = 2;

	private static bool hasSaved = true;

	[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
	private static void Initialize()
	{

		PlayerLoopHelper.RegisterUpdate(Update, typeof(SaveAfterTimeout));

		SceneSystem.OnSceneChangeFinished += () =>
		{
			// Resetting to MinValue makes any pending save run on the next update, because the
			// elapsed time becomes huge.
			lastTriggerTime = float.MinValue;
		};
		CoinManager.onCoinPickedUp += OnCoinPickup;
		AchievementSystem.OnAchievementCollected += OnAchievementCollected;
	}

	private static void OnCoinPickup(Coin instance)
	{
		hasSaved = false;
		lastTriggerTime = Time.time;
	}

	private static void OnAchievementCollected(Data data)
	{
		hasSaved = false;
		lastTriggerTime = Time.time;
	}

	private static async void Update()
	{
		if (hasSaved)
			return;

		if (Time.time - lastTriggerTime > delayBeforeSave)
		{
			// The flag is set before the await, so later frames do not start a second save. A
			// trigger during the save clears the flag and schedules another save.
			hasSaved = true;
			float start = Time.realtimeSinceStartup;
			await GameSave.Save();
			Debug.Log($"GameSave invoked from SaveAfterTimeout took {(Time.realtimeSinceStartup - start) * 1000}ms");

		}
	}
}
