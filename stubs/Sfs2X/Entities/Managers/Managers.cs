// Stand-in for the SmartFox client's user, buddy and room managers (working): plain collections
// kept in the client.
using System.Collections.Generic;
using Sfs2X.Entities.Variables;

namespace Sfs2X.Entities.Managers
{
    public interface IUserManager
    {
        bool ContainsUserName(string userName);
        bool ContainsUserId(int userId);
        bool ContainsUser(User user);
        User GetUserByName(string userName);
        User GetUserById(int userId);
        void AddUser(User user);
        void RemoveUser(User user);
        void RemoveUserById(int userId);
        List<User> GetUserList();
        void ReplaceAll(List<User> users);
        int UserCount { get; }
        SmartFox SmartFoxClient { get; }
    }

    public interface IBuddyManager
    {
        void AddBuddy(Buddy buddy);
        Buddy RemoveBuddyById(int id);
        Buddy RemoveBuddyByName(string name);
        bool ContainsBuddy(string name);
        Buddy GetBuddyById(int id);
        Buddy GetBuddyByName(string name);
        Buddy GetBuddyByNickName(string nickName);
        BuddyVariable GetMyVariable(string varName);
        void SetMyVariable(BuddyVariable bVar);
        void ClearAll();
        bool Inited { get; set; }
        List<Buddy> OfflineBuddies { get; }
        List<Buddy> OnlineBuddies { get; }
        List<Buddy> BuddyList { get; }
        List<string> BuddyStates { get; set; }
        List<BuddyVariable> MyVariables { get; set; }
        bool MyOnlineState { get; set; }
        string MyNickName { get; set; }
        string MyState { get; set; }
    }

    public interface IRoomManager
    {
        void AddRoom(Room room);
        List<Room> GetRoomList();
    }

    public class SFSUserManager : IUserManager
    {
        private readonly List<User> users = new List<User>();

        public SFSUserManager(SmartFox smartFox)
        {
            SmartFoxClient = smartFox;
        }

        public SmartFox SmartFoxClient { get; private set; }

        public int UserCount
        {
            get { return users.Count; }
        }

        public bool ContainsUserName(string userName)
        {
            return GetUserByName(userName) != null;
        }

        public bool ContainsUserId(int userId)
        {
            return GetUserById(userId) != null;
        }

        public bool ContainsUser(User user)
        {
            return users.Contains(user);
        }

        public User GetUserByName(string userName)
        {
            return users.Find(u => u.Name == userName);
        }

        public User GetUserById(int userId)
        {
            return users.Find(u => u.Id == userId);
        }

        // A user whose id is already known is not added twice.
        public void AddUser(User user)
        {
            if (!ContainsUserId(user.Id))
            {
                users.Add(user);
            }
        }

        public void RemoveUser(User user)
        {
            users.Remove(user);
        }

        public void RemoveUserById(int userId)
        {
            users.RemoveAll(u => u.Id == userId);
        }

        public List<User> GetUserList()
        {
            return new List<User>(users);
        }

        public void ReplaceAll(List<User> users)
        {
            this.users.Clear();
            foreach (User user in users)
            {
                AddUser(user);
            }
        }
    }

    public class SFSBuddyManager : IBuddyManager
    {
        private readonly List<Buddy> buddies = new List<Buddy>();

        public SFSBuddyManager()
        {
            BuddyStates = new List<string>();
            MyVariables = new List<BuddyVariable>();
        }

        public bool Inited { get; set; }
        public List<string> BuddyStates { get; set; }
        public List<BuddyVariable> MyVariables { get; set; }
        public bool MyOnlineState { get; set; }
        public string MyNickName { get; set; }
        public string MyState { get; set; }

        public List<Buddy> BuddyList
        {
            get { return new List<Buddy>(buddies); }
        }

        public List<Buddy> OnlineBuddies
        {
            get { return buddies.FindAll(b => b.IsOnline); }
        }

        public List<Buddy> OfflineBuddies
        {
            get { return buddies.FindAll(b => !b.IsOnline); }
        }

        // A buddy with a name already listed takes that one's place.
        public void AddBuddy(Buddy buddy)
        {
            int index = buddies.FindIndex(b => b.Name == buddy.Name);
            if (index >= 0)
            {
                buddies[index] = buddy;
            }
            else
            {
                buddies.Add(buddy);
            }
        }

        public Buddy RemoveBuddyById(int id)
        {
            Buddy buddy = GetBuddyById(id);
            buddies.Remove(buddy);
            return buddy;
        }

        public Buddy RemoveBuddyByName(string name)
        {
            Buddy buddy = GetBuddyByName(name);
            buddies.Remove(buddy);
            return buddy;
        }

        public bool ContainsBuddy(string name)
        {
            return GetBuddyByName(name) != null;
        }

        public Buddy GetBuddyById(int id)
        {
            return buddies.Find(b => b.Id == id);
        }

        public Buddy GetBuddyByName(string name)
        {
            return buddies.Find(b => b.Name == name);
        }

        public Buddy GetBuddyByNickName(string nickName)
        {
            return buddies.Find(b => b.NickName == nickName);
        }

        public BuddyVariable GetMyVariable(string varName)
        {
            return MyVariables.Find(v => v.Name == varName);
        }

        public void SetMyVariable(BuddyVariable bVar)
        {
            MyVariables.RemoveAll(v => v.Name == bVar.Name);
            MyVariables.Add(bVar);
        }

        public void ClearAll()
        {
            buddies.Clear();
            MyVariables.Clear();
            BuddyStates.Clear();
            Inited = false;
        }
    }

    public class SFSRoomManager : IRoomManager
    {
        private readonly List<Room> rooms = new List<Room>();

        public void AddRoom(Room room)
        {
            rooms.Add(room);
        }

        public List<Room> GetRoomList()
        {
            return new List<Room>(rooms);
        }
    }
}
