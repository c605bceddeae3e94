/// <summary>
/// Declares no members; XucXacWrap exposes the type to Lua.
/// </summary>
public class XucXac
{
}
