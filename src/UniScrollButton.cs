/// <summary>
/// Has no members; Lua sees the type through UniScrollButtonWrap.
/// </summary>
public class UniScrollButton
{
}
