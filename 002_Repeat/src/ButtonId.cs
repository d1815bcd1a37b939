/// <summary>
/// Enum with no members; a variable of it only holds zero.
/// </summary>
public enum ButtonId { }
