/// <summary>
/// Four compass directions plus none, which is the zero default.
/// </summary>
public enum MapDirection { none, north, east, south, west }
