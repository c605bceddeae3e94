// Stand-in for the SmartFox client's room, user and buddy variables (plain stand-in): a named
// value, read back converted to the type asked for.
using System;
using System.Globalization;

namespace Sfs2X.Entities.Variables
{
    public interface Variable
    {
        string Name { get; }
        object Value { get; }
        bool GetBoolValue();
        double GetDoubleValue();
        string GetStringValue();
    }

    public interface RoomVariable : Variable
    {
    }

    public interface UserVariable : Variable
    {
    }

    public interface BuddyVariable : Variable
    {
    }

    public class BaseVariable : Variable
    {
        public BaseVariable(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }

        public bool GetBoolValue()
        {
            return Convert.ToBoolean(Value, CultureInfo.InvariantCulture);
        }

        public double GetDoubleValue()
        {
            return Convert.ToDouble(Value, CultureInfo.InvariantCulture);
        }

        public string GetStringValue()
        {
            return Convert.ToString(Value, CultureInfo.InvariantCulture);
        }
    }

    public class SFSRoomVariable : BaseVariable, RoomVariable
    {
        public SFSRoomVariable(string name, object value) : base(name, value)
        {
        }
    }

    public class SFSUserVariable : BaseVariable, UserVariable
    {
        public SFSUserVariable(string name, object value) : base(name, value)
        {
        }
    }

    public class SFSBuddyVariable : BaseVariable, BuddyVariable
    {
        public SFSBuddyVariable(string name, object value) : base(name, value)
        {
        }
    }
}
