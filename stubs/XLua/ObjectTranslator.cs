// Working replacement for XLua's object translator, written from the wraps' calls: C# objects live in
// Lua as userdata carrying their type's metatable, and Lua values are read back as C# values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using K = KeraLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        public static readonly ObjectTranslatorPool Instance = new ObjectTranslatorPool();
        readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        internal void Add(IntPtr L, ObjectTranslator translator) { translators[L] = translator; }

        public ObjectTranslator Find(IntPtr L)
        {
            ObjectTranslator translator;
            if (!translators.TryGetValue(L, out translator))
                translators.TryGetValue(LuaAPI.S(L).MainThread.Handle, out translator);
            return translator;
        }
    }

    public class ObjectTranslator
    {
        const int TAG = 0x58434F42;
        const int REG = LuaAPI.REG;
        internal readonly LuaEnv env;
        internal int cacheRef;
        readonly Dictionary<Type, Action<IntPtr>> loaders = new Dictionary<Type, Action<IntPtr>>();
        readonly Dictionary<Type, Func<int, LuaEnv, LuaBase>> bridges = new Dictionary<Type, Func<int, LuaEnv, LuaBase>>();
        readonly Dictionary<Type, int> typeIds = new Dictionary<Type, int>();
        readonly Dictionary<Type, Type> luaTypes = new Dictionary<Type, Type>();
        readonly List<Type> types = new List<Type>();
        readonly List<int> metaRefs = new List<int>(), classRefs = new List<int>();
        readonly List<object> objects = new List<object>();
        readonly Stack<int> free = new Stack<int>();
        readonly Dictionary<Tuple<IntPtr, Type>, WeakReference<Delegate>> delegates = new Dictionary<Tuple<IntPtr, Type>, WeakReference<Delegate>>();
        readonly Dictionary<object, int> reverse = new Dictionary<object, int>(new Identity());

        internal ObjectTranslator(LuaEnv env) { this.env = env; }

        public void DelayWrapLoader(Type type, Action<IntPtr> loader) { loaders[type] = loader; }

        public void AddInterfaceBridgeCreator(Type type, Func<int, LuaEnv, LuaBase> creator) { bridges[type] = creator; }

        // The type's id; the first call registers it, through its wrap or by reflection.
        internal int GetTypeId(IntPtr L, Type type)
        {
            int id;
            if (typeIds.TryGetValue(type, out id))
                return id;
            id = types.Count;
            types.Add(type);
            typeIds[type] = id;
            metaRefs.Add(0);
            classRefs.Add(0);
            Action<IntPtr> loader;
            if (loaders.TryGetValue(type, out loader))
                loader(L);
            else
                Utils.ReflectionWrap(L, type);
            return id;
        }

        internal void SetMeta(Type type, int reference) { metaRefs[typeIds[type]] = reference; }
        internal void SetClass(Type type, int reference) { classRefs[typeIds[type]] = reference; }
        internal void PushMeta(IntPtr L, Type type) { LuaAPI.S(L).RawGetInteger(REG, metaRefs[GetTypeId(L, type)]); }
        internal void PushClass(IntPtr L, Type type) { LuaAPI.S(L).RawGetInteger(REG, classRefs[GetTypeId(L, type)]); }

        static Type PublicType(Type type)
        {
            while (!type.IsVisible)
                type = type.BaseType;
            return type;
        }

        // The type whose metatable an object gets: its own wrap, else a wrapped interface, else reflection.
        Type LuaTypeOf(Type type)
        {
            Type t;
            if (!luaTypes.TryGetValue(type, out t))
            {
                t = PublicType(type);
                if (!loaders.ContainsKey(t))
                    t = t.GetInterfaces().FirstOrDefault(i => loaders.ContainsKey(i)) ?? t;
                luaTypes[type] = t;
            }
            return t;
        }

        public void Push(IntPtr L, object o) { PushAny(L, o); }

        public void PushLeanTweenType(IntPtr L, LeanTweenType value) { PushAny(L, value); }

        public void PushAny(IntPtr L, object o)
        {
            K.Lua l = LuaAPI.S(L);
            switch (o)
            {
                case null: l.PushNil(); return;
                case string s: LuaAPI.lua_pushstring(L, s); return;
                case byte[] bytes: l.PushBuffer(bytes); return;
                case bool b: l.PushBoolean(b); return;
                case LuaBase lb: l.RawGetInteger(REG, lb.luaReference); return;
                case Enum _: break;
                case float _: case double _: case decimal _: l.PushNumber(Convert.ToDouble(o)); return;
                case ulong u: l.PushInteger((long)u); return;
                case IConvertible _ when o.GetType().IsPrimitive: l.PushInteger(Convert.ToInt64(o)); return;
            }
            Type type = o.GetType();
            bool cached = !type.IsValueType || type.IsEnum;
            int idx;
            if (cached && reverse.TryGetValue(o, out idx))
            {
                l.RawGetInteger(REG, cacheRef);
                if (l.RawGetInteger(-1, idx) == K.LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(2);
            }
            int typeId = GetTypeId(L, LuaTypeOf(type));
            if (free.Count > 0)
                objects[idx = free.Pop()] = o;
            else
            {
                idx = objects.Count;
                objects.Add(o);
            }
            l.CheckStack(4);
            IntPtr p = l.NewUserData(8);
            Marshal.WriteInt32(p, TAG);
            Marshal.WriteInt32(p, 4, idx);
            l.RawGetInteger(REG, metaRefs[typeId]);
            l.SetMetaTable(-2);
            if (cached)
            {
                reverse[o] = idx;
                l.RawGetInteger(REG, cacheRef);
                l.PushCopy(-2);
                l.RawSetInteger(-2, idx);
                l.Pop(1);
            }
        }

        int Index(IntPtr L, int idx)
        {
            K.Lua l = LuaAPI.S(L);
            if (l.Type(idx) != K.LuaType.UserData)
                return -1;
            IntPtr p = l.ToUserData(idx);
            return Marshal.ReadInt32(p) == TAG ? Marshal.ReadInt32(p, 4) : -1;
        }

        public object FastGetCSObj(IntPtr L, int idx)
        {
            int i = Index(L, idx);
            return i < 0 ? null : objects[i];
        }

        static bool IsNumber(Type t)
        {
            return t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr) && t != typeof(UIntPtr) || t.IsEnum || t == typeof(decimal);
        }

        static bool IsList(Type t)
        {
            return t.IsArray || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        }

        public bool Assignable<T>(IntPtr L, int idx) { return Assignable(L, idx, typeof(T)); }

        public bool Assignable(IntPtr L, int idx, Type type)
        {
            if (type == typeof(object))
                return true;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            switch (LuaAPI.S(L).Type(idx))
            {
                case K.LuaType.None:
                case K.LuaType.Nil: return !type.IsValueType || t != type;
                case K.LuaType.Number: return IsNumber(t);
                case K.LuaType.String: return t == typeof(string) || t == typeof(byte[]);
                case K.LuaType.Boolean: return t == typeof(bool);
                case K.LuaType.UserData: return t.IsInstanceOfType(FastGetCSObj(L, idx));
                // Tables are accepted only for LuaTable, arrays, List<T> and bridged interfaces.
                // XLua also treats a table as assignable to a Dictionary or a plain class or
                // struct, which it fills from the table's fields.
                case K.LuaType.Table: return t == typeof(LuaTable) || IsList(t) || bridges.ContainsKey(t);
                case K.LuaType.Function: return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
            }
            return false;
        }

        int Ref(IntPtr L, int idx)
        {
            K.Lua l = LuaAPI.S(L);
            l.PushCopy(idx);
            return l.Ref(K.LuaRegistry.Index);
        }

        public object GetObject(IntPtr L, int idx, Type type)
        {
            K.Lua l = LuaAPI.S(L);
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            switch (l.Type(idx))
            {
                case K.LuaType.None:
                case K.LuaType.Nil:
                    return type.IsValueType && t == type ? Activator.CreateInstance(type) : null;
                case K.LuaType.Number:
                    if (t == typeof(string))
                        return LuaAPI.lua_tostring(L, idx);
                    object n = l.IsInteger(idx) ? (object)l.ToInteger(idx) : l.ToNumber(idx);
                    if (t.IsEnum)
                        return Enum.ToObject(t, Convert.ToInt64(n));
                    return IsNumber(t) ? Convert.ChangeType(n, t) : n;
                case K.LuaType.String:
                    return t == typeof(byte[]) ? (object)l.ToBuffer(idx, false) : LuaAPI.lua_tostring(L, idx);
                case K.LuaType.Boolean:
                    return l.ToBoolean(idx);
                case K.LuaType.UserData:
                    return FastGetCSObj(L, idx);
                // A table becomes an array or List<T>, a bridged interface, or otherwise a
                // LuaTable. XLua can also build a Dictionary or a plain class or struct from a
                // table's fields, but here such a target still gets a LuaTable.
                case K.LuaType.Table:
                    if (IsList(t))
                        return ToList(L, idx, t);
                    Func<int, LuaEnv, LuaBase> bridge;
                    if (bridges.TryGetValue(t, out bridge))
                        return bridge(Ref(L, idx), env);
                    return new LuaTable(Ref(L, idx), env);
                case K.LuaType.Function:
                    if (!typeof(Delegate).IsAssignableFrom(t))
                        return new LuaFunction(Ref(L, idx), env);
                    // One Lua function gives one delegate of each type while that delegate lives,
                    // so a handler added to an event can be removed with the same function.
                    var key = Tuple.Create(l.ToPointer(idx), t);
                    WeakReference<Delegate> weak;
                    Delegate d;
                    if (delegates.TryGetValue(key, out weak) && weak.TryGetTarget(out d))
                        return d;
                    d = MakeDelegate(t, new LuaFunction(Ref(L, idx), env));
                    delegates[key] = new WeakReference<Delegate>(d);
                    return d;
            }
            return null;
        }

        IList ToList(IntPtr L, int idx, Type t)
        {
            K.Lua l = LuaAPI.S(L);
            Type e = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
            int n = (int)l.RawLen(idx);
            IList list = t.IsArray ? Array.CreateInstance(e, n) : (IList)Activator.CreateInstance(t);
            idx = l.AbsIndex(idx);
            l.CheckStack(2);
            for (int i = 0; i < n; i++)
            {
                l.RawGetInteger(idx, i + 1);
                object v = GetObject(L, -1, e);
                l.Pop(1);
                if (t.IsArray)
                    list[i] = v;
                else
                    list.Add(v);
            }
            return list;
        }

        // A delegate of the given type that calls the Lua function.
        static Delegate MakeDelegate(Type type, LuaFunction f)
        {
            var invoke = type.GetMethod("Invoke");
            var ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            Expression body = Expression.Call(Expression.Constant(f), typeof(LuaFunction).GetMethod("InvokeAs", BindingFlags.NonPublic | BindingFlags.Instance),
                Expression.Constant(invoke.ReturnType), Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))));
            if (invoke.ReturnType != typeof(void))
                body = Expression.Convert(body, invoke.ReturnType);
            return Expression.Lambda(type, body, ps).Compile();
        }

        public void Get<T>(IntPtr L, int idx, out T value) { value = (T)GetObject(L, idx, typeof(T)); }

        public T GetDelegate<T>(IntPtr L, int idx) where T : class { return (T)GetObject(L, idx, typeof(T)); }

        public T[] GetParams<T>(IntPtr L, int idx)
        {
            T[] values = new T[Math.Max(0, LuaAPI.lua_gettop(L) - idx + 1)];
            for (int i = 0; i < values.Length; i++)
                values[i] = (T)GetObject(L, idx + i, typeof(T));
            return values;
        }

        // The C# functions the Lua side of the stand-in calls (see LuaEnv's bootstrap).
        internal int Collect(IntPtr L)
        {
            int i = Index(L, 1);
            if (i >= 0)
            {
                int current;
                if (objects[i] != null && reverse.TryGetValue(objects[i], out current) && current == i)
                    reverse.Remove(objects[i]);
                objects[i] = null;
                free.Push(i);
            }
            return 0;
        }

        internal int ToString(IntPtr L)
        {
            LuaAPI.lua_pushstring(L, Convert.ToString(FastGetCSObj(L, 1)) ?? "");
            return 1;
        }

        internal int Equal(IntPtr L)
        {
            LuaAPI.lua_pushboolean(L, Equals(FastGetCSObj(L, 1), FastGetCSObj(L, 2)));
            return 1;
        }

        // Field 2 (__index or __newindex) of the metatable of the object's own type.
        internal int RuntimeMeta(IntPtr L)
        {
            PushMeta(L, PublicType(FastGetCSObj(L, 1).GetType()));
            LuaAPI.S(L).PushCopy(2);
            LuaAPI.S(L).RawGet(-2);
            return 1;
        }

        internal int ClassFallback(IntPtr L)
        {
            Type type = types[LuaAPI.xlua_tointeger(L, 1)];
            string key = LuaAPI.lua_tostring(L, 2);
            if (key == "UnderlyingSystemType")
                PushAny(L, type);
            else if (key != null && type.GetNestedType(key) != null)
                PushClass(L, type.GetNestedType(key));
            else
                return 0;
            return 1;
        }

        internal int Import(IntPtr L)
        {
            Type type = FindType(LuaAPI.lua_tostring(L, 1));
            if (type == null)
                return 0;
            PushClass(L, type);
            return 1;
        }

        static Type FindType(string name)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name);
                if (type != null && type.IsVisible)
                    return type;
            }
            int dot = name.LastIndexOf('.');
            Type outer = dot > 0 ? FindType(name.Substring(0, dot)) : null;
            return outer == null ? null : outer.GetNestedType(name.Substring(dot + 1));
        }

        // Objects keep one userdata each: by reference, enums by value.
        class Identity : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return a is Enum ? a.Equals(b) : ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o); }
        }
    }
}
