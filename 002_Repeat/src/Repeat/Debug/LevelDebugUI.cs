/*
 * Shows a draggable window with one button per scene in the build settings; pressing a button
 * loads that scene through SceneSystem. Scene paths are gathered once and cached in a static
 * array. Paths containing any ignore-list entry are dropped.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Repeat.Debug
{
	public static class LevelDebugUI
	{
		public static Rect windowRect = new Rect(400, 50, 360, 330);
		public static Vector2 scrollOffset;

		public static void RenderLevelDebugUI(int id)
		{
			ResolveLevels();
			using (new GUILayout.VerticalScope())
			{
				GUILayout.Label("Levels available in build:");

				using (var scroll = new GUILayout.ScrollViewScope(scrollOffset))
				{
					scrollOffset = scroll.scrollPosition;
					foreach (var level in scenes)
					{
						// Turns a path into a readable label, e.g.
						// "Assets/Scenes/World/Intro.unity" becomes "World/Intro", then "World ::
						// Intro".
						var label = level.Replace("Assets/Scenes/", "").Replace(".unity", "").Replace("/", " :: ");
						if (GUILayout.Button(label))
						{
							SceneSystem.GoTo(level);
						}
					}
				}
			}

			GUI.DragWindow();
		}

		public static string[] scenes    = null;
		public static string[] ignoreList = new string[]
		{
			"System",
		};
		private static void ResolveLevels(bool force = false)
		{
			// The list is cached after the first call; passing force rebuilds it.
			if (scenes != null && !force)
				return;

			var list = new List<string>();
			for (int i = 0; i < SceneManager.sceneCountInBuildSettings; i++)
			{
				string scenePath = SceneUtility.GetScenePathByBuildIndex(i);

				bool ignore = false;

				// An exact match is skipped early; the substring loop below would drop it too.
				if (ignoreList.Contains(scenePath))
				{
					continue;
				}

				foreach (var item in ignoreList)
				{
					// This is a substring match, so "System" also drops any path whose folder or
					// scene name contains that text.
					if (scenePath.Contains(item))
					{
						ignore = true;
						break;
					}
				}

				if (!ignore)
					list.Add(scenePath);
			}

			scenes = list.ToArray();
		}


	}
}
