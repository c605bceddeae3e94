/*
 * Declares XOLuaAnimationData with no members; XOLuaXOLuaAnimationDataWrap registers it for Lua.
 */
namespace XOLua
{
    public class XOLuaAnimationData
    {
    }
}
