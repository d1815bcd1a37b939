// Stand-in for TextCore's glyph types the generated AOT code names (names only).
namespace UnityEngine.TextCore
{
    public class Glyph { }
    public struct GlyphMetrics { }
    public struct GlyphRect { }
}
