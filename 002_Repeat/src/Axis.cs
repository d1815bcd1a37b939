/// <summary>
/// Axis choice with six members: X, Y, Z, invX, invY, invZ.
/// </summary>
public enum Axis { X, Y, Z, invX, invY, invZ }
