/// <summary>
/// Five controller kinds; keyboard is the zero default.
/// </summary>
public enum ControllerType { keyboard, gamepad, playstation, xbox, nintendo }
