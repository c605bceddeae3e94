/// <summary>
/// Has no members; Lua sees the type through XOTextValueChangeWrap.
/// </summary>
public class XOTextValueChange
{
}
