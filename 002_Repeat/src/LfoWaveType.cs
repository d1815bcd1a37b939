/// <summary>
/// One wave shape, Sine, which is also the default value.
/// </summary>
public enum LfoWaveType { Sine }
