/*
 * Hosts all debug windows in one persistent object, created automatically after the first scene
 * loads. The Home key toggles visibility. While visible, OnGUI frees the cursor, scales the GUI by
 * screen DPI and draws the save, level, localization and achievement windows. It writes each
 * returned rect back, so dragged positions persist.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.Localization.Settings;
using UnityEngine.SceneManagement;

namespace Repeat.Debug
{
	public class SharedDebugUI : MonoBehaviour
	{
		public static SharedDebugUI Instance;
		public bool isVisible;

		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
		private static void SpawnInRuntime()
		{
			var o = new GameObject("[SHARED DEBUG UI]", typeof(SharedDebugUI));
			// The object survives scene changes, so one instance keeps its visibility and window
			// positions across levels.
			DontDestroyOnLoad(o);
			Instance = o.GetComponent<SharedDebugUI>();
		}

		private void Update()
		{
			if (Keyboard.current.homeKey.wasPressedThisFrame)
			{
				isVisible = !isVisible;
			}
		}

		void OnGUI()
		{
			if (!isVisible) return;

			Cursor.visible   = true;
			Cursor.lockState = CursorLockMode.None;

			var matrix = GUI.matrix;
			// The scale is relative to 96 DPI, so a 192 DPI screen doubles every window. The
			// previous matrix is restored at the end so other OnGUI code is unaffected.
			GUI.matrix = Matrix4x4.Scale(Vector3.one * (Screen.dpi / 96));

			// Window ids 100 to 130 must stay distinct, because IMGUI tracks each window by its
			// id.
			SaveDebugUI.saveWindowRect = GUI.Window(100, SaveDebugUI.saveWindowRect, SaveDebugUI.RenderSaveUI, "Save system");
			if (SaveDebugUI.isVisible_promptSlot)
			{
				var child = new Rect(SaveDebugUI.saveWindowRect);
				child.width  = 250;
				child.height = 320;
				// Centers the picker over the save window: with the default 330x300 rect at
				// (50,50), x becomes 50+165-125=90 and y becomes 50+150-160=40.
				child.x      += (SaveDebugUI.saveWindowRect.width / 2) - (child.width / 2);
				child.y      += (SaveDebugUI.saveWindowRect.height / 2) - (child.height / 2);

				GUI.Window(101, child, SaveDebugUI.RenderPromptSlot, "Select slot");
				// The picker is raised and focused every frame so it stays above the save window
				// while open.
				GUI.BringWindowToFront(101);
				GUI.FocusWindow(101);
			}

			LevelDebugUI.windowRect = GUI.Window(110, LevelDebugUI.windowRect, LevelDebugUI.RenderLevelDebugUI, "Levels");

			LocalizationDebugUI.windowRect = GUI.Window(120, LocalizationDebugUI.windowRect, LocalizationDebugUI.RenderLocalizationDebugUI,
				"Localization");

			AchievementDebugUI.windowRect = GUI.Window(130, AchievementDebugUI.windowRect, AchievementDebugUI.RenderUI, "Achievements");

			GUI.matrix = matrix;
		}
	}
}
