/// <summary>
/// Declares no members; Lua sees the type through AssetbundlesManagerWrap.
/// </summary>
public class AssetbundlesManager
{
}
