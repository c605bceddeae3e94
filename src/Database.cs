/// <summary>
/// The signed-in user: ids, display name, game token and playing info. The playing info stays
/// null until someone signs in.
/// </summary>
public class Database
{
    public static Database Instance = new Database();

    public string uid;
    public string displayname;
    public string gameToken;
    public UserPlayingInfo userPlayingInfo;

    public UserPlayingInfo UserInfo()
    {
        return this.userPlayingInfo;
    }
}
