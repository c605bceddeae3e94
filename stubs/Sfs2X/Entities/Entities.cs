// Stand-in for the SmartFox client's rooms, users and buddies (plain stand-in): ids, names and
// their variables, as the server would have filled them.
using System.Collections.Generic;
using Sfs2X.Entities.Variables;

namespace Sfs2X.Entities
{
    public interface Room
    {
        int Id { get; }
        string Name { get; }
        int UserCount { get; set; }
        int MaxUsers { get; set; }
        bool IsPasswordProtected { get; set; }
        RoomVariable GetVariable(string name);
        bool ContainsVariable(string name);
        void SetVariable(RoomVariable roomVariable);
    }

    public interface User
    {
        int Id { get; }
        string Name { get; }
        UserVariable GetVariable(string name);
        bool ContainsVariable(string name);
        void SetVariable(UserVariable userVariable);
    }

    public interface Buddy
    {
        int Id { get; }
        string Name { get; }
        string NickName { get; set; }
        bool IsOnline { get; set; }
    }

    public class VariableMap<T> where T : class, Variable
    {
        private readonly Dictionary<string, T> variables = new Dictionary<string, T>();

        public T GetVariable(string name)
        {
            T variable;
            return name != null && variables.TryGetValue(name, out variable) ? variable : null;
        }

        public bool ContainsVariable(string name)
        {
            return name != null && variables.ContainsKey(name);
        }

        /// <summary>
        /// Keeps a variable under its name even when its value is null, unlike the SmartFox
        /// client's rooms and users, which drop a variable that is set to null.
        /// </summary>
        public void SetVariable(T variable)
        {
            variables[variable.Name] = variable;
        }
    }

    public class SFSRoom : VariableMap<RoomVariable>, Room
    {
        public SFSRoom(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; private set; }
        public string Name { get; private set; }
        public int UserCount { get; set; }
        public int MaxUsers { get; set; }
        public bool IsPasswordProtected { get; set; }
    }

    public class SFSUser : VariableMap<UserVariable>, User
    {
        public SFSUser(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; private set; }
        public string Name { get; private set; }
    }

    public class SFSBuddy : Buddy
    {
        public SFSBuddy(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; private set; }
        public string Name { get; private set; }
        public string NickName { get; set; }
        public bool IsOnline { get; set; }
    }

    public class SFSConstants
    {
    }
}
