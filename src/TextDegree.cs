/// <summary>
/// Has no members; TextDegreeWrap registers the type for Lua by reflection.
/// </summary>
public class TextDegree
{
}
