#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using System;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class Sfs2XEntitiesDataSFSObjectWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Sfs2X.Entities.Data.SFSObject);
			Utils.BeginObjectRegister(type, L, translator, 0, 52, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetData", _m_GetData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsNull", _m_IsNull);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBool", _m_GetBool);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetByte", _m_GetByte);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetShort", _m_GetShort);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetInt", _m_GetInt);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetLong", _m_GetLong);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFloat", _m_GetFloat);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetDouble", _m_GetDouble);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetUtfString", _m_GetUtfString);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetText", _m_GetText);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBoolArray", _m_GetBoolArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetByteArray", _m_GetByteArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetShortArray", _m_GetShortArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetIntArray", _m_GetIntArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetLongArray", _m_GetLongArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFloatArray", _m_GetFloatArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetDoubleArray", _m_GetDoubleArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetUtfStringArray", _m_GetUtfStringArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSFSArray", _m_GetSFSArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSFSObject", _m_GetSFSObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetClass", _m_GetClass);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutNull", _m_PutNull);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutBool", _m_PutBool);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutByte", _m_PutByte);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutShort", _m_PutShort);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutInt", _m_PutInt);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutLong", _m_PutLong);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutFloat", _m_PutFloat);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutDouble", _m_PutDouble);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutUtfString", _m_PutUtfString);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutText", _m_PutText);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutBoolArray", _m_PutBoolArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutByteArray", _m_PutByteArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutShortArray", _m_PutShortArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutIntArray", _m_PutIntArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutLongArray", _m_PutLongArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutFloatArray", _m_PutFloatArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutDoubleArray", _m_PutDoubleArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutUtfStringArray", _m_PutUtfStringArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutSFSArray", _m_PutSFSArray);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutSFSObject", _m_PutSFSObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PutClass", _m_PutClass);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Put", _m_Put);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ContainsKey", _m_ContainsKey);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetDump", _m_GetDump);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetHexDump", _m_GetHexDump);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetKeys", _m_GetKeys);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveElement", _m_RemoveElement);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Size", _m_Size);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToBinary", _m_ToBinary);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToJson", _m_ToJson);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 4, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NewFromBinaryData", _m_NewFromBinaryData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NewFromJsonData", _m_NewFromJsonData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NewInstance", _m_NewInstance_xlua_st_);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    if(LuaAPI.lua_gettop(L) == 1)
				{
					
					Sfs2X.Entities.Data.SFSObject gen_ret = new Sfs2X.Entities.Data.SFSObject();
					translator.Push(L, gen_ret);
					
					
					
					
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} 
            
            return LuaAPI.luaL_error(L, "invalid arguments to Sfs2X.Entities.Data.SFSObject constructor!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_NewFromBinaryData_xlua_st_(RealStatePtr L)
        {
            
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
                
                {
                    Sfs2X.Util.ByteArray _binData = (Sfs2X.Util.ByteArray)translator.GetObject(L, 1, typeof(Sfs2X.Util.ByteArray));
                    
                        Sfs2X.Entities.Data.SFSObject gen_ret = Sfs2X.Entities.Data.SFSObject.NewFromBinaryData( _binData );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_NewFromJsonData_xlua_st_(RealStatePtr L)
        {
            
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
                
                {
                    string _json = LuaAPI.lua_tostring(L, 1);
                    
                        Sfs2X.Entities.Data.ISFSObject gen_ret = Sfs2X.Entities.Data.SFSObject.NewFromJsonData( _json );
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_NewInstance_xlua_st_(RealStatePtr L)
        {
            
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
                
                {
                    
                    
                        Sfs2X.Entities.Data.SFSObject gen_ret = Sfs2X.Entities.Data.SFSObject.NewInstance(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetData(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
                        Sfs2X.Entities.Data.SFSDataWrapper gen_ret = gen_to_be_invoked.GetData( _key );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsNull(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.IsNull( _key );
						LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetBool(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetBool( _key );
						LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetByte(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetByte( _key );
						LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetShort(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetShort( _key );
						LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetInt(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetInt( _key );
						LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetLong(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetLong( _key );
						LuaAPI.lua_pushint64(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetFloat(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetFloat( _key );
						LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetDouble(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetDouble( _key );
						LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetUtfString(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetUtfString( _key );
						LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetText(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetText( _key );
						LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetBoolArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetBoolArray( _key );
						translator.Push(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetByteArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetByteArray( _key );
						translator.Push(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetShortArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetShortArray( _key );
						translator.Push(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetIntArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetIntArray( _key );
						translator.Push(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetLongArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetLongArray( _key );
						translator.Push(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetFloatArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetFloatArray( _key );
						translator.Push(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetDoubleArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetDoubleArray( _key );
						translator.Push(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetUtfStringArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetUtfStringArray( _key );
						translator.Push(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSFSArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetSFSArray( _key );
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSFSObject(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetSFSObject( _key );
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetClass(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.GetClass( _key );
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutNull(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.PutNull( _key );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutBool(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    bool _value = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.PutBool( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutByte(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    byte _value = (byte)LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.PutByte( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutShort(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    short _value = (short)LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.PutShort( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutInt(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    int _value = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.PutInt( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutLong(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    long _value = LuaAPI.lua_toint64(L, 3);
                    
                    gen_to_be_invoked.PutLong( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutFloat(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    float _value = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.PutFloat( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutDouble(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    double _value = LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.PutDouble( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutUtfString(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    string _value = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.PutUtfString( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutText(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    string _value = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.PutText( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutBoolArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    bool[] _value = (bool[])translator.GetObject(L, 3, typeof(bool[]));
                    
                    gen_to_be_invoked.PutBoolArray( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutByteArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    Sfs2X.Util.ByteArray _value = (Sfs2X.Util.ByteArray)translator.GetObject(L, 3, typeof(Sfs2X.Util.ByteArray));
                    
                    gen_to_be_invoked.PutByteArray( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutShortArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    short[] _value = (short[])translator.GetObject(L, 3, typeof(short[]));
                    
                    gen_to_be_invoked.PutShortArray( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutIntArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    int[] _value = (int[])translator.GetObject(L, 3, typeof(int[]));
                    
                    gen_to_be_invoked.PutIntArray( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutLongArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    long[] _value = (long[])translator.GetObject(L, 3, typeof(long[]));
                    
                    gen_to_be_invoked.PutLongArray( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutFloatArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    float[] _value = (float[])translator.GetObject(L, 3, typeof(float[]));
                    
                    gen_to_be_invoked.PutFloatArray( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutDoubleArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    double[] _value = (double[])translator.GetObject(L, 3, typeof(double[]));
                    
                    gen_to_be_invoked.PutDoubleArray( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutUtfStringArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    string[] _value = (string[])translator.GetObject(L, 3, typeof(string[]));
                    
                    gen_to_be_invoked.PutUtfStringArray( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutSFSArray(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    Sfs2X.Entities.Data.ISFSArray _value = (Sfs2X.Entities.Data.ISFSArray)translator.GetObject(L, 3, typeof(Sfs2X.Entities.Data.ISFSArray));
                    
                    gen_to_be_invoked.PutSFSArray( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutSFSObject(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    Sfs2X.Entities.Data.ISFSObject _value = (Sfs2X.Entities.Data.ISFSObject)translator.GetObject(L, 3, typeof(Sfs2X.Entities.Data.ISFSObject));
                    
                    gen_to_be_invoked.PutSFSObject( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PutClass(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    object _value = translator.GetObject(L, 3, typeof(object));
                    
                    gen_to_be_invoked.PutClass( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Put(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    Sfs2X.Entities.Data.SFSDataWrapper _value = (Sfs2X.Entities.Data.SFSDataWrapper)translator.GetObject(L, 3, typeof(Sfs2X.Entities.Data.SFSDataWrapper));
                    
                    gen_to_be_invoked.Put( _key, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ContainsKey(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                        
						var gen_ret = gen_to_be_invoked.ContainsKey( _key );
						LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetDump(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
            
                if(gen_param_count == 1) 
                {
                    
                        var gen_ret = gen_to_be_invoked.GetDump(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 2&& (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)))
                {
                    bool _beautified = LuaAPI.lua_toboolean(L, 2);
                    
                        var gen_ret = gen_to_be_invoked.GetDump( _beautified );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Sfs2X.Entities.Data.SFSObject.GetDump!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetHexDump(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        var gen_ret = gen_to_be_invoked.GetHexDump(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetKeys(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        var gen_ret = gen_to_be_invoked.GetKeys(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RemoveElement(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _key = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.RemoveElement( _key );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Size(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        var gen_ret = gen_to_be_invoked.Size(  );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ToBinary(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        var gen_ret = gen_to_be_invoked.ToBinary(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ToJson(RealStatePtr L)
        {
            try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                Sfs2X.Entities.Data.SFSObject gen_to_be_invoked = (Sfs2X.Entities.Data.SFSObject)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        var gen_ret = gen_to_be_invoked.ToJson(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
		
		
		
		
    }
}
