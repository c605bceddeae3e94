/// <summary>
/// Declares no members; UIProgressBarWrap registers it for Lua.
/// </summary>
public class UIProgressBar
{
}
