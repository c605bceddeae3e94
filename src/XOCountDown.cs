/// <summary>
/// Declares no members; Lua reaches it through XOCountDownWrap.
/// </summary>
public class XOCountDown
{
}
