#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class UILayerSignalRWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(UILayerSignalR);
			Utils.BeginObjectRegister(type, L, translator, 0, 18, 5, 5, -1);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ApplicationQuit", _m_ApplicationQuit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SRSInit", _m_SRSInit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SRSDisconnect", _m_SRSDisconnect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SRSRegisterHubFunction", _m_SRSRegisterHubFunction);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SRSAddListener", _m_SRSAddListener);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SRSRemoveListener", _m_SRSRemoveListener);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnConnected", _m_OnConnected);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnClosed", _m_OnClosed);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnError", _m_OnError);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnReconnecting", _m_OnReconnecting);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnReconnected", _m_OnReconnected);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnStateChanged", _m_OnStateChanged);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnNonHubMessage", _m_OnNonHubMessage);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RequestPreparator", _m_RequestPreparator);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HubCall", _m_HubCall);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HubCallWithDone", _m_HubCallWithDone);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HubCallWithDoneFail", _m_HubCallWithDoneFail);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HubCallWithAll", _m_HubCallWithAll);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "url", _g_get_url);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "hubName", _g_get_hubName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "_srs", _g_get__srs);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "_hub", _g_get__hub);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isConnected", _g_get_isConnected);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "url", _s_set_url);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "hubName", _s_set_hubName);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "_srs", _s_set__srs);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "_hub", _s_set__hub);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isConnected", _s_set_isConnected);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					UILayerSignalR gen_ret = new UILayerSignalR();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to UILayerSignalR constructor!");
            
        }
        
		
        
		
        
        
        
        
        
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ApplicationQuit(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    gen_to_be_invoked.ApplicationQuit(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SRSInit(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
            
            
            	int gen_param_count = LuaAPI.lua_gettop(L);
            
            if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& (LuaAPI.lua_isnil(L, 3) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 3)))
            {
                string _url = LuaAPI.lua_tostring(L, 2);
                string _hubNames = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.SRSInit( _url, _hubNames );
                
                
                
                return 0;
            }
            if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& translator.Assignable<BestHTTP.SignalR.Hubs.Hub>(L, 3))
            {
                string _url = LuaAPI.lua_tostring(L, 2);
                BestHTTP.SignalR.Hubs.Hub _hub = (BestHTTP.SignalR.Hubs.Hub)translator.GetObject(L, 3, typeof(BestHTTP.SignalR.Hubs.Hub));
                
                gen_to_be_invoked.SRSInit( _url, _hub );
                
                
                
                return 0;
            }
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to UILayerSignalR.SRSInit!");
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SRSDisconnect(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    gen_to_be_invoked.SRSDisconnect(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SRSRegisterHubFunction(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    gen_to_be_invoked.SRSRegisterHubFunction(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SRSAddListener(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    gen_to_be_invoked.SRSAddListener(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SRSRemoveListener(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    gen_to_be_invoked.SRSRemoveListener(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnConnected(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                BestHTTP.SignalR.Connection newConnection = (BestHTTP.SignalR.Connection)translator.GetObject(L, 2, typeof(BestHTTP.SignalR.Connection));
                
                gen_to_be_invoked.OnConnected( newConnection );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnClosed(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                BestHTTP.SignalR.Connection newConnection = (BestHTTP.SignalR.Connection)translator.GetObject(L, 2, typeof(BestHTTP.SignalR.Connection));
                
                gen_to_be_invoked.OnClosed( newConnection );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnError(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                BestHTTP.SignalR.Connection conenction = (BestHTTP.SignalR.Connection)translator.GetObject(L, 2, typeof(BestHTTP.SignalR.Connection));
                string error = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.OnError( conenction, error );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnReconnecting(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                BestHTTP.SignalR.Connection connection = (BestHTTP.SignalR.Connection)translator.GetObject(L, 2, typeof(BestHTTP.SignalR.Connection));
                
                gen_to_be_invoked.OnReconnecting( connection );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnReconnected(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                BestHTTP.SignalR.Connection connection = (BestHTTP.SignalR.Connection)translator.GetObject(L, 2, typeof(BestHTTP.SignalR.Connection));
                
                gen_to_be_invoked.OnReconnected( connection );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnStateChanged(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                BestHTTP.SignalR.Connection connection = (BestHTTP.SignalR.Connection)translator.GetObject(L, 2, typeof(BestHTTP.SignalR.Connection));
                BestHTTP.SignalR.ConnectionStates oldState;translator.Get(L, 3, out oldState);
                BestHTTP.SignalR.ConnectionStates newState;translator.Get(L, 4, out newState);
                
                gen_to_be_invoked.OnStateChanged( connection, oldState, newState );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnNonHubMessage(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                BestHTTP.SignalR.Connection connection = (BestHTTP.SignalR.Connection)translator.GetObject(L, 2, typeof(BestHTTP.SignalR.Connection));
                object json = translator.GetObject(L, 3, typeof(object));
                
                gen_to_be_invoked.OnNonHubMessage( connection, json );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RequestPreparator(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                BestHTTP.SignalR.Connection connection = (BestHTTP.SignalR.Connection)translator.GetObject(L, 2, typeof(BestHTTP.SignalR.Connection));
                BestHTTP.HTTPRequest req = (BestHTTP.HTTPRequest)translator.GetObject(L, 3, typeof(BestHTTP.HTTPRequest));
                BestHTTP.SignalR.RequestTypes type;translator.Get(L, 4, out type);
                
                gen_to_be_invoked.RequestPreparator( connection, req, type );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HubCall(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                string methodName = LuaAPI.lua_tostring(L, 2);
                object[] parameters = translator.GetParams<object>(L, 3);
                
                gen_to_be_invoked.HubCall( methodName, parameters );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HubCallWithDone(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                string methodName = LuaAPI.lua_tostring(L, 2);
                BestHTTP.SignalR.Hubs.OnMethodResultDelegate onResult = translator.GetDelegate<BestHTTP.SignalR.Hubs.OnMethodResultDelegate>(L, 3);
                object[] parameters = translator.GetParams<object>(L, 4);
                
                gen_to_be_invoked.HubCallWithDone( methodName, onResult, parameters );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HubCallWithDoneFail(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                string methodName = LuaAPI.lua_tostring(L, 2);
                BestHTTP.SignalR.Hubs.OnMethodResultDelegate onResult = translator.GetDelegate<BestHTTP.SignalR.Hubs.OnMethodResultDelegate>(L, 3);
                BestHTTP.SignalR.Hubs.OnMethodFailedDelegate onFail = translator.GetDelegate<BestHTTP.SignalR.Hubs.OnMethodFailedDelegate>(L, 4);
                object[] parameters = translator.GetParams<object>(L, 5);
                
                gen_to_be_invoked.HubCallWithDoneFail( methodName, onResult, onFail, parameters );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HubCallWithAll(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
            
            
                string methodName = LuaAPI.lua_tostring(L, 2);
                BestHTTP.SignalR.Hubs.OnMethodResultDelegate onResult = translator.GetDelegate<BestHTTP.SignalR.Hubs.OnMethodResultDelegate>(L, 3);
                BestHTTP.SignalR.Hubs.OnMethodFailedDelegate onFail = translator.GetDelegate<BestHTTP.SignalR.Hubs.OnMethodFailedDelegate>(L, 4);
                BestHTTP.SignalR.Hubs.OnMethodProgressDelegate onProgress = translator.GetDelegate<BestHTTP.SignalR.Hubs.OnMethodProgressDelegate>(L, 5);
                object[] parameters = translator.GetParams<object>(L, 6);
                
                gen_to_be_invoked.HubCallWithAll( methodName, onResult, onFail, onProgress, parameters );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_url(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.url);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_hubName(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.hubName);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get__srs(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked._srs);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get__hub(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked._hub);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_isConnected(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isConnected);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_url(RealStatePtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.url = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_hubName(RealStatePtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.hubName = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set__srs(RealStatePtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked._srs = (BestHTTP.SignalR.Connection)translator.GetObject(L, 2, typeof(BestHTTP.SignalR.Connection));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set__hub(RealStatePtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked._hub = (BestHTTP.SignalR.Hubs.Hub)translator.GetObject(L, 2, typeof(BestHTTP.SignalR.Hubs.Hub));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_isConnected(RealStatePtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UILayerSignalR gen_to_be_invoked = (UILayerSignalR)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.isConnected = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
