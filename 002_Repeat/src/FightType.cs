/// <summary>
/// Four fight kinds; annoying is the zero default.
/// </summary>
public enum FightType { annoying, direct, opposite, manual }
