/// <summary>
/// Declares no members; Lua reaches the type through RunSlotBackgroundWrap.
/// </summary>
public class RunSlotBackground
{
}
