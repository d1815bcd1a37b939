// Stand-in for Visual Scripting's serializer and expression namespaces, which the generated code only imports.
namespace Unity.VisualScripting.FullSerializer { internal static class Marker { } }
namespace Unity.VisualScripting.FullSerializer.Internal { internal static class Marker { } }
namespace Unity.VisualScripting.Dependencies.NCalc { internal static class Marker { } }
