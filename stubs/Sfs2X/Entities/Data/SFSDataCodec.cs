// Part of the SmartFox client stand-in (working): conversions, this stand-in's own plain binary
// and JSON forms of typed values, and the text dumps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sfs2X.Util;

namespace Sfs2X.Entities.Data
{
    internal static class SFSDataCodec
    {
        public static T To<T>(object val)
        {
            return val == null ? default(T) : (T)Convert.ChangeType(val, typeof(T), CultureInfo.InvariantCulture);
        }

        public static T[] ToArray<T>(object val)
        {
            if (val == null || val is T[])
            {
                return (T[])val;
            }
            if (val is ByteArray)
            {
                val = ((ByteArray)val).Bytes;
            }
            if (val is Array)
            {
                return ((Array)val).Cast<object>().Select(To<T>).ToArray();
            }
            ISFSArray arr = (ISFSArray)val;
            return Enumerable.Range(0, arr.Size()).Select(i => To<T>(arr.GetElementAt(i))).ToArray();
        }

        private static SFSDataWrapper W(SFSDataType type, object val)
        {
            return new SFSDataWrapper((int)type, val);
        }

        // The children of an object (by key) or an array (key null).
        private static IEnumerable<KeyValuePair<string, SFSDataWrapper>> Children(SFSDataWrapper val)
        {
            ISFSObject obj = val.Data as ISFSObject;
            if (obj != null)
            {
                return obj.GetKeys().Select(k => new KeyValuePair<string, SFSDataWrapper>(k, obj.GetData(k))).ToList();
            }
            ISFSArray arr = (ISFSArray)val.Data;
            return Enumerable.Range(0, arr.Size()).Select(i => new KeyValuePair<string, SFSDataWrapper>(null, arr.GetWrappedElementAt(i))).ToList();
        }

        private static string ClassName(object val)
        {
            return val.GetType().FullName + ", " + val.GetType().Assembly.GetName().Name;
        }

        private static bool IsContainer(SFSDataWrapper val)
        {
            return val.Type == (int)SFSDataType.SFS_OBJECT || val.Type == (int)SFSDataType.SFS_ARRAY;
        }

        public static byte[] ToBinary(SFSDataWrapper val)
        {
            MemoryStream stream = new MemoryStream();
            // BinaryWriter writes numbers little-endian and strings with its own variable-length
            // prefix, so these bytes are not the big-endian SmartFox binary form with 2-byte
            // string lengths.
            Write(new BinaryWriter(stream), val);
            return stream.ToArray();
        }

        public static SFSDataWrapper FromBinary(byte[] bytes)
        {
            return Read(new BinaryReader(new MemoryStream(bytes)));
        }

        private static void WriteArray<T>(BinaryWriter w, object val, Action<T> write)
        {
            T[] items = ToArray<T>(val);
            w.Write(items.Length);
            foreach (T item in items)
            {
                write(item);
            }
        }

        private static T[] ReadArray<T>(BinaryReader r, Func<T> read)
        {
            T[] items = new T[r.ReadInt32()];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = read();
            }
            return items;
        }

        // Each value: its type as one byte, then its payload; containers: a count, then their
        // children (objects write each key before its value).
        private static void Write(BinaryWriter w, SFSDataWrapper val)
        {
            SFSDataType type = (SFSDataType)val.Type;
            object d = val.Data;
            w.Write((byte)type);
            switch (type)
            {
                case SFSDataType.NULL: break;
                case SFSDataType.BOOL: w.Write(To<bool>(d)); break;
                case SFSDataType.BYTE: w.Write(To<byte>(d)); break;
                case SFSDataType.SHORT: w.Write(To<short>(d)); break;
                case SFSDataType.INT: w.Write(To<int>(d)); break;
                case SFSDataType.LONG: w.Write(To<long>(d)); break;
                case SFSDataType.FLOAT: w.Write(To<float>(d)); break;
                case SFSDataType.DOUBLE: w.Write(To<double>(d)); break;
                case SFSDataType.UTF_STRING:
                case SFSDataType.TEXT: w.Write(To<string>(d)); break;
                case SFSDataType.BOOL_ARRAY: WriteArray<bool>(w, d, w.Write); break;
                case SFSDataType.BYTE_ARRAY: WriteArray<byte>(w, d, w.Write); break;
                case SFSDataType.SHORT_ARRAY: WriteArray<short>(w, d, w.Write); break;
                case SFSDataType.INT_ARRAY: WriteArray<int>(w, d, w.Write); break;
                case SFSDataType.LONG_ARRAY: WriteArray<long>(w, d, w.Write); break;
                case SFSDataType.FLOAT_ARRAY: WriteArray<float>(w, d, w.Write); break;
                case SFSDataType.DOUBLE_ARRAY: WriteArray<double>(w, d, w.Write); break;
                case SFSDataType.UTF_STRING_ARRAY: WriteArray<string>(w, d, w.Write); break;
                case SFSDataType.CLASS:
                    w.Write(ClassName(d));
                    w.Write(JsonConvert.SerializeObject(d));
                    break;
                default:
                    List<KeyValuePair<string, SFSDataWrapper>> children = Children(val).ToList();
                    w.Write(children.Count);
                    foreach (KeyValuePair<string, SFSDataWrapper> child in children)
                    {
                        if (type == SFSDataType.SFS_OBJECT)
                        {
                            w.Write(child.Key);
                        }
                        Write(w, child.Value);
                    }
                    break;
            }
        }

