/// <summary>
/// Camera effect kinds; none is the zero default, then death, overInflation.
/// </summary>
public enum CameraFxType { none, death, overInflation }
