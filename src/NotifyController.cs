/// <summary>
/// Holds only the memberless TypeNotify enum; each of the two types has its own Lua wrap.
/// </summary>
public class NotifyController
{
    public enum TypeNotify
    {
    }
}
