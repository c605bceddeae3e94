/// <summary>
/// Pairs a notification's text with its NotifyController.TypeNotify kind.
/// </summary>
public class NotifyItemData
{
    public NotifyController.TypeNotify type;
    public string content;
}
