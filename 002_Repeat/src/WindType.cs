/// <summary>
/// Enum declaring no named values; a WindType field defaults to 0.
/// </summary>
public enum WindType { }
