/*
 * Makes FacebookManager available to Lua through xLua. __Register builds an instance metatable
 * with no members and a class table with no fields. It installs __CreateInstance as the
 * constructor that runs when Lua calls the class.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public class FacebookManagerWrap
    {
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Type type = typeof(FacebookManager);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Lua passes the called class table as the first argument, so a call with no extra
                // arguments leaves exactly one value on the stack; any other count falls through
                // to the argument error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    FacebookManager __cl_gen_ret = new FacebookManager();
                    translator.Push(L, __cl_gen_ret);
                    
                    return 1;
                }
                
            }
            catch(Exception __gen_e) {
                // Concatenating the exception calls its ToString, so the Lua error carries the
                // exception type, message and stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to FacebookManager constructor!");
            
        }
		
		
    }
}
