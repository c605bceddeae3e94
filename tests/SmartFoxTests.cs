/*
 * Exercises the SmartFox-facing parts of the client. These are ESRoomList filtering and sorting
 * server rooms, UIGameChatController sending typed lines as public messages, and UserPlayingInfo
 * built from users or SFSObjects and kept up to date. The Sfs2X data and manager types are also
 * exercised as reached from Lua through XOLuaEnvironment. Room and user data are built locally and
 * no test connects; the chat tests read sent requests off the SmartFox client.
 */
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
using XLua;
using XOLua;
using Xunit;

public class SmartFoxTests
{
    /// <summary>
    /// Every room carries its minimum stake in the minMoney room variable, read back through
    /// esRoomDetail.GetMinMoney.
    /// </summary>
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
        // This room has no variables at all, and it sorts first, as the lowest minimum.
        SFSRoom open = new SFSRoom(8, "no variables");
        open.MaxUsers = 2;
        // Id 1 is added twice, first with minimum 500 and then with 0; room 5 is full at 4 of 4
        // users.
        foreach (Room room in new Room[] { MakeRoom(1, 500, 3), MakeRoom(2, 100), MakeRoom(1, 0), locked, withPassword, MakeRoom(5, 100, 4), MakeRoom(6, 1000), open })
        {
            sfs.RoomManager.AddRoom(room);
        }

