/*
 * Wraps server Room objects as ESRoom entries with duplicate room ids removed. It can sort them
 * with ESRoom's own comparison and can filter for rooms that are open, unlocked, not full and
 * within a coin balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sfs2X.Entities;

public class ESRoomList
{
    public List<ESRoom> rooms;

    public ESRoomList(List<Room> sfsRooms)
    {
        rooms = new List<ESRoom>();
        for (int i = 0; i < sfsRooms.Count; i++)
        {
            ESRoom esRoom = new ESRoom(sfsRooms[i]);
            rooms.Add(esRoom);
        }

        // GroupBy keeps groups in first-seen order and First keeps the earliest entry, so ids 5,
        // 7, 5 become 5, 7.
        rooms = rooms.GroupBy(a => a.room.Id).Select(b => b.First()).ToList();
    }

    public void Reset()
    {
        if (rooms != null && rooms.Count > 0)
        {
            rooms.Clear();
        }
    }

    public void SortListRoom()
    {
        rooms.Sort(delegate (ESRoom c1, ESRoom c2) { return c1.CompareTo(c2); });
    }

    public List<ESRoom> FindRooms1(double userCoin)
    {
        // Both tests are strict: a room whose UserCount equals GetMaxPlayer, or whose minimum
        // money equals userCoin, is left out.
        return rooms.FindAll(x => !x.esRoomDetail.hassPass && !x.esRoomDetail.isLock && x.room.UserCount < x.GetMaxPlayer() && x.esRoomDetail.GetMinMoney() < userCoin).ToList();
    }
}
