/*
 * Declares XOLuaSkeletonAsset with no members; its wrap registers the type for Lua.
 */
namespace XOLua
{
    public class XOLuaSkeletonAsset
    {
    }
}
