// Working replacement for XLua's LuaEnv, LuaTable and LuaFunction, written from their callers: one
// Lua 5.4 state (KeraLua) with the `CS` table and `typeof`. C# calls into Lua only through pcall, and
// Lua errors surface as LuaException.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using XLua.LuaDLL;
using K = KeraLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    /// <summary>
    /// Unlike XLua's LuaEnv, this stub has no Dispose, Tick, GC or AddLoader. The Lua state is
    /// never closed and custom loaders cannot be added. References let go by LuaBase are freed at
    /// the start of the next call into Lua, not by Tick.
    /// </summary>
    public class LuaEnv
    {
        const int REG = LuaAPI.REG;
        static readonly List<Action<LuaEnv, ObjectTranslator>> initers = new List<Action<LuaEnv, ObjectTranslator>>();
        readonly K.Lua state;
        internal readonly ObjectTranslator translator;
        internal readonly ConcurrentQueue<int> released = new ConcurrentQueue<int>();

        // The Lua side: the error check around each C# function, metatables' lookups, CS and typeof.
        const string Boot = @"
local MARK, cache = ...
local rawequal, rawset, error, setmetatable, tostring, type = rawequal, rawset, error, setmetatable, tostring, type
local GC, TOSTR, EQ, RMETA, CLSFB, IMPORT
local function check(first, ...)
    if rawequal(first, MARK) then error((...), 0) end
    return first, ...
end
local H = { cache = cache }
function H.wrap(f) return function(...) return check(f(...)) end end
function H.mkobj(meta, methods, getters, setters, base, arrindex, arrnewindex)
    local nextindex, nextnewindex
    if base == true then
        nextindex = function(o, k) return RMETA(o, '__index')(o, k) end
        nextnewindex = function(o, k, v) return RMETA(o, '__newindex')(o, k, v) end
    elseif base then
        nextindex, nextnewindex = base.__index, base.__newindex
    end
    meta.__gc, meta.__tostring, meta.__eq = GC, TOSTR, EQ
    meta.__index = function(o, k)
        local v = methods[k]
        if v ~= nil then return v end
        v = getters[k]
        if v ~= nil then return v(o) end
        if arrindex and type(k) == 'number' then return arrindex(o, k) end
        if nextindex then return nextindex(o, k) end
    end
    meta.__newindex = function(o, k, v)
        local s = setters[k]
        if s ~= nil then return s(o, v) end
        if arrnewindex and type(k) == 'number' then return arrnewindex(o, k, v) end
        if nextnewindex then return nextnewindex(o, k, v) end
        error('cannot set ' .. tostring(k) .. ': no such field', 2)
    end
end
function H.mkcls(cls, meta, getters, setters, id)
    meta.__index = function(t, k)
        local g = getters[k]
        if g ~= nil then return g() end
        local v = CLSFB(id, k)
        if v ~= nil then rawset(t, k, v) end
        return v
    end
    meta.__newindex = function(t, k, v)
        local s = setters[k]
        if s ~= nil then return s(v) end
        error('cannot set ' .. tostring(k) .. ': no such static field', 2)
    end
    setmetatable(cls, meta)
end
function H.init(...)
    GC, TOSTR, EQ, RMETA, CLSFB, IMPORT = ...
    local function namespace(path)
        return setmetatable({}, { __index = function(t, k)
            local name = path and path .. '.' .. k or k
            local v = IMPORT(name) or namespace(name)
            rawset(t, k, v)
            return v
        end })
    end
    CS = namespace(nil)
    function typeof(cls) return cls.UnderlyingSystemType end
end
function H.get(t, k) return t[k] end
function H.set(t, k, v) t[k] = v end
return H
";

        public static void AddIniter(Action<LuaEnv, ObjectTranslator> initer) { initers.Add(initer); }

        public LuaEnv()
        {
            state = new K.Lua();
            IntPtr L = state.Handle;
            translator = new ObjectTranslator(this);
            ObjectTranslatorPool.Instance.Add(L, translator);
            state.NewTable();
            state.SetField(REG, "xlua_mark");
            state.LoadBuffer(Encoding.UTF8.GetBytes(Boot), "xlua");
            state.GetField(REG, "xlua_mark");
            state.NewTable();
            state.NewTable();
            state.PushString("v");
            state.SetField(-2, "__mode");
            state.SetMetaTable(-2);
            LuaAPI.Call(L, 2, 1);
            state.GetField(-1, "cache");
            translator.cacheRef = state.Ref(K.LuaRegistry.Index);
            state.GetField(-1, "wrap");
            state.SetField(REG, "xlua_wrap");
            state.SetField(REG, "xlua_h");
            LuaAPI.PushHelper(L, "init");
            foreach (lua_CSFunction f in new lua_CSFunction[] { translator.Collect, translator.ToString, translator.Equal, translator.RuntimeMeta, translator.ClassFallback, translator.Import })
                LuaAPI.PushFunction(L, f);
            LuaAPI.Call(L, 6, 0);
            state.PushGlobalTable();
            Global = new LuaTable(state.Ref(K.LuaRegistry.Index), this);
            foreach (var initer in initers)
                initer(this, translator);
        }

        public LuaTable Global { get; private set; }

        internal IntPtr L { get { return state.Handle; } }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            int top = Prepare(0);
            if (state.LoadBuffer(Encoding.UTF8.GetBytes(chunk), chunkName) != K.LuaStatus.OK)
            {
                string msg = LuaAPI.lua_tostring(L, -1);
                state.SetTop(top);
                throw new LuaException(msg);
            }
            if (env != null)
            {
                translator.PushAny(L, env);
                state.SetUpValue(-2, 1);
            }
            return Results(top, 0, typeof(object));
        }

        int Prepare(int size)
        {
            int reference;
            while (released.TryDequeue(out reference))
                state.Unref(K.LuaRegistry.Index, reference);
            state.CheckStack(size + 8);
            return state.GetTop();
        }

        // Calls the function above `args` pushed values, and reads its results as `type`.
        object[] Results(int top, int args, Type type)
        {
            LuaAPI.Call(L, args, -1);
            object[] results = new object[state.GetTop() - top];
            for (int i = 0; i < results.Length; i++)
                results[i] = translator.GetObject(L, top + i + 1, type);
            state.SetTop(top);
            return results;
        }

        internal object[] Call(int reference, object[] args, Type type)
        {
            args = args ?? new object[0];
            int top = Prepare(args.Length);
            state.RawGetInteger(REG, reference);
            foreach (object arg in args)
                translator.PushAny(L, arg);
            return Results(top, args.Length, type);
        }

        internal object[] CallHelper(string name, Type type, params object[] args)
        {
            int top = Prepare(args.Length);
            LuaAPI.PushHelper(L, name);
            foreach (object arg in args)
                translator.PushAny(L, arg);
            return Results(top, args.Length, type);
        }
    }

    public abstract class LuaBase : IDisposable
    {
        protected internal int luaReference;
        protected LuaEnv luaEnv;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        ~LuaBase()
        {
            Dispose();
        }

        // The reference is let go on the Lua thread, at the next call into Lua.
        public void Dispose()
        {
            if (luaReference > 0)
                luaEnv.released.Enqueue(luaReference);
            luaReference = 0;
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// This stub offers only Get with a string key and Set. XLua's LuaTable also has Get with other
    /// key types, ContainsKey, GetInPath, SetInPath, ForEach, Length and Cast.
    /// </summary>
    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        public T Get<T>(string key)
        {
            object value = luaEnv.CallHelper("get", typeof(T), this, key)[0];
            return value is T ? (T)value : default(T);
        }

        public void Set<TKey, TValue>(TKey key, TValue value) { luaEnv.CallHelper("set", typeof(object), this, key, value); }
    }

    /// <summary>
    /// This stub offers only the untyped Call. XLua's LuaFunction also has the generic Action and
    /// Func helpers, Cast to a delegate type, and SetEnv.
    /// </summary>
    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        public object[] Call(params object[] args) { return luaEnv.Call(luaReference, args, typeof(object)); }

        // Used by delegates made from Lua functions.
        internal object InvokeAs(Type returnType, object[] args)
        {
            object[] results = luaEnv.Call(luaReference, args, returnType == typeof(void) ? typeof(object) : returnType);
            if (results.Length > 0)
                return results[0];
            return returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
        }
    }
}
