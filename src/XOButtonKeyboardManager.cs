/// <summary>
/// Has no members; XOButtonKeyboardManagerWrap registers the type for Lua.
/// </summary>
public class XOButtonKeyboardManager
{
}
