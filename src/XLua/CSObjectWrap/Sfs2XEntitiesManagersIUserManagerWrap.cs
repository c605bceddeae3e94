/*
 * Exposes Sfs2X IUserManager objects to Lua through xLua. __Register puts ten method callbacks and
 * two read-only property getters on the type's object metatable. It also adds a class table whose
 * constructor only raises an error, so Lua can use managers created in C# but never create one.
 * Each callback finds the ObjectTranslator for the calling Lua state, reads the target manager
 * from stack slot 1 and any argument from slot 2, calls the interface member, pushes any result,
 * and returns how many values it pushed. A C# exception in any callback becomes a Lua error
 * carrying the exception text.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    public class Sfs2XEntitiesManagersIUserManagerWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Sfs2X.Entities.Managers.IUserManager);
			// The counts passed here are 0 metamethods, 10 methods, 2 getters and 0 setters,
			// matching the registrations that follow. Adding or removing a RegisterFunc call below
			// means changing the matching count here to keep them in step.
			Utils.BeginObjectRegister(type, L, translator, 0, 10, 2, 0);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ContainsUserName", _m_ContainsUserName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ContainsUserId", _m_ContainsUserId);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ContainsUser", _m_ContainsUser);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetUserByName", _m_GetUserByName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetUserById", _m_GetUserById);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddUser", _m_AddUser);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveUser", _m_RemoveUser);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveUserById", _m_RemoveUserById);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetUserList", _m_GetUserList);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReplaceAll", _m_ReplaceAll);
			
			
            // The two properties are registered only under GETTER_IDX, with no setter entries, so
            // Lua can read UserCount and SmartFoxClient but this wrapper gives no way to assign
            // them.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "UserCount", _g_get_UserCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SmartFoxClient", _g_get_SmartFoxClient);
            
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The class table is built with __CreateInstance as its constructor and no static
		    // fields, getters or setters.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Calling the type as a constructor from Lua always lands here and raises a Lua error,
        /// because the wrapped type is an interface with nothing to instantiate.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			return LuaAPI.luaL_error(L, "Sfs2X.Entities.Managers.IUserManager does not have a constructor!");  
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ContainsUserName(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Slot 1 is the manager itself, which Lua supplies when the method is called with
			    // colon syntax, as in manager:ContainsUserName(name). If slot 1 holds no usable
			    // manager, the cast or the call throws, and the catch below turns that into a Lua
			    // error.
			    Sfs2X.Entities.Managers.IUserManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IUserManager)translator.FastGetCSObj(L, 1);
                    // The user name comes from slot 2 as a string, and that value is what is
                    // passed to the interface method.
                    System.String _userName = LuaAPI.lua_tostring(L, 2);
                    
                        // The bool result is pushed as a Lua boolean, and the return of 1 tells
                        // Lua that exactly one value is waiting on the stack.
                        bool gen_ret = gen_to_be_invoked.ContainsUserName( _userName );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                // luaL_error raises the Lua error and does not return normally. The return
                // statement only satisfies the C# signature.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ContainsUserId(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IUserManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IUserManager)translator.FastGetCSObj(L, 1);
                    // Slot 2 is read as an integer id for the lookup. Unlike ContainsUserName, no
                    // string is involved.
                    int _userId = LuaAPI.xlua_tointeger(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.ContainsUserId( _userId );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ContainsUser(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IUserManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IUserManager)translator.FastGetCSObj(L, 1);
                    // The translator converts slot 2 to a User using the requested type, so the
                    // argument must be a User object that was pushed from C#.
                    Sfs2X.Entities.User _user = (Sfs2X.Entities.User)translator.GetObject(L, 2, typeof(Sfs2X.Entities.User));
                    
                        bool gen_ret = gen_to_be_invoked.ContainsUser( _user );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetUserByName(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IUserManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IUserManager)translator.FastGetCSObj(L, 1);
                    System.String _userName = LuaAPI.lua_tostring(L, 2);
                    
                        Sfs2X.Entities.User gen_ret = gen_to_be_invoked.GetUserByName( _userName );
                        // PushAny pushes the result according to its runtime type. If the lookup
                        // yields null, Lua receives nil, so Lua callers should check for nil
                        // before using the result.
                        translator.PushAny(L, gen_ret);
                    
                    
                    	
					
					
					
					return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetUserById(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IUserManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IUserManager)translator.FastGetCSObj(L, 1);
                    int _userId = LuaAPI.xlua_tointeger(L, 2);
                    
                        Sfs2X.Entities.User gen_ret = gen_to_be_invoked.GetUserById( _userId );
                        // Works the same way as GetUserByName, but the key is the integer id read
                        // from slot 2.
                        translator.PushAny(L, gen_ret);
                    
                    
                    	
					
					
					
					return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddUser(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IUserManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IUserManager)translator.FastGetCSObj(L, 1);
                    Sfs2X.Entities.User _user = (Sfs2X.Entities.User)translator.GetObject(L, 2, typeof(Sfs2X.Entities.User));
                    
                    // AddUser returns nothing, so no value is pushed. The return of 0 below means
                    // the Lua call yields no results.
                    gen_to_be_invoked.AddUser( _user );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RemoveUser(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IUserManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IUserManager)translator.FastGetCSObj(L, 1);
                    Sfs2X.Entities.User _user = (Sfs2X.Entities.User)translator.GetObject(L, 2, typeof(Sfs2X.Entities.User));
                    
                    // The user to remove is the User object converted from slot 2. RemoveUserById
                    // below does the same job using an integer id.
                    gen_to_be_invoked.RemoveUser( _user );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RemoveUserById(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IUserManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IUserManager)translator.FastGetCSObj(L, 1);
                    int _userId = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.RemoveUserById( _userId );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetUserList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IUserManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IUserManager)translator.FastGetCSObj(L, 1);
                
                
                    
                        System.Collections.Generic.List<Sfs2X.Entities.User> gen_ret = gen_to_be_invoked.GetUserList(  );
                        // The list returned by GetUserList is pushed through the translator as a
                        // C# object rather than being turned into a Lua table here.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ReplaceAll(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IUserManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IUserManager)translator.FastGetCSObj(L, 1);
                    // Slot 2 is converted by the translator to a List of User. Whatever the
                    // conversion produces is handed to ReplaceAll unchanged.
                    System.Collections.Generic.List<Sfs2X.Entities.User> _users = (System.Collections.Generic.List<Sfs2X.Entities.User>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<Sfs2X.Entities.User>));
                    
                    // The call's effect on the manager's contents is up to the implementation.
                    // This wrapper pushes nothing back, so Lua gets no result.
                    gen_to_be_invoked.ReplaceAll( _users );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        /// <summary>
        /// Getters follow the same stack layout as methods: slot 1 is the manager, and exactly one
        /// value is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_UserCount(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IUserManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IUserManager)translator.FastGetCSObj(L, 1);
                // UserCount is pushed as a Lua integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.UserCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // This return sits outside the try block and is reached only when no exception was
            // thrown. It reports the one value pushed above.
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_SmartFoxClient(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IUserManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IUserManager)translator.FastGetCSObj(L, 1);
                // The SmartFoxClient value is pushed through the translator, so Lua receives a
                // reference to that C# object rather than a copy built in Lua.
                translator.Push(L, gen_to_be_invoked.SmartFoxClient);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // As with UserCount, this line is reached only after a successful push, and it reports
            // one value.
            return 1;
        }
        
        
		
		
	}
}
