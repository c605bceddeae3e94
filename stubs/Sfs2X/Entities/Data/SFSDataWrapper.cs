// Stand-in for the SmartFox client's typed data values (working): a value and its type.
namespace Sfs2X.Entities.Data
{
    public enum SFSDataType
    {
        NULL,
        BOOL,
        BYTE,
        SHORT,
        INT,
        LONG,
        FLOAT,
        DOUBLE,
        UTF_STRING,
        BOOL_ARRAY,
        BYTE_ARRAY,
        SHORT_ARRAY,
        INT_ARRAY,
        LONG_ARRAY,
        FLOAT_ARRAY,
        DOUBLE_ARRAY,
        UTF_STRING_ARRAY,
        SFS_ARRAY,
        SFS_OBJECT,
        CLASS,
        TEXT,
    }

    public class SFSDataWrapper
    {
        public SFSDataWrapper(int type, object data)
        {
            Type = type;
            Data = data;
        }

        public int Type { get; private set; }
        public object Data { get; private set; }
    }
}
