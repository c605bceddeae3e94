using Sfs2X.Entities;

/// <summary>
/// What the game reads from a SmartFox room: whether it has a password, and its "isLock" and
/// "minMoney" room variables (unlocked and no minimum when missing).
/// </summary>
public class ESRoomDetail
{
    public bool hassPass;
    public bool isLock;
    public double minMoney;

    public ESRoomDetail(Room room)
    {
        this.hassPass = room.IsPasswordProtected;
        this.isLock = room.ContainsVariable("isLock") && room.GetVariable("isLock").GetBoolValue();
        this.minMoney = room.ContainsVariable("minMoney") ? room.GetVariable("minMoney").GetDoubleValue() : 0;
    }

    public double GetMinMoney()
    {
        return this.minMoney;
    }
}
