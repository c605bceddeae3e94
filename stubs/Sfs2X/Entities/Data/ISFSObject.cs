// Stand-in for the SmartFox client's data interfaces (working): what SFSObject and SFSArray hold.
namespace Sfs2X.Entities.Data
{
    public interface ISFSObject
    {
        SFSDataWrapper GetData(string key);
        string[] GetKeys();
        string GetUtfString(string key);
        void PutUtfString(string key, string val);
    }

    public interface ISFSArray
    {
        int Size();
        object GetElementAt(int index);
        SFSDataWrapper GetWrappedElementAt(int index);
        void Add(SFSDataWrapper wrappedObject);
    }
}
