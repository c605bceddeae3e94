/// <summary>
/// Has no members; DragGameMiniEventWrap registers it for Lua by reflection.
/// </summary>
public class DragGameMiniEvent
{
}
