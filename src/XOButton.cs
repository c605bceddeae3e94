/// <summary>
/// Has no members; Lua sees the type through XOButtonWrap.
/// </summary>
public class XOButton
{
}
