/// <summary>
/// Refiller kinds: none, the zero default, then Bouncy and Floaty.
/// </summary>
public enum RefillerType { none, Bouncy, Floaty }
