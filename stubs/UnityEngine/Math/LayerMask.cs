// Stand-in for UnityEngine.LayerMask: a bit mask of layers, names from a fixed layer table.
using System;

namespace UnityEngine
{
    [Serializable]
    public struct LayerMask
    {
        // Unity's built-in layers and the game's own ones (fixed indices for the stand-in).
        static readonly string[] names = new string[32];
        static LayerMask()
        {
            // Player (8), IgnoreAdditionalColliders (13) and LoopableWalls (19) sit where the game's code numbers them.
            string[] l = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "Walls", "Button", "Player", "ButtonCage",
                "CubeThrowable", "DontDeform", "Transparent_OnTop", "IgnoreAdditionalColliders", "WarpEffect", "", "SlideTraverse", "", "", "LoopableWalls" };
            Array.Copy(l, names, l.Length);
        }

        [SerializeField] int m_Mask;
        public int value { get => m_Mask; set => m_Mask = value; }
        public static implicit operator int(LayerMask m) => m.m_Mask;
        public static implicit operator LayerMask(int i) => new LayerMask { m_Mask = i };

        public static int NameToLayer(string name) => string.IsNullOrEmpty(name) ? -1 : Array.IndexOf(names, name);
        public static int GetMask(params string[] layerNames)
        {
            int m = 0;
            foreach (var n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; }
            return m;
        }
    }
}
