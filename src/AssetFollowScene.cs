/// <summary>
/// Declares no members; AssetFollowSceneWrap registers the type for Lua.
/// </summary>
public class AssetFollowScene
{
}
