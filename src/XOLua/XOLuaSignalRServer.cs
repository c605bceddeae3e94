/*
 * Declares XOLuaSignalRServer with no members; Lua sees it through its reflection wrap.
 */
namespace XOLua
{
    public class XOLuaSignalRServer
    {
    }
}
