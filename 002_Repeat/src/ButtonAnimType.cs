/// <summary>
/// Three button animation kinds; once is the zero default.
/// </summary>
public enum ButtonAnimType { once, toggle, hold }
