/// <summary>
/// Declares a class with no fields, properties or methods.
/// </summary>
public class FacebookManager
{
}
