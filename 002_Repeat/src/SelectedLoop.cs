/// <summary>
/// Which loop axis, if any, is selected; None is value 0.
/// </summary>
public enum SelectedLoop
{
    None,
    LeftRight,
    UpDown,
    ForwardBack
}
