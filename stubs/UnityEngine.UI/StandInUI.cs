// Stand-in driver hook: clears the UI, IMGUI and localization state on StandIn.Reset.
namespace UnityEngine
{
    public static partial class StandIn
    {
        static partial void ResetUI()
        {
            EventSystems.EventSystem.ResetAll();
            UI.Selectable.ResetAll();
            GUI.Reset();
            Gizmos.Reset();
            Localization.Settings.LocalizationSettings.Reset();
        }
    }
}
