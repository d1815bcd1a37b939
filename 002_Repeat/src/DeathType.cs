/// <summary>
/// Three death causes; crystalSpiked is the zero default.
/// </summary>
public enum DeathType { crystalSpiked, dogLaser, foamGlued }
