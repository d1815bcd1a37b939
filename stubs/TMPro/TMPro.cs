// Stand-in for TextMeshPro: text components keep their text, colour and style; no glyphs are laid out.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    [Flags] public enum FontStyles { Normal = 0, Bold = 1, Italic = 2, Underline = 4, LowerCase = 8, UpperCase = 16, SmallCaps = 32, Strikethrough = 64, Superscript = 128, Subscript = 256, Highlight = 512 }
    public enum HorizontalAlignmentOptions { Left = 1, Center = 2, Right = 4, Justified = 8, Flush = 16, Geometry = 32 }
    public enum VerticalAlignmentOptions { Top = 256, Middle = 512, Bottom = 1024, Baseline = 2048, Geometry = 4096, Capline = 8192 }
    /// <summary>
    /// Only seven of TextMeshPro's alignments exist here; each value is a vertical flag plus a
    /// horizontal one, as in TextMeshPro: Left is Middle 512 plus Left 1, so 513.
    /// </summary>
    public enum TextAlignmentOptions { TopLeft = 257, Top = 258, Center = 514, Left = 513, Right = 516, BottomLeft = 1025, Bottom = 1026 }

    public abstract class TMP_Text : MaskableGraphic
    {
        [SerializeField] protected string m_text = "";
        [field: SerializeField] public FontStyles fontStyle { get; set; }
        [field: SerializeField] public float fontSize { get; set; } = 36;
        [field: SerializeField] public TextAlignmentOptions alignment { get; set; } = TextAlignmentOptions.TopLeft;
        /// <summary>
        /// Here the text is only stored; TextMeshPro would also flag its layout and mesh for
        /// rebuild.
        /// </summary>
        public virtual string text { get => m_text; set => m_text = value; }
        public float alpha { get => color.a; set { var c = color; c.a = value; color = c; } }
    }
    public class TextMeshProUGUI : TMP_Text { }
    public class TextMeshPro : TMP_Text { }
    public class TMP_SubMeshUI : MaskableGraphic { }

    public class TMP_Dropdown : Selectable
    {
        [Serializable] public class OptionDataList { }
        [Serializable] public class DropdownEvent : UnityEvent<int> { }
    }

    public class TMP_InputField : Selectable
    {
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        [Serializable] public class SelectionEvent : UnityEvent<string> { }
        [Serializable] public class TextSelectionEvent : UnityEvent<string, int, int> { }
        [Serializable] public class TouchScreenKeyboardEvent : UnityEvent { }
        [SerializeField] string m_Text = "";
        [field: SerializeField] public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        [field: SerializeField] public SubmitEvent onSubmit { get; set; } = new SubmitEvent();
        [field: SerializeField] public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public string text { get => m_Text; set { value ??= ""; if (m_Text == value) return; m_Text = value; onValueChanged.Invoke(value); } }
    }

    // Font-asset data types, named only by the visual scripting AOT code.
    [Serializable] public class TMP_Character { public uint unicode; }
    [Serializable] public class TMP_SpriteCharacter : TMP_Character { public string name; }
    [Serializable] public class TMP_SpriteGlyph { public uint index; }
    [Serializable] public class TMP_Style { public string name; }
    [Serializable] public struct TMP_FontWeightPair { }
    [Serializable] public class TMP_GlyphPairAdjustmentRecord { }
}
