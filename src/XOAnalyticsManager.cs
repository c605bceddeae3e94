/// <summary>
/// Declares no members; XOAnalyticsManagerWrap registers it for Lua.
/// </summary>
public class XOAnalyticsManager
{
}
