/// <summary>
/// One line of the in-game chat: who sent it and what was said.
/// </summary>
public class ChatData
{
    public string displayName;
    public string chat;
}
