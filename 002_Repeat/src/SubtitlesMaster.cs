/// <summary>
/// Holds one shared CubeCanvasMaster reference for static access.
/// </summary>
public static class SubtitlesMaster
{
    public static CubeCanvasMaster canvasMaster;
}