        ESRoomList list = new ESRoomList(sfs.RoomManager.GetRoomList());
        // The repeated id appears once, and its minimum of 500 shows the first room was kept.
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 8 }, list.rooms.Select(r => r.room.Id));
        Assert.Equal(500, list.rooms[0].esRoomDetail.GetMinMoney());

        list.SortListRoom();
        // Rooms sort by ascending minimum with ties in id order: 8 (no minimum), then 2, 3, 4 and
        // 5 at 100, 1 at 500 and 6 at 1000.
        Assert.Equal(new[] { 8, 2, 3, 4, 5, 1, 6 }, list.rooms.Select(r => r.room.Id));
        // Locked, password, full (5) and a minimum equal to the coins (6) are left out.
        Assert.Equal(new[] { 8, 2, 1 }, list.FindRooms1(1000).Select(r => r.room.Id));

        List<ESRoom> same = list.rooms;
        // Reset empties the same list instance rather than making a new one.
        list.Reset();
        Assert.Same(same, list.rooms);
        Assert.Empty(list.rooms);
    }

    static UIGameChatController MakeChat(out UILayerSmartfox layer)
    {
        EngineHost.Reset();
        // An EventSystem is needed so the test can check that sending reselects the input field.
        new GameObject("events").AddComponent<EventSystem>();
        // The sender's uid and display name come from Database.Instance.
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
        // Each line is the name in a colored bracket tag followed by the text, and lines are
        // joined by newlines.
        Assert.Equal("<color=#66CCFF>[Bob]: </color>hi\n<color=#66CCFF>[Ann]: </color>yo", chat.txtContent.text);

        chat.inputChat.text = "hello";
        chat.ButtonChatClickListener();
        // Exactly one request is sent: a public message to the layer's room carrying uid and
        // displayname params.
        PublicMessageRequest sent = Assert.IsType<PublicMessageRequest>(Assert.Single(layer.sfs.SentRequests));
        Assert.Equal("hello", sent.Message);
        Assert.Equal("u1", sent.Params.GetUtfString("uid"));
        Assert.Equal("Ann", sent.Params.GetUtfString("displayname"));
        Assert.Same(layer.room, sent.TargetRoom);
        // The field is emptied and keeps focus for the next line.
        Assert.Equal("", chat.inputChat.text);
        Assert.Same(chat.inputChat.gameObject, EventSystem.current.currentSelectedGameObject);

        chat.ButtonCloseClickListener();
        Assert.False(chat.gameObject.activeSelf);
        // Closing hides the panel and clears its text, so a later Init starts from empty.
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
        // The history appears once after reopening and is not appended to the old content.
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
        // The user name comes from the user's Name, and the other fields come from user variables.
        // Avatar stays null because no variable sets it.
        UserPlayingInfo info = new UserPlayingInfo(user);
        Assert.Equal("ann01", info.userName);
        Assert.Equal("Ann", info.displayName);
        Assert.Equal(1000, info.money);
        Assert.Equal(2, info.vipIndex);
        Assert.True(info.isViewer);
        Assert.Null(info.avatar);

        Database.Instance = new Database();
        // UserInfo returns whatever userPlayingInfo holds, which is null until it is set.
        Assert.Null(Database.Instance.UserInfo());
        Database.Instance.userPlayingInfo = info;
        Assert.Same(info, Database.Instance.UserInfo());

        // A time one second before the last update, used by IsNewestUpdate below.
        DateTime seen = info.lastTimeUpdate.AddSeconds(-1);
        info.IncreaseMoney(500);
        info.DecreaseMoney(200);
        // 1000 + 500 - 200 = 1300; UpdateMoney then sets an absolute amount.
        Assert.Equal(1300, info.money);
        info.UpdateMoney(50);
        Assert.Equal(50, info.money);
        // An earlier time gives true, and the same time gives false.
        Assert.True(info.IsNewestUpdate(seen));
        Assert.False(info.IsNewestUpdate(info.lastTimeUpdate));

        SFSObject data = new SFSObject();
        data.PutUtfString("userName", "bob");
        data.PutLong("money", 20);
        data.PutInt("level", 3);
        UserPlayingInfo fromData = new UserPlayingInfo(data);
        // An int level is stored as text.
        Assert.Equal("3", fromData.level);
        // Copying from another UserPlayingInfo takes all of its fields, so the missing display
        // name becomes null.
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
        // Money given as a double still reads as 20.
        data.PutDouble("money", 20);
        UserPlayingInfo info = new UserPlayingInfo(data);
        SFSObject change = new SFSObject();
        change.PutDouble("coin", 5.5);
        // userName is present but null, and UpdateInfo treats it like a missing key.
        change.PutNull("userName");

        // Updating from an SFSObject touches only keys with values: coin is set, while userName
        // and money are kept.
        info.UpdateInfo(change);
        Assert.Equal("bob", info.userName);
        Assert.Equal(20, info.money);
        Assert.Equal(5.5, info.coin);

        // SetUserPlayingInfo instead rebuilds every field from the object, clearing what the
        // object lacks.
        info.SetUserPlayingInfo(change);
        Assert.Null(info.userName);
        Assert.Equal(0, info.money);
        Assert.Equal(5.5, info.coin);
    }

    [Fact]
    public void LuaBuildsAnSFSObjectOfEveryKindAndRoundTripsAndDumpsIt()
    {
        // The script builds one SFSObject holding every value type, a nested object and array, and
        // a class, then removes 'w'. It round-trips the object through binary and JSON and joins
        // each copy's read-back values into one comma line. It also returns both dump forms, the
        // hex dump, and the error from GetDump when given a number.
        object[] results = XOLuaEnvironment.Env.DoString(@"
local Data = CS.Sfs2X.Entities.Data
local o = Data.SFSObject.NewInstance()
o:PutBool('b', true) o:PutByte('y', 7) o:PutShort('s', -3) o:PutInt('i', 42) o:PutLong('l', 1 << 40)
o:PutFloat('f', 1.5) o:PutDouble('d', 2.25) o:PutUtfString('u', 'hi') o:PutText('t', 'long') o:PutNull('n')
o:PutBoolArray('ba', { true, false }) o:PutByteArray('by', CS.Sfs2X.Util.ByteArray('xyz'))
o:PutShortArray('sa', { 1, 2 }) o:PutIntArray('ia', { 3, 4 }) o:PutLongArray('la', { 5 })
o:PutFloatArray('fa', { 0.5 }) o:PutDoubleArray('da', { 0.25 }) o:PutUtfStringArray('ua', { 'a', 'b' })
local inner = Data.SFSObject()
inner:PutInt('k', 9)
local arr = Data.SFSArray()
arr:AddInt(1) arr:AddSFSObject(inner)
o:PutSFSObject('obj', inner) o:PutSFSArray('arr', arr) o:PutClass('c', CS.UserPlayingInfo(5))
o:Put('w', Data.SFSDataWrapper(4, 11))
o:RemoveElement('w')
local bin = Data.SFSObject.NewFromBinaryData(o:ToBinary())
local json = Data.SFSObject.NewFromJsonData(o:ToJson())
local got = {}
for _, x in ipairs({ bin, json }) do
    table.insert(got, table.concat({ tostring(x:GetBool('b')), x:GetByte('y'), x:GetShort('s'), x:GetInt('i'), x:GetLong('l'),
        x:GetFloat('f'), x:GetDouble('d'), x:GetUtfString('u'), x:GetText('t'), tostring(x:IsNull('n')), x:Size(),
        x:GetBoolArray('ba').Length, x:GetByteArray('by').Length, x:GetShortArray('sa'):GetValue(1), x:GetIntArray('ia'):GetValue(1),
        x:GetLongArray('la'):GetValue(0), x:GetFloatArray('fa'):GetValue(0), x:GetDoubleArray('da'):GetValue(0),
        x:GetUtfStringArray('ua'):GetValue(1), x:GetSFSObject('obj'):GetInt('k'), x:GetSFSArray('arr'):GetSFSObject(1):GetInt('k'),
        x:GetClass('c').money, x:GetData('i').Type, tostring(x:ContainsKey('w')), x:GetKeys().Length }, ','))
end
return got[1], got[2], o:GetDump(), o:GetDump(false), o:GetHexDump(), select(2, pcall(o.GetDump, o, 1))");

        // 1 << 40 reads back as 1099511627776, and 21 is the key count left after 'w' is removed.
        // GetValue is zero-based, so index 1 of {1, 2} is 2. The class's money comes back as the
        // Lua float 5.0.
        string expected = "true,7,-3,42,1099511627776,1.5,2.25,hi,long,true,21,2,3,2,4,5,0.5,0.25,b,9,9,5.0,4,false,21";
        Assert.Equal(expected, results[0]);
        Assert.Equal(expected, results[1]);
        // GetDump() prints one indented line per key, while GetDump(false) keeps nested values on
        // a single line.
        Assert.Contains("\n  (int) i: 42\n", (string)results[2]);
        Assert.Contains("(sfs_array) arr: [ (int) 1; (sfs_object) { (int) k: 9; }; ];", (string)results[3]);
        // The hex dump starts with an offset column, and only its leading bytes are compared.
        Assert.StartsWith("0000  12 15 00 00 00 01 62 01 01 01 79 02 07", (string)results[4]);
        // A wrong argument type fails XLua's overload check, and pcall returns that error text.
        Assert.Contains("invalid arguments to Sfs2X.Entities.Data.SFSObject.GetDump!", (string)results[5]);
    }

    [Fact]
    public void LuaUsesTheUserAndBuddyManagersOfASmartFoxClient()
    {
        // The script fills a client's user and buddy managers and joins the query results into
        // comma lines. It then empties both managers and tries to construct the manager
        // interfaces.
        object[] results = XOLuaEnvironment.Env.DoString(@"
local E = CS.Sfs2X.Entities
local sfs = CS.Sfs2X.SmartFox()
local users = sfs.UserManager
local ann = E.SFSUser(1, 'ann')
users:AddUser(E.SFSUser(3, 'old'))
users:ReplaceAll({ ann, E.SFSUser(2, 'bob'), E.SFSUser(1, 'twin') })
users:RemoveUserById(2)
local u = table.concat({ users.UserCount, tostring(users:ContainsUserName('ann')), tostring(users:ContainsUserId(3)),
    tostring(users:ContainsUser(ann)), users:GetUserByName('ann').Id, users:GetUserById(1).Name, users:GetUserList().Count,
    tostring(users.SmartFoxClient == sfs) }, ',')
users:RemoveUser(ann)

local buddies = sfs.BuddyManager
local bob = E.SFSBuddy(5, 'bob')
bob.NickName = 'Bobby'
bob.IsOnline = true
buddies:AddBuddy(bob)
buddies:AddBuddy(E.SFSBuddy(6, 'cat'))
buddies:AddBuddy(E.SFSBuddy(7, 'cat'))
buddies.Inited = true
buddies.MyNickName = 'me'
buddies.MyState = 'busy'
buddies.MyOnlineState = true
buddies.BuddyStates = { 'free', 'busy' }
buddies:SetMyVariable(E.Variables.SFSBuddyVariable('mood', 'ok'))
buddies:SetMyVariable(E.Variables.SFSBuddyVariable('mood', 'glad'))
local b = table.concat({ buddies.BuddyList.Count, buddies.OnlineBuddies.Count, buddies.OfflineBuddies.Count,
    buddies:GetBuddyByNickName('Bobby').Name, buddies:GetBuddyById(7).Name, tostring(buddies:ContainsBuddy('cat')),
    buddies:GetBuddyByName('cat').Id, buddies:GetMyVariable('mood'):GetStringValue(), buddies.MyVariables.Count,
    buddies.BuddyStates.Count, buddies.MyNickName, buddies.MyState, tostring(buddies.MyOnlineState), tostring(buddies.Inited),
    buddies:RemoveBuddyByName('cat').Id, buddies:RemoveBuddyById(5).Name, tostring(buddies:RemoveBuddyById(5)) }, ',')
buddies:AddBuddy(bob)
buddies:ClearAll()
return u, users.UserCount, b, buddies.BuddyList.Count + buddies.MyVariables.Count, buddies.Inited,
    select(2, pcall(E.Managers.IUserManager)), select(2, pcall(E.Managers.IBuddyManager))");

        // ReplaceAll drops user 3 added before it and keeps the first of the two id-1 users, ann;
        // removing id 2 then leaves one user.
        Assert.Equal("1,true,false,true,1,ann,1,true", results[0]);
        Assert.Equal(0L, results[1]);
        // Adding a second 'cat' with id 7 replaces the one with id 6, and setting 'mood' twice
        // leaves one variable worth glad. Removal returns the removed buddy, and nil once it is
        // gone.
        Assert.Equal("2,1,1,bob,cat,true,7,glad,1,2,me,busy,true,true,7,bob,nil", results[2]);
        // ClearAll empties the buddies and own variables and sets Inited back to false.
        Assert.Equal(0L, results[3]);
        Assert.Equal(false, results[4]);
        // The interfaces have no constructor, so calling them from Lua fails.
        Assert.Contains("IUserManager does not have a constructor!", (string)results[5]);
        Assert.Contains("IBuddyManager does not have a constructor!", (string)results[6]);
    }
}
