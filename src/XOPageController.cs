/// <summary>
/// Declares no members; XOPageControllerWrap registers it for Lua.
/// </summary>
public class XOPageController
{
}
