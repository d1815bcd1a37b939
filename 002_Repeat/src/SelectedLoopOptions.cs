/// <summary>
/// Combinable loop-axis bits 0 to 2; All is their union, 7.
/// </summary>
[System.Flags]
public enum SelectedLoopOptions
{
    LeftRight = 1 << 0,
    UpDown = 1 << 1,
    ForwardBack = 1 << 2,
    All = LeftRight | UpDown | ForwardBack
}
