/*
 * Makes FileHelper's static file and texture helpers available to Lua through xLua. __Register
 * creates an empty instance metatable, then a class table holding a no-argument constructor and
 * eleven static functions, each bound to one of the _m_*_xlua_st_ wrappers below. Lua can reach
 * the wrappers only after __Register has installed them. Each wrapper reads its arguments by fixed
 * stack position, calls the matching FileHelper method, pushes any result and returns how many
 * values it pushed. C# exceptions do not cross into Lua: each wrapper catches them and raises a
 * Lua error carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public class FileHelperWrap
    {
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Type type = typeof(FileHelper);
			// The zero counts here and the null handlers in EndObjectRegister mean FileHelper
			// instances get no Lua-visible methods, getters or setters; every function lives on
			// the class table.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The trailing counts size the class table; eleven functions are registered below.
		    // Each RegisterFunc call must stay between this call and EndClassRegister, because
		    // Utils.CLS_IDX addresses the class table this pair keeps on the stack.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 12, 0, 0);
			
			
            
			// These are static functions, so Lua must call them with a dot, as in
			// FileHelper.LoadTextFromFile("a.txt"); a colon call would put the class table in slot
			// 1, where the wrapper expects the file name.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadBinaryFromFile", _m_LoadBinaryFromFile_xlua_st_);
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadTextFromFile", _m_LoadTextFromFile_xlua_st_);
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "WriteBinaryToFile", _m_WriteBinaryToFile_xlua_st_);
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "WriteBinaryToPath", _m_WriteBinaryToPath_xlua_st_);
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "WriteTextToFile", _m_WriteTextToFile_xlua_st_);
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "DeleteFile", _m_DeleteFile_xlua_st_);
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckPathExists", _m_CheckPathExists_xlua_st_);
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckFileExists", _m_CheckFileExists_xlua_st_);
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPath", _m_GetPath_xlua_st_);
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SaveTextureToFile", _m_SaveTextureToFile_xlua_st_);
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadTexture", _m_LoadTexture_xlua_st_);
            
			
            
			
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The class table passed by the call is the only stack value for a no-argument
                // construction, so a count of one means no constructor arguments were given.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    FileHelper __cl_gen_ret = new FileHelper();
                    translator.Push(L, __cl_gen_ret);
                    
                    return 1;
                }
                
            }
            catch(Exception __gen_e) {
                // The exception's ToString output, including its stack trace, becomes the Lua
                // error message, and the Lua caller sees a raised error instead of a return value.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // Reached only when the argument count is not one; for example, FileHelper("x") leaves
            // two stack values.
            return LuaAPI.luaL_error(L, "invalid arguments to FileHelper constructor!");
            
        }
		
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LoadBinaryFromFile_xlua_st_(RealStatePtr L)
        {
		    try {
            	
            	
                
                {
                    // Slot 1 is read without a count or type check, and any extra arguments are
                    // ignored.
                    string fileName = LuaAPI.lua_tostring(L, 1);
                    
                        var __gen_ret = 
                        FileHelper.LoadBinaryFromFile( fileName );
                        // The result goes back as a Lua string, which can hold arbitrary bytes as
                        // well as text.
                        LuaAPI.lua_pushstring(L, __gen_ret);
                        
                    
                    
                    
                    // Returning 1 tells Lua that one result, the value just pushed, is on top of
                    // the stack.
                    return 1;
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LoadTextFromFile_xlua_st_(RealStatePtr L)
        {
		    try {
            	
            	
                
                {
                    string fileName = LuaAPI.lua_tostring(L, 1);
                    
                        var __gen_ret = 
                        FileHelper.LoadTextFromFile( fileName );
                        LuaAPI.lua_pushstring(L, __gen_ret);
                        
                    
                    
                    
                    return 1;
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_WriteBinaryToFile_xlua_st_(RealStatePtr L)
        {
		    try {
            	
            	
                
                {
                    string fileName = LuaAPI.lua_tostring(L, 1);
                    // lua_tobytes reads the Lua string in slot 2 as a byte array, so binary
                    // content arrives as bytes rather than as decoded text.
                    byte[] data = LuaAPI.lua_tobytes(L, 2);
                    
                    FileHelper.WriteBinaryToFile( fileName, data );
                    
                    
                    
                    // Returning 0 gives Lua no results; failure shows up only through the error
                    // raised in the catch.
                    return 0;
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_WriteBinaryToPath_xlua_st_(RealStatePtr L)
        {
		    try {
            	
            	
                
                {
                    string path = LuaAPI.lua_tostring(L, 1);
                    byte[] data = LuaAPI.lua_tobytes(L, 2);
                    
                    // Uses the same argument layout as WriteBinaryToFile: slot 1 is the
                    // destination and slot 2 the data.
                    FileHelper.WriteBinaryToPath( path, data );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_WriteTextToFile_xlua_st_(RealStatePtr L)
        {
		    try {
            	
            	
                
                {
                    string fileName = LuaAPI.lua_tostring(L, 1);
                    // Both slots are read as text; under standard Lua conversion, a number in
                    // either slot arrives as its string form.
                    string content = LuaAPI.lua_tostring(L, 2);
                    
                    FileHelper.WriteTextToFile( fileName, content );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DeleteFile_xlua_st_(RealStatePtr L)
        {
		    try {
            	
            	
                
                {
                    string fileName = LuaAPI.lua_tostring(L, 1);
                    
                    // Nothing is pushed, so the only signal Lua gets is whether an error was
                    // raised.
                    FileHelper.DeleteFile( fileName );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckPathExists_xlua_st_(RealStatePtr L)
        {
		    try {
            	
            	
                
                {
                    string dir = LuaAPI.lua_tostring(L, 1);
                    
                        var __gen_ret = 
                        FileHelper.CheckPathExists( dir );
                        // The C# bool becomes a Lua boolean, so Lua can test the result directly
                        // in an if.
                        LuaAPI.lua_pushboolean(L, __gen_ret);
                        
                    
                    
                    
                    return 1;
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckFileExists_xlua_st_(RealStatePtr L)
        {
		    try {
            	
            	
                
                {
                    string fileName = LuaAPI.lua_tostring(L, 1);
                    
                        var __gen_ret = 
                        FileHelper.CheckFileExists( fileName );
                        // Same shape as CheckPathExists: one string in, one boolean out.
                        LuaAPI.lua_pushboolean(L, __gen_ret);
                        
                    
                    
                    
                    return 1;
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPath_xlua_st_(RealStatePtr L)
        {
		    try {
            	
            	
                
                {
                    string fullPath = LuaAPI.lua_tostring(L, 1);
                    
                        var __gen_ret = 
                        FileHelper.GetPath( fullPath );
                        // The returned string is pushed as the single Lua result.
                        LuaAPI.lua_pushstring(L, __gen_ret);
                        
                    
                    
                    
                    return 1;
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SaveTextureToFile_xlua_st_(RealStatePtr L)
        {
		    try {
            	// Only the two texture wrappers fetch the translator, because they convert between
            	// Lua values and Texture2D objects; the other wrappers need only plain LuaAPI
            	// string, byte and boolean calls.
            	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            	
            	
                
                {
                    // Slot 1 is expected to hold a Texture2D that was earlier handed to Lua; any
                    // exception from the lookup or the cast is turned into a Lua error by the
                    // catch below.
                    UnityEngine.Texture2D texture = (UnityEngine.Texture2D)translator.GetObject(L, 1, typeof(UnityEngine.Texture2D));
                    string fullPath = LuaAPI.lua_tostring(L, 2);
                    
                    // The argument order matches the Lua call: SaveTextureToFile(texture,
                    // fullPath).
                    FileHelper.SaveTextureToFile( texture, fullPath );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LoadTexture_xlua_st_(RealStatePtr L)
        {
		    try {
            	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            	
            	
                
                {
                    string path = LuaAPI.lua_tostring(L, 1);
                    
                        UnityEngine.Texture2D __gen_ret = 
                        FileHelper.LoadTexture( path );
                        // translator.Push hands the Texture2D to Lua as an object value that Lua
                        // code can later pass back into SaveTextureToFile.
                        translator.Push(L, __gen_ret);
                        
                    
                    
                    
                    return 1;
                }
            } catch(System.Exception __gen_e) {
                // Errors from loading or pushing the texture reach Lua as a raised error rather
                // than as a returned value.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		
		
		
    }
}