        private static SFSDataWrapper Read(BinaryReader r)
        {
            SFSDataType type = (SFSDataType)r.ReadByte();
            switch (type)
            {
                case SFSDataType.NULL: return W(type, null);
                case SFSDataType.BOOL: return W(type, r.ReadBoolean());
                case SFSDataType.BYTE: return W(type, r.ReadByte());
                case SFSDataType.SHORT: return W(type, r.ReadInt16());
                case SFSDataType.INT: return W(type, r.ReadInt32());
                case SFSDataType.LONG: return W(type, r.ReadInt64());
                case SFSDataType.FLOAT: return W(type, r.ReadSingle());
                case SFSDataType.DOUBLE: return W(type, r.ReadDouble());
                case SFSDataType.UTF_STRING:
                case SFSDataType.TEXT: return W(type, r.ReadString());
                case SFSDataType.BOOL_ARRAY: return W(type, ReadArray(r, r.ReadBoolean));
                case SFSDataType.BYTE_ARRAY: return W(type, new ByteArray(ReadArray(r, r.ReadByte)));
                case SFSDataType.SHORT_ARRAY: return W(type, ReadArray(r, r.ReadInt16));
                case SFSDataType.INT_ARRAY: return W(type, ReadArray(r, r.ReadInt32));
                case SFSDataType.LONG_ARRAY: return W(type, ReadArray(r, r.ReadInt64));
                case SFSDataType.FLOAT_ARRAY: return W(type, ReadArray(r, r.ReadSingle));
                case SFSDataType.DOUBLE_ARRAY: return W(type, ReadArray(r, r.ReadDouble));
                case SFSDataType.UTF_STRING_ARRAY: return W(type, ReadArray(r, r.ReadString));
                case SFSDataType.CLASS:
                    Type classType = Type.GetType(r.ReadString(), true);
                    return W(type, JsonConvert.DeserializeObject(r.ReadString(), classType));
                case SFSDataType.SFS_ARRAY:
                    SFSArray arr = new SFSArray();
                    for (int i = r.ReadInt32(); i > 0; i--)
                    {
                        arr.Add(Read(r));
                    }
                    return W(type, arr);
                case SFSDataType.SFS_OBJECT:
                    SFSObject obj = new SFSObject();
                    for (int i = r.ReadInt32(); i > 0; i--)
                    {
                        obj.Put(r.ReadString(), Read(r));
                    }
                    return W(type, obj);
                default:
                    throw new FormatException("Unknown SFS data type: " + type);
            }
        }

        // Plain JSON; a class is {"$C": its type, "$F": its fields}. Read back, whole numbers
        // become INT (LONG past the int range), others DOUBLE, lists SFS_ARRAY.
        public static string ToJson(SFSDataWrapper val)
        {
            return ToToken(val).ToString(Formatting.None);
        }

        private static JToken ToToken(SFSDataWrapper val)
        {
            switch ((SFSDataType)val.Type)
            {
                case SFSDataType.NULL: return JValue.CreateNull();
                case SFSDataType.BYTE_ARRAY: return new JArray(ToArray<byte>(val.Data).Select(b => (int)b));
                case SFSDataType.CLASS: return new JObject(new JProperty("$C", ClassName(val.Data)), new JProperty("$F", JToken.FromObject(val.Data)));
                case SFSDataType.SFS_OBJECT: return new JObject(Children(val).Select(c => new JProperty(c.Key, ToToken(c.Value))));
                case SFSDataType.SFS_ARRAY: return new JArray(Children(val).Select(c => ToToken(c.Value)));
                default: return JToken.FromObject(val.Data);
            }
        }

