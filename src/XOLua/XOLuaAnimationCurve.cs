/*
 * Declares XOLuaAnimationCurve in XOLua with no members; Lua reaches it through its reflection
 * wrap.
 */
namespace XOLua
{
    public class XOLuaAnimationCurve
    {
    }
}
