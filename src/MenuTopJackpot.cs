/// <summary>
/// Has no members of its own; MenuTopJackpotWrap registers it for Lua.
/// </summary>
public class MenuTopJackpot
{
}
