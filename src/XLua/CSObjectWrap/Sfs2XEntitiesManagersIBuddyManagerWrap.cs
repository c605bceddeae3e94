/*
 * Exposes the members of an IBuddyManager object to Lua scripts through XLua. __Register builds
 * the Lua-side bindings for the interface type, tying ten method names, nine property getters and
 * six property setters to static callbacks, and makes any attempt to construct the type from Lua
 * raise an error. Each callback follows the same path: find the ObjectTranslator bound to the Lua
 * state, read the target object from stack slot 1 and any argument from slot 2, call the interface
 * member, push the result, and return how many values it pushed. Any C# exception thrown along the
 * way is caught and raised in Lua as an error string that carries the exception text.
 */
using System;
using System.Collections.Generic;
using XLua;
using Object = System.Object;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and keeps no state between calls. Each call resolves its
    /// translator and target again from the Lua state passed in, so the same callbacks serve every
    /// IBuddyManager instance reached from Lua.
    /// </summary>
    public class Sfs2XEntitiesManagersIBuddyManagerWrap 
    {
		/// <summary>
		/// Registration has to happen before Lua code uses members of an IBuddyManager, because
		/// these tables are what map member names to callbacks. The object phase
		/// (Begin/EndObjectRegister) covers instance members, and the class phase
		/// (Begin/EndClassRegister) covers the type table, which here holds only the constructor
		/// stub.
		/// </summary>
		public static void __Register(RealStatePtr L)
        {
			// Looks up the translator tied to this particular Lua state and hands it to the
			// registration helpers below.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Sfs2X.Entities.Managers.IBuddyManager);
			// The trailing counts 0, 10, 9 and 6 correspond to the metamethods, methods, getters
			// and setters registered below. When a member is added or removed, the matching count
			// has to change with it.
			Utils.BeginObjectRegister(type, L, translator, 0, 10, 9, 6);

            // Methods go into the method table, so Lua calls them with colon syntax, for example
            // mgr:GetBuddyByName("x"). That call places mgr in stack slot 1 and the argument in
            // slot 2, which is the layout every _m_ callback reads.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddBuddy", _m_AddBuddy);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveBuddyById", _m_RemoveBuddyById);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveBuddyByName", _m_RemoveBuddyByName);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ContainsBuddy", _m_ContainsBuddy);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBuddyById", _m_GetBuddyById);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBuddyByName", _m_GetBuddyByName);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBuddyByNickName", _m_GetBuddyByNickName);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMyVariable", _m_GetMyVariable);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMyVariable", _m_SetMyVariable);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearAll", _m_ClearAll);
            
			// Getters run on property reads such as local n = mgr.MyNickName. Each getter reads
			// only slot 1 and pushes exactly one value.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Inited", _g_get_Inited);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OfflineBuddies", _g_get_OfflineBuddies);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnlineBuddies", _g_get_OnlineBuddies);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BuddyList", _g_get_BuddyList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BuddyStates", _g_get_BuddyStates);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MyVariables", _g_get_MyVariables);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MyOnlineState", _g_get_MyOnlineState);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MyNickName", _g_get_MyNickName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MyState", _g_get_MyState);
            
			// Only six of the nine readable properties get setters. OfflineBuddies, OnlineBuddies
			// and BuddyList have getters alone, so scripts can read those lists but have no
			// binding to assign them. A setter receives the object in slot 1 and the new value in
			// slot 2.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Inited", _s_set_Inited);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "BuddyStates", _s_set_BuddyStates);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MyVariables", _s_set_MyVariables);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MyOnlineState", _s_set_MyOnlineState);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MyNickName", _s_set_MyNickName);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MyState", _s_set_MyState);
            
			
			// All five trailing handlers are null, so nothing beyond the tables filled above is
			// supplied for this type.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class table gets __CreateInstance as its constructor, so calling the type itself
		    // from Lua routes there. The last two zeros mean there are no static getters or
		    // setters.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Serves as the constructor for the type table. An interface cannot be instantiated, so
        /// any attempt from Lua, with any arguments, ends in a Lua error with this message instead
        /// of producing an object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            // luaL_error raises the Lua error and does not come back normally. The int return only
            // satisfies the lua_CSFunction signature, and the same idiom closes every catch block
            // below.
            return LuaAPI.luaL_error(L, "Sfs2X.Entities.Managers.IBuddyManager does not have a constructor!");
        }
        
		
        
		
        
        /// <summary>
        /// Adds a Buddy supplied from Lua. It expects the manager in slot 1 and a Buddy object in
        /// slot 2, pushes nothing, and returns 0, so the Lua call yields no values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddBuddy(RealStatePtr L)
        {
		    try {
            
            
            
			    // The translator is resolved on every call instead of being cached, which keeps
			    // the callback valid for whichever Lua state invokes it.
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // The cast enforces IBuddyManager on whatever C# object slot 1 holds. A wrong type
			    // throws InvalidCastException, and a null receiver makes the member call throw;
			    // both end in the catch below.
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 toward the requested Buddy type. The cast is still
                // needed because GetObject returns object, and a mismatched result throws into the
                // catch.
                Sfs2X.Entities.Buddy _buddy = (Sfs2X.Entities.Buddy)translator.GetObject(L, 2, typeof(Sfs2X.Entities.Buddy));
                
                gen_to_be_invoked.AddBuddy( _buddy );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                // The message is the prefix plus the full exception string, including its type and
                // stack trace, so Lua-side handlers such as pcall see the C# failure details.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Removes a buddy by numeric id and gives Lua whatever Buddy RemoveBuddyById hands back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveBuddyById(RealStatePtr L)
        {
		    try {
            
            
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                // Slot 2 is read as an int to match RemoveBuddyById's parameter. No check of the
                // Lua value's type comes before the read.
                int _id = LuaAPI.xlua_tointeger(L, 2);
                
                    // PushAny chooses the Lua representation from the returned value's runtime
                    // type, and a null result reaches Lua as nil.
                    Sfs2X.Entities.Buddy gen_ret = gen_to_be_invoked.RemoveBuddyById( _id );
                    translator.PushAny(L, gen_ret);
                    
                
                
                
                // Returns 1 because exactly one value, the pushed result, is left for the Lua
                // caller.
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Follows the same flow as the id variant, but is keyed on a name string from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveBuddyByName(RealStatePtr L)
        {
		    try {
            
            
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                // lua_tostring turns a Lua number in slot 2 into its string form. A value that is
                // neither a string nor a number yields null, which is passed straight to the
                // manager.
                string _name = LuaAPI.lua_tostring(L, 2);
                
                    Sfs2X.Entities.Buddy gen_ret = gen_to_be_invoked.RemoveBuddyByName( _name );
                    translator.PushAny(L, gen_ret);
                    
                
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Reports whether a buddy with the given name is present. The result is pushed as a Lua
        /// boolean, not a C# object, so scripts can test it directly in an if.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ContainsBuddy(RealStatePtr L)
        {
		    try {
            
            
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                string _name = LuaAPI.lua_tostring(L, 2);
                
                    bool gen_ret = gen_to_be_invoked.ContainsBuddy( _name );
                    // lua_pushboolean produces a real Lua boolean, so false stays falsy in Lua
                    // conditions.
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Mirrors RemoveBuddyById in how it reads the argument and pushes the result, but calls
        /// GetBuddyById instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetBuddyById(RealStatePtr L)
        {
		    try {
            
            
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                int _id = LuaAPI.xlua_tointeger(L, 2);
                
                    Sfs2X.Entities.Buddy gen_ret = gen_to_be_invoked.GetBuddyById( _id );
                    translator.PushAny(L, gen_ret);
                    
                
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This is the name-keyed lookup; slot 2 is converted with lua_tostring, as in
        /// RemoveBuddyByName.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetBuddyByName(RealStatePtr L)
        {
		    try {
            
            
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                string _name = LuaAPI.lua_tostring(L, 2);
                
                    Sfs2X.Entities.Buddy gen_ret = gen_to_be_invoked.GetBuddyByName( _name );
                    translator.PushAny(L, gen_ret);
                    
                
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Both name and nick name arrive as plain strings from slot 2. Only the method name chosen
        /// from Lua decides which lookup the manager performs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetBuddyByNickName(RealStatePtr L)
        {
		    try {
            
            
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                string _nickName = LuaAPI.lua_tostring(L, 2);
                
                    Sfs2X.Entities.Buddy gen_ret = gen_to_be_invoked.GetBuddyByNickName( _nickName );
                    translator.PushAny(L, gen_ret);
                    
                
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Fetches one of the current user's buddy variables by name and pushes it with PushAny, so
        /// Lua receives the BuddyVariable object or nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMyVariable(RealStatePtr L)
        {
		    try {
            
            
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                string _varName = LuaAPI.lua_tostring(L, 2);
                
                    Sfs2X.Entities.Variables.BuddyVariable gen_ret = gen_to_be_invoked.GetMyVariable( _varName );
                    translator.PushAny(L, gen_ret);
                    
                
                
                
                return 1;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Hands a single BuddyVariable from the Lua side to the manager and returns no values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetMyVariable(RealStatePtr L)
        {
		    try {
            
            
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                // Slot 2 must convert to a BuddyVariable. If it does not, the cast throws and the
                // catch turns the failure into a Lua error.
                Sfs2X.Entities.Variables.BuddyVariable _bVar = (Sfs2X.Entities.Variables.BuddyVariable)translator.GetObject(L, 2, typeof(Sfs2X.Entities.Variables.BuddyVariable));
                
                gen_to_be_invoked.SetMyVariable( _bVar );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes no argument beyond the receiver, so only slot 1 is read and any extra Lua
        /// arguments are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearAll(RealStatePtr L)
        {
		    try {
            
            
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
            
                gen_to_be_invoked.ClearAll(  );
                
                
                
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Getters place return 1 after the try block. The normal path falls through to it once the
        /// value is pushed, while the catch path leaves early through luaL_error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Inited(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                // lua_pushboolean gives Lua a real boolean, so the property reads as true or false
                // rather than as a number.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.Inited);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// List-valued getters use translator.Push, and OnlineBuddies, BuddyList, BuddyStates and
        /// MyVariables do the same. Scalar getters push with the matching LuaAPI call instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_OfflineBuddies(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.OfflineBuddies);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_OnlineBuddies(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.OnlineBuddies);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_BuddyList(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.BuddyList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_BuddyStates(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.BuddyStates);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_MyVariables(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.MyVariables);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Like Inited, this bool property is pushed as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_MyOnlineState(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.MyOnlineState);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// String getters push with lua_pushstring, and MyState below follows the same pattern.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_MyNickName(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.MyNickName);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_MyState(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.MyState);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setters read the new value from slot 2, assign it, and return 0 because nothing is
        /// pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Inited(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                // lua_toboolean treats every value except nil and false as true. Passing 0 or an
                // empty string therefore sets Inited to true, while omitting the argument sets it
                // to false.
                gen_to_be_invoked.Inited = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_BuddyStates(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                // The value in slot 2 is converted through GetObject to a List of string and then
                // cast. A conversion result of another type throws at the cast and becomes a Lua
                // error.
                gen_to_be_invoked.BuddyStates = (System.Collections.Generic.List<string>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<string>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_MyVariables(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                // Assigns a whole List of BuddyVariable to MyVariables, whereas SetMyVariable
                // passes a single variable to the manager.
                gen_to_be_invoked.MyVariables = (System.Collections.Generic.List<Sfs2X.Entities.Variables.BuddyVariable>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<Sfs2X.Entities.Variables.BuddyVariable>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_MyOnlineState(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                // Follows the same truthiness rule as Inited: only nil, false or a missing
                // argument give false.
                gen_to_be_invoked.MyOnlineState = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_MyNickName(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                // A value in slot 2 that is neither a string nor a number converts to null.
                // MyNickName then receives null instead of an error being raised here.
                gen_to_be_invoked.MyNickName = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_MyState(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Sfs2X.Entities.Managers.IBuddyManager gen_to_be_invoked = (Sfs2X.Entities.Managers.IBuddyManager)translator.FastGetCSObj(L, 1);
                // Assigned from slot 2 exactly like MyNickName, with the same null result for
                // values that are neither strings nor numbers.
                gen_to_be_invoked.MyState = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
