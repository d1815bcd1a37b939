/// <summary>
/// Three slide kinds, numbered 0 (tube) to 2 (uRamp).
/// </summary>
public enum SlideType { tube, plane, uRamp }
