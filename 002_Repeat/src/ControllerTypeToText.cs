/// <summary>
/// Serializable pair of a ControllerType and a text, storable by Unity.
/// </summary>
[System.Serializable]
public class ControllerTypeToText
{
    public ControllerType type;
    public string text;
}
