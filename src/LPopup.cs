/// <summary>
/// A UILayer subclass that adds no members; LPopupWrap registers it for Lua.
/// </summary>
public class LPopup : UILayer
{
}
