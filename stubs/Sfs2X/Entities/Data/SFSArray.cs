// Stand-in for the SmartFox client's SFSArray (working): typed values by index, read back
// converted as in SFSObject.
using System.Collections.Generic;

namespace Sfs2X.Entities.Data
{
    public class SFSArray : ISFSArray
    {
        private readonly List<SFSDataWrapper> data = new List<SFSDataWrapper>();

        public static SFSArray NewInstance()
        {
            return new SFSArray();
        }

        private void Set(SFSDataType type, object val)
        {
            data.Add(new SFSDataWrapper((int)(val == null ? SFSDataType.NULL : type), val));
        }

        public int Size()
        {
            return data.Count;
        }

        public object GetElementAt(int index)
        {
            return data[index].Data;
        }

        public SFSDataWrapper GetWrappedElementAt(int index)
        {
            return data[index];
        }

        public void Add(SFSDataWrapper wrappedObject)
        {
            data.Add(wrappedObject);
        }

        public void AddInt(int val)
        {
            Set(SFSDataType.INT, val);
        }

        public void AddUtfString(string val)
        {
            Set(SFSDataType.UTF_STRING, val);
        }

        public void AddSFSObject(ISFSObject val)
        {
            Set(SFSDataType.SFS_OBJECT, val);
        }

        public int GetInt(int index)
        {
            return SFSDataCodec.To<int>(GetElementAt(index));
        }

        public string GetUtfString(int index)
        {
            return SFSDataCodec.To<string>(GetElementAt(index));
        }

        public ISFSObject GetSFSObject(int index)
        {
            return GetElementAt(index) as ISFSObject;
        }
    }

    public class SFSArrayLite : SFSArray
    {
    }
}
