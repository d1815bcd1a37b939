// Stand-in for uGUI's graphics (Graphic, Image, RawImage, Text, Mask): keep colours, sprites and text; cross-fades tween the CanvasRenderer's colour over time.
using System;
using System.Collections;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] Color m_Color = Color.white;
        [field: SerializeField] public bool raycastTarget { get; set; } = true;
        public virtual Color color { get => m_Color; set => m_Color = value; }

        public CanvasRenderer canvasRenderer
        {
            get { var r = GetComponent<CanvasRenderer>(); return r != null ? r : gameObject.AddComponent<CanvasRenderer>(); }
        }

        Coroutine tween;
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) =>
            CrossFadeColor(new Color(1, 1, 1, alpha), duration, ignoreTimeScale, true, false);
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) =>
            CrossFadeColor(targetColor, duration, ignoreTimeScale, useAlpha, true);
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB)
        {
            if (!useRGB && !useAlpha) return;
            var r = canvasRenderer;
            var from = r.GetColor();
            var to = new Color(useRGB ? targetColor.r : from.r, useRGB ? targetColor.g : from.g, useRGB ? targetColor.b : from.b, useAlpha ? targetColor.a : from.a);
            if (tween != null) StopCoroutine(tween);
            tween = null;
            if (duration <= 0 || !gameObject.activeInHierarchy) { r.SetColor(to); return; }
            tween = StartCoroutine(Tween(r, from, to, duration, ignoreTimeScale));
        }
        static IEnumerator Tween(CanvasRenderer r, Color from, Color to, float duration, bool unscaled)
        {
            for (float t = 0; t < duration;)
            {
                // Waits a frame before each step, so the first colour change shows a frame later
                // than in uGUI's tween runner, which applies a step before it yields.
                yield return null;
                t += unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
                r.SetColor(Color.Lerp(from, to, t / duration));
            }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
        [Serializable] public class CullStateChangedEvent : UnityEvent<bool> { }
        [field: SerializeField] public bool maskable { get; set; } = true;
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        [field: SerializeField] public Sprite sprite { get; set; }
        [field: SerializeField] public Type type { get; set; }
        /// <summary>
        /// Stores any value; uGUI's Image clamps fillAmount to the range 0 to 1.
        /// </summary>
        [field: SerializeField] public float fillAmount { get; set; } = 1;
    }

    public class RawImage : MaskableGraphic
    {
        [field: SerializeField] public Texture texture { get; set; }
    }

    [Serializable] public class FontData { public int fontSize = 14; public bool richText = true; }

    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";
        [field: SerializeField] public int fontSize { get; set; } = 14;
        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
    }

    public class Mask : UIBehaviour { [field: SerializeField] public bool showMaskGraphic { get; set; } = true; }
}
