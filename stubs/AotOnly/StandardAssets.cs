// Stand-in for the Standard Assets nested types the generated AOT code names (names only).
namespace UnityStandardAssets.CrossPlatformInput
{
    public class TiltInput : UnityEngine.MonoBehaviour { public class AxisMapping { } }
}
namespace UnityStandardAssets.Utility
{
    public class AutoMobileShaderSwitch : UnityEngine.MonoBehaviour { public class ReplacementList { } }
    public class TimedObjectActivator : UnityEngine.MonoBehaviour { public class Entries { } }
    public class WaypointCircuit : UnityEngine.MonoBehaviour { public class WaypointList { } }
}
