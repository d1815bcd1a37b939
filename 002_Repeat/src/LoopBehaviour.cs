/// <summary>
/// Two choices: activeInLoop, the zero default, or inactiveInLoop.
/// </summary>
public enum LoopBehaviour { activeInLoop, inactiveInLoop }
