// Stand-in for Unity's UIModule (Canvas, CanvasGroup, CanvasRenderer, RectTransform): keeps state, draws nothing.
namespace UnityEngine
{
    /// <summary>
    /// Canvas, CanvasGroup and CanvasRenderer only hold the values set on them, with a CanvasGroup
    /// opaque and interactable by default. RectTransform works out its rect and anchoredPosition
    /// from anchors, sizeDelta and pivot against the parent's rect, or against a zero rect when the
    /// parent is not a RectTransform.
    /// </summary>
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public class Canvas : Behaviour
    {
        [field: SerializeField] public Camera worldCamera { get; set; }
        [field: SerializeField] public RenderMode renderMode { get; set; }
        [field: SerializeField] public int sortingOrder { get; set; }
        /// <summary>
        /// Does nothing here, while Unity rebuilds pending canvas layout and geometry.
        /// </summary>
        public static void ForceUpdateCanvases() { }
    }

    public class CanvasGroup : Behaviour
    {
        [field: SerializeField] public float alpha { get; set; } = 1;
        [field: SerializeField] public bool interactable { get; set; } = true;
        [field: SerializeField] public bool blocksRaycasts { get; set; } = true;
        [field: SerializeField] public bool ignoreParentGroups { get; set; }
    }

    public class CanvasRenderer : Component
    {
        Color c = Color.white;
        [field: SerializeField] public bool cull { get; set; }
        public Color GetColor() => c;
        public void SetColor(Color color) => c = color;
        public float GetAlpha() => c.a;
    }

    // Layout is Unity's: the rect follows anchors, size and pivot inside the parent's rect.
    public class RectTransform : Transform
    {
        [field: SerializeField] public Vector2 anchorMin { get; set; } = new Vector2(.5f, .5f);
        [field: SerializeField] public Vector2 anchorMax { get; set; } = new Vector2(.5f, .5f);
        [field: SerializeField] public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        [field: SerializeField] public Vector2 pivot { get; set; } = new Vector2(.5f, .5f);

        Rect ParentRect => parent is RectTransform p ? p.rect : new Rect(0, 0, 0, 0);
        Vector2 AnchorRef { get { var r = ParentRect; return r.position + Vector2.Scale(anchorMin + Vector2.Scale(anchorMax - anchorMin, pivot), r.size); } }

        public Rect rect
        {
            get { var size = sizeDelta + Vector2.Scale(anchorMax - anchorMin, ParentRect.size); return new Rect(-Vector2.Scale(pivot, size), size); }
        }
        public Vector2 anchoredPosition
        {
            get => (Vector2)localPosition - AnchorRef;
            set { var p = value + AnchorRef; localPosition = new Vector3(p.x, p.y, localPosition.z); }
        }
        public Vector2 offsetMin
        {
            get => anchoredPosition - Vector2.Scale(sizeDelta, pivot);
            set { var d = value - offsetMin; sizeDelta -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - pivot); }
        }
        public Vector2 offsetMax
        {
            get => anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot);
            set { var d = value - offsetMax; sizeDelta += d; anchoredPosition += Vector2.Scale(d, pivot); }
        }
    }
}
