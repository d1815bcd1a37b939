// Stand-in for uGUI's layout and canvas helpers (ScrollRect, layout groups, fitters, CanvasScaler, GraphicRaycaster): keep settings, lay nothing out.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
        [field: SerializeField] public RectTransform content { get; set; }
        [field: SerializeField] public RectTransform viewport { get; set; }
        [field: SerializeField] public bool horizontal { get; set; } = true;
        [field: SerializeField] public bool vertical { get; set; } = true;
        [field: SerializeField] public Scrollbar verticalScrollbar { get; set; }
        /// <summary>
        /// Only stored: setting it moves no content, and reading it does not follow the content,
        /// unlike uGUI's ScrollRect.
        /// </summary>
        [field: SerializeField] public Vector2 normalizedPosition { get; set; }
        [field: SerializeField] public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();
    }

    public abstract class LayoutGroup : UIBehaviour { }
    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup { [field: SerializeField] public float spacing { get; set; } }
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class GridLayoutGroup : LayoutGroup { [field: SerializeField] public Vector2 cellSize { get; set; } = new Vector2(100, 100); }
    public class LayoutElement : UIBehaviour { [field: SerializeField] public bool ignoreLayout { get; set; } }
    public class ContentSizeFitter : UIBehaviour { }
    public class AspectRatioFitter : UIBehaviour { [field: SerializeField] public float aspectRatio { get; set; } = 1; }
    public class CanvasScaler : UIBehaviour { [field: SerializeField] public Vector2 referenceResolution { get; set; } = new Vector2(800, 600); }
    public class GraphicRaycaster : BaseRaycaster { }
}
