// Stand-in for the SmartFox client's SFSObject (working): typed values by key, with a JSON and a
// binary form (this stand-in's own plain formats) and text dumps. A missing key reads as the
// type's default; numbers read under another numeric type are converted.
using System.Collections.Generic;
using System.Linq;
using Sfs2X.Util;

namespace Sfs2X.Entities.Data
{
    public class SFSObject : ISFSObject
    {
        private readonly Dictionary<string, SFSDataWrapper> data = new Dictionary<string, SFSDataWrapper>();

        public static SFSObject NewInstance()
        {
            return new SFSObject();
        }

        public static SFSObject NewFromBinaryData(ByteArray binData)
        {
            return (SFSObject)SFSDataCodec.FromBinary(binData.Bytes).Data;
        }

        public static ISFSObject NewFromJsonData(string json)
        {
            return (ISFSObject)SFSDataCodec.FromJson(json).Data;
        }

        public SFSDataWrapper GetData(string key)
        {
            SFSDataWrapper wrapper;
            return key != null && data.TryGetValue(key, out wrapper) ? wrapper : null;
        }

        private object Value(string key)
        {
            SFSDataWrapper wrapper = GetData(key);
            return wrapper == null ? null : wrapper.Data;
        }

        private void Set(string key, SFSDataType type, object val)
        {
            data[key] = new SFSDataWrapper((int)(val == null ? SFSDataType.NULL : type), val);
        }

        public bool IsNull(string key)
        {
            return Value(key) == null;
        }

        public bool ContainsKey(string key)
        {
            return data.ContainsKey(key);
        }

        public string[] GetKeys()
        {
            return data.Keys.ToArray();
        }

        public int Size()
        {
            return data.Count;
        }

        public void RemoveElement(string key)
        {
            data.Remove(key);
        }

        public bool GetBool(string key)
        {
            return SFSDataCodec.To<bool>(Value(key));
        }

        public byte GetByte(string key)
        {
            return SFSDataCodec.To<byte>(Value(key));
        }

        public short GetShort(string key)
        {
            return SFSDataCodec.To<short>(Value(key));
        }

        public int GetInt(string key)
        {
            return SFSDataCodec.To<int>(Value(key));
        }

        public long GetLong(string key)
        {
            return SFSDataCodec.To<long>(Value(key));
        }

        public float GetFloat(string key)
        {
            return SFSDataCodec.To<float>(Value(key));
        }

        public double GetDouble(string key)
        {
            return SFSDataCodec.To<double>(Value(key));
        }

        public string GetUtfString(string key)
        {
            return SFSDataCodec.To<string>(Value(key));
        }

        public string GetText(string key)
        {
            return SFSDataCodec.To<string>(Value(key));
        }

        public bool[] GetBoolArray(string key)
        {
            return SFSDataCodec.ToArray<bool>(Value(key));
        }

        public short[] GetShortArray(string key)
        {
            return SFSDataCodec.ToArray<short>(Value(key));
        }

        public int[] GetIntArray(string key)
        {
            return SFSDataCodec.ToArray<int>(Value(key));
        }

        public long[] GetLongArray(string key)
        {
            return SFSDataCodec.ToArray<long>(Value(key));
        }

        public float[] GetFloatArray(string key)
        {
            return SFSDataCodec.ToArray<float>(Value(key));
        }

        public double[] GetDoubleArray(string key)
        {
            return SFSDataCodec.ToArray<double>(Value(key));
        }

        public string[] GetUtfStringArray(string key)
        {
            return SFSDataCodec.ToArray<string>(Value(key));
        }

        public ISFSArray GetSFSArray(string key)
        {
            return Value(key) as ISFSArray;
        }

        public ISFSObject GetSFSObject(string key)
        {
            return Value(key) as ISFSObject;
        }

        public object GetClass(string key)
        {
            return Value(key);
        }

        public ByteArray GetByteArray(string key)
        {
            object val = Value(key);
            return val == null || val is ByteArray ? (ByteArray)val : new ByteArray(SFSDataCodec.ToArray<byte>(val));
        }

        public void Put(string key, SFSDataWrapper val)
        {
            data[key] = val;
        }

        public void PutNull(string key)
        {
            Set(key, SFSDataType.NULL, null);
        }

        public void PutBool(string key, bool val)
        {
            Set(key, SFSDataType.BOOL, val);
        }

        public void PutByte(string key, byte val)
        {
            Set(key, SFSDataType.BYTE, val);
        }

        public void PutShort(string key, short val)
        {
            Set(key, SFSDataType.SHORT, val);
        }

        public void PutInt(string key, int val)
        {
            Set(key, SFSDataType.INT, val);
        }

        public void PutLong(string key, long val)
        {
            Set(key, SFSDataType.LONG, val);
        }

        public void PutFloat(string key, float val)
        {
            Set(key, SFSDataType.FLOAT, val);
        }

        public void PutDouble(string key, double val)
        {
            Set(key, SFSDataType.DOUBLE, val);
        }

        public void PutUtfString(string key, string val)
        {
            Set(key, SFSDataType.UTF_STRING, val);
        }

        public void PutText(string key, string val)
        {
            Set(key, SFSDataType.TEXT, val);
        }

        public void PutBoolArray(string key, bool[] val)
        {
            Set(key, SFSDataType.BOOL_ARRAY, val);
        }

        public void PutByteArray(string key, ByteArray val)
        {
            Set(key, SFSDataType.BYTE_ARRAY, val);
        }

        public void PutShortArray(string key, short[] val)
        {
            Set(key, SFSDataType.SHORT_ARRAY, val);
        }

        public void PutIntArray(string key, int[] val)
        {
            Set(key, SFSDataType.INT_ARRAY, val);
        }

        public void PutLongArray(string key, long[] val)
        {
            Set(key, SFSDataType.LONG_ARRAY, val);
        }

        public void PutFloatArray(string key, float[] val)
        {
            Set(key, SFSDataType.FLOAT_ARRAY, val);
        }

        public void PutDoubleArray(string key, double[] val)
        {
            Set(key, SFSDataType.DOUBLE_ARRAY, val);
        }

        public void PutUtfStringArray(string key, string[] val)
        {
            Set(key, SFSDataType.UTF_STRING_ARRAY, val);
        }

        public void PutSFSArray(string key, ISFSArray val)
        {
            Set(key, SFSDataType.SFS_ARRAY, val);
        }

        public void PutSFSObject(string key, ISFSObject val)
        {
            Set(key, SFSDataType.SFS_OBJECT, val);
        }

        public void PutClass(string key, object val)
        {
            Set(key, SFSDataType.CLASS, val);
        }

        public ByteArray ToBinary()
        {
            return new ByteArray(SFSDataCodec.ToBinary(new SFSDataWrapper((int)SFSDataType.SFS_OBJECT, this)));
        }

        public string ToJson()
        {
            return SFSDataCodec.ToJson(new SFSDataWrapper((int)SFSDataType.SFS_OBJECT, this));
        }

        public string GetDump()
        {
            return GetDump(true);
        }

        public string GetDump(bool beautified)
        {
            return SFSDataCodec.Dump(new SFSDataWrapper((int)SFSDataType.SFS_OBJECT, this), beautified);
        }

        public string GetHexDump()
        {
            return SFSDataCodec.HexDump(ToBinary().Bytes);
        }
    }

    public class SFSObjectLite : SFSObject
    {
    }
}
