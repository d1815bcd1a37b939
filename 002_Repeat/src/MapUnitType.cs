/// <summary>
/// Three map unit kinds: level, the zero default, point, through.
/// </summary>
public enum MapUnitType { level, point, through }
