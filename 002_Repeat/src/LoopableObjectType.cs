/// <summary>
/// Three kinds: scale, the zero default, customObjects and multiplyObject.
/// </summary>
public enum LoopableObjectType { scale, customObjects, multiplyObject }
