/// <summary>
/// Declares no members; MenuMiniGameWrap exposes the type to Lua.
/// </summary>
public class MenuMiniGame
{
}
