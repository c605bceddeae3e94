// Working replacement for XLua's native layer, written from the wraps' calls: the Lua C API calls they
// make, on real Lua 5.4 through KeraLua. luaL_error raises nothing here: it leaves a marker and the
// message on the stack, and the Lua wrapper every C# function is called through raises the error.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using K = KeraLua;

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1, LUA_TNIL = 0, LUA_TBOOLEAN, LUA_TLIGHTUSERDATA, LUA_TNUMBER, LUA_TSTRING, LUA_TTABLE,
        LUA_TFUNCTION, LUA_TUSERDATA, LUA_TTHREAD
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }
}

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(IntPtr L);

    public static class Lua
    {
        internal const int REG = (int)K.LuaRegistry.Index;
        // Every C# function reaches native code through this one delegate; upvalue 1 picks the function.
        static readonly List<lua_CSFunction> functions = new List<lua_CSFunction>();
        static readonly K.LuaFunction dispatch = Dispatch;

        internal static K.Lua S(IntPtr L) { return K.Lua.FromIntPtr(L); }

        static int Dispatch(IntPtr L)
        {
            lua_CSFunction f;
            lock (functions) f = functions[(int)S(L).ToInteger(K.Lua.UpValueIndex(1))];
            try
            {
                return f(L);
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null)
                    e = e.InnerException;
                return luaL_error(L, "c# exception:" + e);
            }
        }

        // Pushes f as a Lua function that raises the error a luaL_error inside it left.
        internal static void PushFunction(IntPtr L, lua_CSFunction f)
        {
            K.Lua l = S(L);
            l.CheckStack(4);
            l.GetField(REG, "xlua_wrap");
            lock (functions)
            {
                l.PushInteger(functions.Count);
                functions.Add(f);
            }
            l.PushCClosure(dispatch, 1);
            Call(L, 1, 1);
        }

        internal static void PushHelper(IntPtr L, string name)
        {
            K.Lua l = S(L);
            l.CheckStack(8);
            l.GetField(REG, "xlua_h");
            l.GetField(-1, name);
            l.Remove(-2);
        }

        internal static void Call(IntPtr L, int nargs, int nresults)
        {
            K.Lua l = S(L);
            if (l.PCall(nargs, nresults, 0) != K.LuaStatus.OK)
            {
                string msg = lua_tostring(L, -1) ?? "(error object is not a string)";
                l.Pop(1);
                throw new LuaException(msg);
            }
        }

        public static int lua_gettop(IntPtr L) { return S(L).GetTop(); }
        public static LuaTypes lua_type(IntPtr L, int idx) { return (LuaTypes)(int)S(L).Type(idx); }
        public static bool lua_isnil(IntPtr L, int idx) { return S(L).IsNil(idx); }
        public static void lua_pushboolean(IntPtr L, bool value) { S(L).PushBoolean(value); }
        public static void lua_pushnumber(IntPtr L, double value) { S(L).PushNumber(value); }
        public static void xlua_pushinteger(IntPtr L, int value) { S(L).PushInteger(value); }
        public static void lua_pushint64(IntPtr L, long value) { S(L).PushInteger(value); }
        public static void lua_pushstring(IntPtr L, string value) { lua_pushstring(L, value == null ? null : Encoding.UTF8.GetBytes(value)); }

        public static void lua_pushstring(IntPtr L, byte[] value)
        {
            if (value == null)
                S(L).PushNil();
            else
                S(L).PushBuffer(value);
        }

        public static bool lua_toboolean(IntPtr L, int idx) { return S(L).ToBoolean(idx); }
        public static double lua_tonumber(IntPtr L, int idx) { return S(L).ToNumber(idx); }
        public static int xlua_tointeger(IntPtr L, int idx) { return (int)S(L).ToInteger(idx); }
        public static long lua_toint64(IntPtr L, int idx) { return S(L).ToInteger(idx); }
        public static byte[] lua_tobytes(IntPtr L, int idx) { return S(L).ToBuffer(idx, false); }

        public static string lua_tostring(IntPtr L, int idx)
        {
            byte[] bytes = lua_tobytes(L, idx);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        public static bool xlua_is_eq_str(IntPtr L, int idx, string value)
        {
            return S(L).Type(idx) == K.LuaType.String && lua_tostring(L, idx) == value;
        }

        public static int luaL_error(IntPtr L, string message)
        {
            S(L).GetField(REG, "xlua_mark");
            lua_pushstring(L, message);
            // The 2 counts the marker and the message, so the error reaches Lua only if the
            // calling function returns this value as its result count. The C luaL_error, by
            // contrast, raises at once and never returns.
            return 2;
        }
    }
}