        public static SFSDataWrapper FromJson(string json)
        {
            JsonTextReader reader = new JsonTextReader(new StringReader(json));
            reader.DateParseHandling = DateParseHandling.None;
            return FromToken(JToken.ReadFrom(reader));
        }

        private static SFSDataWrapper FromToken(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    JObject jobj = (JObject)token;
                    if (jobj.Count == 2 && jobj["$C"] != null && jobj["$F"] != null)
                    {
                        return W(SFSDataType.CLASS, jobj["$F"].ToObject(Type.GetType((string)jobj["$C"], true)));
                    }
                    SFSObject obj = new SFSObject();
                    foreach (JProperty property in jobj.Properties())
                    {
                        obj.Put(property.Name, FromToken(property.Value));
                    }
                    return W(SFSDataType.SFS_OBJECT, obj);
                case JTokenType.Array:
                    SFSArray arr = new SFSArray();
                    foreach (JToken item in token)
                    {
                        arr.Add(FromToken(item));
                    }
                    return W(SFSDataType.SFS_ARRAY, arr);
                case JTokenType.Integer:
                    long n = (long)token;
                    return n == (int)n ? W(SFSDataType.INT, (int)n) : W(SFSDataType.LONG, n);
                case JTokenType.Float: return W(SFSDataType.DOUBLE, (double)token);
                case JTokenType.Boolean: return W(SFSDataType.BOOL, (bool)token);
                case JTokenType.Null: return W(SFSDataType.NULL, null);
                default: return W(SFSDataType.UTF_STRING, (string)token);
            }
        }

        // Each entry as "(type) key: value"; beautified puts one entry a line, indented.
        public static string Dump(SFSDataWrapper val, bool beautified)
        {
            StringBuilder sb = new StringBuilder();
            Dump(sb, val, beautified, 0);
            return sb.ToString();
        }

        private static void Dump(StringBuilder sb, SFSDataWrapper val, bool beautified, int depth)
        {
            if (!IsContainer(val))
            {
                sb.Append(ValueText(val.Data));
                return;
            }
            bool isObject = val.Type == (int)SFSDataType.SFS_OBJECT;
            sb.Append(isObject ? "{" : "[");
            foreach (KeyValuePair<string, SFSDataWrapper> child in Children(val))
            {
                sb.Append(beautified ? "\n" + new string(' ', 2 * depth + 2) : " ");
                sb.Append("(" + ((SFSDataType)child.Value.Type).ToString().ToLowerInvariant() + ") ");
                sb.Append(child.Key == null ? "" : child.Key + ": ");
                Dump(sb, child.Value, beautified, depth + 1);
                sb.Append(beautified ? "" : ";");
            }
            sb.Append(beautified ? "\n" + new string(' ', 2 * depth) : " ");
            sb.Append(isObject ? "}" : "]");
        }

        private static string ValueText(object val)
        {
            if (val == null)
            {
                return "NULL";
            }
            if (val is ByteArray)
            {
                return "Byte[" + ((ByteArray)val).Length + "]";
            }
            if (val is Array)
            {
                return "[" + string.Join(", ", ((Array)val).Cast<object>().Select(ValueText)) + "]";
            }
            if (val is bool)
            {
                return (bool)val ? "true" : "false";
            }
            return val is IConvertible ? Convert.ToString(val, CultureInfo.InvariantCulture) : JsonConvert.SerializeObject(val);
        }

        // Sixteen bytes a line: offset, hex, then the printable characters.
        public static string HexDump(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bytes.Length; i += 16)
            {
                int count = Math.Min(16, bytes.Length - i);
                sb.Append(i.ToString("X4")).Append("  ");
                for (int j = 0; j < 16; j++)
                {
                    sb.Append(j < count ? bytes[i + j].ToString("X2") + " " : "   ");
                }
                sb.Append(' ');
                for (int j = 0; j < count; j++)
                {
                    char c = (char)bytes[i + j];
                    sb.Append(c >= ' ' && c < 127 ? c : '.');
                }
                sb.Append('\n');
            }
            return sb.ToString();
        }
    }
}
