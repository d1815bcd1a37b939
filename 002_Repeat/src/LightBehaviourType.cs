/// <summary>
/// One light behaviour, flicker, which is also the default value.
/// </summary>
public enum LightBehaviourType { flicker }
