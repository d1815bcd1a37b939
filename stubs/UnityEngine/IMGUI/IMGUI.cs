// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, Event): windows run their contents, nothing is drawn; labels' and boxes' strings
// are kept in GUI.drawn for the frame's GUI pass; a host or test clicks a button by queueing its label in GUI.clickNext.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8, Used = 12 }

    public class Event
    {
        public EventType type { get; set; } = EventType.Layout;
        public Vector2 mousePosition { get; set; }
        /// <summary>
        /// This one Layout event stays current through every GUI pass here; Unity sets a new
        /// current event, such as Layout or Repaint, for each OnGUI call.
        /// </summary>
        public static Event current { get; set; } = new Event();
        public void Use() => type = EventType.Used;
    }

    public sealed class GUILayoutOption { }
    public class GUIContent { public string text; public GUIContent(string text = "") { this.text = text; } }
    /// <summary>
    /// The copy constructor copies nothing here, while Unity's takes over the other style's
    /// settings.
    /// </summary>
    public class GUIStyle { public GUIStyle() { } public GUIStyle(GUIStyle other) { } }
    public sealed class GUISkin : ScriptableObject { public GUIStyle label { get; set; } = new GUIStyle(); public GUIStyle button { get; set; } = new GUIStyle(); }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static GUISkin skin { get; set; }
        /// <summary>Host side: the label of the button that reports a click the next time it is asked.</summary>
        public static string clickNext;
        /// <summary>The strings labels and boxes drew in the last GUI pass.</summary>
        public static readonly List<string> drawn = new List<string>();

        internal static bool Clicked(string label)
        {
            if (clickNext == null || clickNext != label) return false;
            clickNext = null;
            return true;
        }
        internal static void Reset() { matrix = Matrix4x4.identity; clickNext = null; drawn.Clear(); Event.current = new Event(); }

        /// <summary>
        /// The window's function runs at once and the rect comes back unchanged, so dragging never
        /// moves a window; the title text is ignored.
        /// </summary>
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { func?.Invoke(id); return clientRect; }
        public static void DragWindow() { }
        public static void DragWindow(Rect position) { }
        public static void BringWindowToFront(int windowID) { }
        public static void FocusWindow(int windowID) { }
        public static bool Button(Rect position, string text) => Clicked(text);
        public static void Label(Rect position, string text) => drawn.Add(text);
        public static void Box(Rect position, string text) => drawn.Add(text);
    }

    public static class GUILayout
    {
        public static bool Button(string text, params GUILayoutOption[] options) => GUI.Clicked(text);
        public static bool Button(GUIContent content, params GUILayoutOption[] options) => GUI.Clicked(content?.text);
        public static void Label(string text, params GUILayoutOption[] options) => GUI.drawn.Add(text);
        public static void Label(GUIContent content, params GUILayoutOption[] options) => GUI.drawn.Add(content?.text);
        public static void Box(string text, params GUILayoutOption[] options) => GUI.drawn.Add(text);
        public static void Space(float pixels) { }
        public static GUILayoutOption Width(float width) => new GUILayoutOption();

        public class HorizontalScope : IDisposable { public HorizontalScope(params GUILayoutOption[] options) { } public void Dispose() { } }
        public class VerticalScope : IDisposable { public VerticalScope(params GUILayoutOption[] options) { } public void Dispose() { } }
        public class ScrollViewScope : IDisposable
        {
            public ScrollViewScope(Vector2 scrollPosition, params GUILayoutOption[] options) { this.scrollPosition = scrollPosition; }
            public Vector2 scrollPosition { get; }
            public void Dispose() { }
        }
    }
}
