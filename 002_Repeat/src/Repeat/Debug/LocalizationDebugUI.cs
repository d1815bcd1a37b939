/*
 * Lists each locale from the localization settings as a button in a draggable window. Pressing one
 * passes its position in that list to LocalizationMaster.SetLocale.
 */
using UnityEngine;
using UnityEngine.Localization.Settings;
using UnityEngine.SceneManagement;

namespace Repeat.Debug
{
	public static class LocalizationDebugUI
	{
		public static Rect windowRect = new Rect(785, 50, 220, 180);
		public static Vector2 scrollOffset;

		public static void RenderLocalizationDebugUI(int id)
		{
			using (new GUILayout.VerticalScope())
			{
				using (var scroll = new GUILayout.ScrollViewScope(scrollOffset))
				{
					scrollOffset = scroll.scrollPosition;
					// The counter advances in step with the locale list, so the index handed over
					// matches the order of AvailableLocales.Locales.
					var index = 0;
					foreach (var locale in LocalizationSettings.AvailableLocales.Locales)
					{
						if (GUILayout.Button(locale.LocaleName))
						{
							LocalizationMaster.SetLocale(index);
						}
						index++;
					}
				}
			}

			GUI.DragWindow();
		}
	}
}
