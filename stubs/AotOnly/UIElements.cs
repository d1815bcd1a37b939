// Stand-in for the UI Toolkit assets the generated AOT code names (names only).
namespace UnityEngine.UIElements
{
    public class PanelTextSettings : ScriptableObject { }
    public class StyleSheet : ScriptableObject { }
    public class ThemeStyleSheet : StyleSheet { }
    public class VectorImage : ScriptableObject { }
    public class VisualTreeAsset : ScriptableObject { }
}
