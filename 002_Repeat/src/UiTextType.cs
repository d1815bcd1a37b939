/// <summary>
/// Two UI prompt kinds: ButtonClick (0) and ButtonHold (1).
/// </summary>
public enum UiTextType { ButtonClick, ButtonHold }
