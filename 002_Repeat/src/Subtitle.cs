/// <summary>
/// One subtitle line: an id, its text and a time value.
/// </summary>
[System.Serializable]
public class Subtitle
{
    public string id;
    public string text;
    public float time;
}
