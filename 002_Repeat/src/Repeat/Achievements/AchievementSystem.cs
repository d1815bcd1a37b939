/*
 * Tracks which achievement assets the player has collected. Before the first scene loads,
 * Initialize loads every Data under Resources/Achievements and rebuilds the collected set from
 * their PlayerPrefs flags. Collecting by codename looks the asset up, then records it once: a
 * saved PlayerPrefs flag, a Steam stat write when Steam is initialized, and the
 * OnAchievementCollected event. Clearing removes the flag and the Steam achievement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Steamworks;
using UnityEngine;

namespace Repeat.Achievements
{
	// Collected achievements are kept in PlayerPrefs (one key per codename) and reported to Steam.
	public static class AchievementSystem
	{
		public static event Action<Data> OnAchievementCollected;

		public static readonly HashSet<Data> CollectedAchievements = new HashSet<Data>();

		static Data[] availableAchievements = new Data[0];
		public static IEnumerable<Data> AvailableAchievements => availableAchievements;

		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
		static void Initialize()
		{
			availableAchievements = Resources.LoadAll<Data>("Achievements");
			CollectedAchievements.Clear();
			foreach (var data in availableAchievements)
			{
				// A missing key reads as 0, so only flags saved as 1 count as collected.
				if (PlayerPrefs.GetInt(Key(data)) == 1)
				{
					CollectedAchievements.Add(data);
				}
			}
		}

		static string Key(Data data) => "achievement_" + data.codename;

		public static void NotifyAchievementCollected(string codename)
		{
			var data = availableAchievements.FirstOrDefault(d => d.codename == codename);
			if (data == null)
			{
				UnityEngine.Debug.LogWarning($"AchievementSystem: no achievement {codename}");
				return;
			}

			NotifyAchievementCollected(data);
		}

		public static void NotifyAchievementCollected(Data data)
		{
			// HashSet.Add returns false for a duplicate, so collecting again saves nothing and
			// raises no event.
			if (!CollectedAchievements.Add(data))
			{
				return;
			}

			PlayerPrefs.SetInt(Key(data), 1);
			PlayerPrefs.Save();
			if (SteamManager.Initialized)
			{
				SteamUserStats.SetAchievement(data.codename);
				SteamUserStats.StoreStats();
			}

			OnAchievementCollected?.Invoke(data);
		}

		public static void ClearAchievement(Data data)
		{
			CollectedAchievements.Remove(data);
			PlayerPrefs.DeleteKey(Key(data));
			PlayerPrefs.Save();
			if (SteamManager.Initialized)
			{
				SteamUserStats.ClearAchievement(data.codename);
				SteamUserStats.StoreStats();
			}
		}

		public static void ClearAllAchievements()
		{
			foreach (var data in availableAchievements)
			{
				ClearAchievement(data);
			}
		}
	}
}
