/// <summary>
/// A parameterless method with no result, for passing as a callback.
/// </summary>
public delegate void CallBack();
