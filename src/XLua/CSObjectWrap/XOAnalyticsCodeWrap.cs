/*
 * Exposes XOAnalyticsCode to Lua scripts through xLua. The initializer earlier in this document
 * hands __Register to translator.DelayWrapLoader for this type. __Register builds an instance side
 * with no members and a class table that holds the listed XOAnalyticsCode values. It also makes
 * __CreateInstance the constructor that Lua calls.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class XOAnalyticsCodeWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(XOAnalyticsCode);
            // The four zero counts match the nulls passed to EndObjectRegister, so Lua sees no
            // methods, getters or setters on an instance; adding instance members means changing
            // both calls together.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

            // __CreateInstance is bound as the constructor of the class table, and the
            // RegisterObject calls below fill that table under Utils.CLS_IDX.
            Utils.BeginClassRegister(type, L, __CreateInstance, 26, 0, 0);
			
			// Each value is read from XOAnalyticsCode when this line runs, so a later reassignment
			// of a static field in C# is not picked up by the entry already in the Lua table.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ID", XOAnalyticsCode.ID);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USER_ID", XOAnalyticsCode.USER_ID);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RECEIVER_ID", XOAnalyticsCode.RECEIVER_ID);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "VALUE", XOAnalyticsCode.VALUE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CARD_NAME", XOAnalyticsCode.CARD_NAME);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PLATFORM", XOAnalyticsCode.PLATFORM);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DISPLAY_NAME", XOAnalyticsCode.DISPLAY_NAME);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RECEIVER_NAME", XOAnalyticsCode.RECEIVER_NAME);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SIGNUP", XOAnalyticsCode.SIGNUP);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SIGNIN", XOAnalyticsCode.SIGNIN);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "VERSION", XOAnalyticsCode.VERSION);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LOBBY_GAME", XOAnalyticsCode.LOBBY_GAME);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PLAY_GAME", XOAnalyticsCode.PLAY_GAME);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PLAY_GAME_PARTNER", XOAnalyticsCode.PLAY_GAME_PARTNER);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PURCHASE", XOAnalyticsCode.PURCHASE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GIFTCODE", XOAnalyticsCode.GIFTCODE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TRANS_REWARD", XOAnalyticsCode.TRANS_REWARD);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TRANS_GO_AGENT", XOAnalyticsCode.TRANS_GO_AGENT);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TRANS_GO_USER", XOAnalyticsCode.TRANS_GO_USER);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CLICK_PURCHASE", XOAnalyticsCode.CLICK_PURCHASE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CLICK_GIFTCODE", XOAnalyticsCode.CLICK_GIFTCODE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CLICK_BANK", XOAnalyticsCode.CLICK_BANK);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CLICK_TRANSREWARD", XOAnalyticsCode.CLICK_TRANSREWARD);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CLICK_TRANSBANK", XOAnalyticsCode.CLICK_TRANSBANK);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CLICK_SLOT_QUAYAN", XOAnalyticsCode.CLICK_SLOT_QUAYAN);
            
			
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// The attribute lets an ahead-of-time compiled build pass this static method to native Lua
        /// as a callback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// In xLua's constructor call the class table itself is the first stack slot, so a
				// top of 1 means Lua passed no arguments, as in XOAnalyticsCode().
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					XOAnalyticsCode gen_ret = new XOAnalyticsCode();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
            }
            catch(Exception gen_e) {
                // The exception is turned into a Lua error so it does not unwind through native
                // Lua frames.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for any other argument count; for example XOAnalyticsCode(5) gives a top of
            // 2.
            return LuaAPI.luaL_error(L, "invalid arguments to XOAnalyticsCode constructor!");
            
        }
        
		
        
		
        
        
        
        
    }
}
