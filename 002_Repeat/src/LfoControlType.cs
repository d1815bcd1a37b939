/// <summary>
/// Single member, crystalRendererColor, which is also the zero default.
/// </summary>
public enum LfoControlType { crystalRendererColor }
