// Stand-in for Visual Scripting's serialized property providers: editor-side holders the generated code declares per type.
using System;

namespace Unity.VisualScripting
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SerializedPropertyProviderAttribute : Attribute
    {
        public SerializedPropertyProviderAttribute(Type propertyType) { }
    }

    public class SerializedPropertyProvider<T> : UnityEngine.ScriptableObject { }
}
