using Sfs2X.Entities;

/// <summary>
/// A SmartFox room in the game's room list, with the detail read from it.
/// </summary>
public class ESRoom
{
    public Room room;
    public ESRoomDetail esRoomDetail;

    public ESRoom(Room room)
    {
        this.room = room;
        this.esRoomDetail = new ESRoomDetail(room);
    }

    public int GetMaxPlayer()
    {
        return this.room.MaxUsers;
    }

    /// <summary>
    /// Lower minimum money first; rooms with the same minimum by id.
    /// </summary>
    public int CompareTo(ESRoom other)
    {
        int byMoney = this.esRoomDetail.GetMinMoney().CompareTo(other.esRoomDetail.GetMinMoney());
        return byMoney != 0 ? byMoney : this.room.Id.CompareTo(other.room.Id);
    }
}
