/*
 * Renders the save-system debug window and a slot picker. The Load, Save and Purge buttons each
 * store an action in onSlotSelected and raise isVisible_promptSlot. The host then draws the
 * picker, which hides itself and runs the stored action with the chosen slot. Below the buttons,
 * the window lists the registered serialization handlers in map order and shows the save-system
 * log.
 */
using System.IO;
using System.Text;
using Repeat.SaveSystem;
using UnityEngine;

namespace Repeat.Debug
{
	public static class SaveDebugUI
	{
   		public static Rect saveWindowRect = new Rect(50, 50, 330, 300);

		public static void RenderSaveUI(int id)
		{
			using (new GUILayout.HorizontalScope())
			{
				if (GUILayout.Button("Load game"))
				{
					// The lambda is only stored here; nothing loads until a slot is picked in
					// RenderPromptSlot.
					onSlotSelected = async slot => await GameSave.Load(slot);
					isVisible_promptSlot = true;
				}

				if (GUILayout.Button("Save game"))
				{
					onSlotSelected       = async slot => await GameSave.Save(slot);
					isVisible_promptSlot = true;
				}
			}

			if (GUILayout.Button("Purge"))
			{
				// Purge deletes the slot's file directly instead of going through GameSave;
				// File.Delete does nothing if the file is absent.
				onSlotSelected       = slot => File.Delete(GameSave.GetFileNameForSlot(slot));
				isVisible_promptSlot = true;
			}

			using (new GUILayout.VerticalScope())
			{
				using (var scroll = new GUILayout.ScrollViewScope(scrollOffsetStats))
				{
					scrollOffsetStats = scroll.scrollPosition;
					var statString    = new StringBuilder();
					statString.AppendLine($"Serialization handlers, in order:");

					foreach (var pair in Serialization.SerializationTypeMap)
					{
						statString.AppendFormat(" > {0}\n", pair.Value.GetType().Name);
					}

					GUILayout.Label(statString.ToString());
				}

				using (var scroll = new GUILayout.ScrollViewScope(scrollOffsetLog))
				{
					scrollOffsetLog = scroll.scrollPosition;
					GUILayout.Label(Serialization.saveSystemLog.ToString());
				}
			}

			GUI.DragWindow();
		}

		public static bool isVisible_promptSlot = false;

		/// <summary>
		/// One of the three buttons sets this before raising the prompt flag, and RenderPromptSlot
		/// invokes it.
		/// </summary>
		static System.Action<uint> onSlotSelected;

		public static void RenderPromptSlot(int id)
		{
			// Offers slots 0 to 9.
			for (uint i = 0; i < 10; i++)
			{
				if (GUILayout.Button($"Slot {i}"))
				{
					// The flag is cleared before the action runs, so the picker closes even if the
					// action throws.
					isVisible_promptSlot = false;
					onSlotSelected(i);
				}
			}

			GUILayout.Space(10);

			if (GUILayout.Button("Cancel"))
			{
				isVisible_promptSlot = false;
			}
		}

		public static Vector2 scrollOffsetLog;
		public static Vector2 scrollOffsetStats;
	}
}
