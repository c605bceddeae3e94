/// <summary>
/// Declares no members; WebServiceControllerWrap exposes the type to Lua.
/// </summary>
public class WebServiceController
{
}
