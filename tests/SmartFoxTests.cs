using System;
using System.Collections.Generic;
using System.Linq;
using Sfs2X;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using Sfs2X.Requests;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class SmartFoxTests
{
    static SFSRoom MakeRoom(int id, double minMoney, int users = 0, int maxUsers = 4)
    {
        SFSRoom room = new SFSRoom(id, "room" + id);
        room.UserCount = users;
        room.MaxUsers = maxUsers;
        room.SetVariable(new SFSRoomVariable("minMoney", minMoney));
        return room;
    }

    [Fact]
    public void RoomListDropsRepeatedIdsSortsAndFindsTheRoomsTheCoinsCanJoin()
    {
        SmartFox sfs = new SmartFox();
        SFSRoom locked = MakeRoom(3, 100);
        locked.SetVariable(new SFSRoomVariable("isLock", true));
        SFSRoom withPassword = MakeRoom(4, 100);
        withPassword.IsPasswordProtected = true;
        SFSRoom open = new SFSRoom(8, "no variables");
        open.MaxUsers = 2;
        foreach (Room room in new Room[] { MakeRoom(1, 500, 3), MakeRoom(2, 100), MakeRoom(1, 0), locked, withPassword, MakeRoom(5, 100, 4), MakeRoom(6, 1000), open })
        {
            sfs.RoomManager.AddRoom(room);
        }

        ESRoomList list = new ESRoomList(sfs.RoomManager.GetRoomList());
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 8 }, list.rooms.Select(r => r.room.Id));
        Assert.Equal(500, list.rooms[0].esRoomDetail.GetMinMoney());

        list.SortListRoom();
        Assert.Equal(new[] { 8, 2, 3, 4, 5, 1, 6 }, list.rooms.Select(r => r.room.Id));
        // Locked, password, full (5) and a minimum equal to the coins (6) are left out.
        Assert.Equal(new[] { 8, 2, 1 }, list.FindRooms1(1000).Select(r => r.room.Id));

        List<ESRoom> same = list.rooms;
        list.Reset();
        Assert.Same(same, list.rooms);
        Assert.Empty(list.rooms);
    }

    static UIGameChatController MakeChat(out UILayerSmartfox layer)
    {
        EngineHost.Reset();
        new GameObject("events").AddComponent<EventSystem>();
        Database.Instance = new Database { uid = "u1", displayname = "Ann" };
        layer = new GameObject("layer").AddComponent<UILayerSmartfox>();
        layer.sfs = new SmartFox();
        layer.room = new SFSRoom(9, "table");
        UIGameChatController chat = new GameObject("chat").AddComponent<UIGameChatController>();
        chat.inputChat = new GameObject("input").AddComponent<InputField>();
        chat.txtContent = new GameObject("content").AddComponent<Text>();
        EngineHost.Frame();
        return chat;
    }

    static List<ChatData> History()
    {
        return new List<ChatData> { new ChatData { displayName = "Bob", chat = "hi" } };
    }

    [Fact]
    public void ChatShowsTheHistoryAndSendsTheTypedLineToTheRoom()
    {
        UILayerSmartfox layer;
        UIGameChatController chat = MakeChat(out layer);

        chat.Init(layer, History(), layer.room);
        chat.AddChat(new ChatData { displayName = "Ann", chat = "yo" });
        Assert.Equal("<color=#66CCFF>[Bob]: </color>hi\n<color=#66CCFF>[Ann]: </color>yo", chat.txtContent.text);

        chat.inputChat.text = "hello";
        chat.ButtonChatClickListener();
        PublicMessageRequest sent = Assert.IsType<PublicMessageRequest>(Assert.Single(layer.sfs.SentRequests));
        Assert.Equal("hello", sent.Message);
        Assert.Equal("u1", sent.Params.GetUtfString("uid"));
        Assert.Equal("Ann", sent.Params.GetUtfString("displayname"));
        Assert.Same(layer.room, sent.TargetRoom);
        Assert.Equal("", chat.inputChat.text);
        Assert.Same(chat.inputChat.gameObject, EventSystem.current.currentSelectedGameObject);

        chat.ButtonCloseClickListener();
        Assert.False(chat.gameObject.activeSelf);
        Assert.Equal("", chat.txtContent.text);
    }

    [Fact]
    public void AnEmptyFieldSendsNothingAndInitAfterCloseDoesNotRepeatLines()
    {
        UILayerSmartfox layer;
        UIGameChatController chat = MakeChat(out layer);
        chat.Init(layer, History(), layer.room);

        chat.ButtonChatClickListener();
        Assert.Empty(layer.sfs.SentRequests);

        chat.ButtonCloseClickListener();
        chat.Init(layer, History(), layer.room);
        Assert.True(chat.gameObject.activeSelf);
        Assert.Equal("<color=#66CCFF>[Bob]: </color>hi", chat.txtContent.text);
    }

    [Fact]
    public void PlayerInfoIsReadFromTheServerTracksMoneyAndIsHandedOutByTheDatabase()
    {
        SFSUser user = new SFSUser(7, "ann01");
        user.SetVariable(new SFSUserVariable("displayName", "Ann"));
        user.SetVariable(new SFSUserVariable("money", 1000));
        user.SetVariable(new SFSUserVariable("vipIndex", 2));
        user.SetVariable(new SFSUserVariable("isViewer", true));
        UserPlayingInfo info = new UserPlayingInfo(user);
        Assert.Equal("ann01", info.userName);
        Assert.Equal("Ann", info.displayName);
        Assert.Equal(1000, info.money);
        Assert.Equal(2, info.vipIndex);
        Assert.True(info.isViewer);
        Assert.Null(info.avatar);

        Database.Instance = new Database();
        Assert.Null(Database.Instance.UserInfo());
        Database.Instance.userPlayingInfo = info;
        Assert.Same(info, Database.Instance.UserInfo());

        DateTime seen = info.lastTimeUpdate.AddSeconds(-1);
        info.IncreaseMoney(500);
        info.DecreaseMoney(200);
        Assert.Equal(1300, info.money);
        info.UpdateMoney(50);
        Assert.Equal(50, info.money);
        Assert.True(info.IsNewestUpdate(seen));
        Assert.False(info.IsNewestUpdate(info.lastTimeUpdate));

        SFSObject data = new SFSObject();
        data.PutUtfString("userName", "bob");
        data.PutLong("money", 20);
        data.PutInt("level", 3);
        UserPlayingInfo fromData = new UserPlayingInfo(data);
        Assert.Equal("3", fromData.level);
        info.UpdateInfo(fromData);
        Assert.Equal("bob", info.userName);
        Assert.Equal(20, info.money);
        Assert.Null(info.displayName);
    }

    [Fact]
    public void UpdateInfoFromDataKeepsWhatTheDataLacksWhileSetUserPlayingInfoClearsIt()
    {
        SFSObject data = new SFSObject();
        data.PutUtfString("userName", "bob");
        data.PutDouble("money", 20);
        UserPlayingInfo info = new UserPlayingInfo(data);
        SFSObject change = new SFSObject();
        change.PutDouble("coin", 5.5);
        change.PutNull("userName");

        info.UpdateInfo(change);
        Assert.Equal("bob", info.userName);
        Assert.Equal(20, info.money);
        Assert.Equal(5.5, info.coin);

        info.SetUserPlayingInfo(change);
        Assert.Null(info.userName);
        Assert.Equal(0, info.money);
        Assert.Equal(5.5, info.coin);
    }
}
