/*
 * Draws a draggable debug window listing every available achievement with its collected state.
 * Buttons let the user collect or clear each one, or clear them all, through the achievement
 * system.
 */
using UnityEngine;

namespace Repeat.Debug
{
	public static class AchievementDebugUI
	{
   		/// <summary>
   		/// The window rect persists here between frames; the host assigns the rect returned by
   		/// GUI.Window back to it, so dragging sticks.
   		/// </summary>
   		public static Rect windowRect = new Rect(1030, 50, 400, 250);
   		public static Vector2 scrollOffset;

		public static void RenderUI(int id)
        {
			using(var scroll = new GUILayout.ScrollViewScope(scrollOffset))
			{
				// The scope is rebuilt every frame, so storing its position back is what keeps the
				// scroll offset between OnGUI calls.
				scrollOffset = scroll.scrollPosition;
				if(GUILayout.Button("Clear all"))
				{
					Achievements.AchievementSystem.ClearAllAchievements();
				}
				foreach(var achievement in Achievements.AchievementSystem.AvailableAchievements)
				{
					using(new GUILayout.HorizontalScope())
					{
						GUILayout.Label(Achievements.AchievementSystem.CollectedAchievements.Contains(achievement)? "Yes" : "No", GUILayout.Width(30f));
						GUILayout.Label(achievement.codename, GUILayout.Width(200f));

						if(GUILayout.Button("Collect"))
						{
							Achievements.AchievementSystem.NotifyAchievementCollected(achievement);
						}

						if(GUILayout.Button("Clear"))
						{
							Achievements.AchievementSystem.ClearAchievement(achievement);
						}
					}
				}
			}
			GUI.DragWindow();
		}
	}
}
