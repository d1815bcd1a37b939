// Stand-in for engine namespaces that the generated AOT code only imports.
namespace UnityEngine.Networking { internal static class Marker { } }
namespace UnityEngine.Experimental.AI { internal static class Marker { } }
namespace UnityEngine.Scripting.APIUpdating { internal static class Marker { } }
