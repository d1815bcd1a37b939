/// <summary>
/// Two head audio states; awake, the zero value, is the default.
/// </summary>
public enum HeadAudioState
{
    awake,
    sleeping
}
