/// <summary>
/// Declares no members; XOButtonKeyboardWrap exposes it to Lua.
/// </summary>
public class XOButtonKeyboard
{
}
