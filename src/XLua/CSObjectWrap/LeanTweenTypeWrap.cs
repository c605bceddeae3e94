/*
 * Makes the LeanTweenType enum available to Lua through xLua. __Register stores each enum member
 * on the class table under its C# name, so Lua reads LeanTweenType.linear as a ready value, and
 * adds __CastFrom to turn numbers or strings into members at run time. __CastFrom checks the Lua
 * type of its first argument: a number is cast directly to the enum, a string is matched against
 * the member names, and anything else raises a Lua error. Both successful paths push one
 * LeanTweenType through translator.PushLeanTweenType and report one result.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class LeanTweenTypeWrap
    {
        public static void __Register(System.IntPtr L)
        {
			// The translator for this Lua state converts each enum value into a Lua value in the
			// RegisterObject calls below.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Zero counts and null handlers register no instance methods, getters or setters, so
			// an enum value in Lua carries no members of its own from this wrapper.
			Utils.BeginObjectRegister(typeof(LeanTweenType), L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(typeof(LeanTweenType), L, translator, null, null,
			    null, null, null);

		    // null stands where the other wrappers pass __CreateInstance, so no constructor is
		    // installed for the enum. The count 40 matches the entries added below: 39 enum
		    // members plus __CastFrom.
		    Utils.BeginClassRegister(typeof(LeanTweenType), L, null, 40, 0, 0);
			// Each call stores the enum value under a string key on the class table; the key must
			// equal the name tested in __CastFrom so that LeanTweenType.x and __CastFrom("x") give
			// the same member.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "notUsed", LeanTweenType.notUsed);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "linear", LeanTweenType.linear);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutQuad", LeanTweenType.easeOutQuad);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInQuad", LeanTweenType.easeInQuad);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutQuad", LeanTweenType.easeInOutQuad);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInCubic", LeanTweenType.easeInCubic);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutCubic", LeanTweenType.easeOutCubic);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutCubic", LeanTweenType.easeInOutCubic);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInQuart", LeanTweenType.easeInQuart);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutQuart", LeanTweenType.easeOutQuart);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutQuart", LeanTweenType.easeInOutQuart);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInQuint", LeanTweenType.easeInQuint);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutQuint", LeanTweenType.easeOutQuint);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutQuint", LeanTweenType.easeInOutQuint);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInSine", LeanTweenType.easeInSine);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutSine", LeanTweenType.easeOutSine);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutSine", LeanTweenType.easeInOutSine);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInExpo", LeanTweenType.easeInExpo);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutExpo", LeanTweenType.easeOutExpo);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutExpo", LeanTweenType.easeInOutExpo);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInCirc", LeanTweenType.easeInCirc);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutCirc", LeanTweenType.easeOutCirc);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutCirc", LeanTweenType.easeInOutCirc);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInBounce", LeanTweenType.easeInBounce);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutBounce", LeanTweenType.easeOutBounce);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutBounce", LeanTweenType.easeInOutBounce);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInBack", LeanTweenType.easeInBack);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutBack", LeanTweenType.easeOutBack);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutBack", LeanTweenType.easeInOutBack);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInElastic", LeanTweenType.easeInElastic);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeOutElastic", LeanTweenType.easeOutElastic);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeInOutElastic", LeanTweenType.easeInOutElastic);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeSpring", LeanTweenType.easeSpring);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "easeShake", LeanTweenType.easeShake);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "punch", LeanTweenType.punch);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "once", LeanTweenType.once);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "clamp", LeanTweenType.clamp);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "pingPong", LeanTweenType.pingPong);
			
			// When a member is added or removed, this list, the count of 40 in BeginClassRegister
			// and the string chain in __CastFrom must all change together.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "animationCurve", LeanTweenType.animationCurve);
			
			
			// __CastFrom, like the members, must be added before EndClassRegister; Lua calls it as
			// LeanTweenType.__CastFrom(x).
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(LeanTweenType), L, translator);
        }
		
		/// <summary>
		/// Converts stack slot 1 into a LeanTweenType and pushes it. Unlike the fixed entries
		/// stored above, this handles values known only at run time, such as a name or number read
		/// from data.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Only slot 1 is examined; any further arguments are ignored.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			// Types other than number and string, such as nil or a table, reach the final else,
			// whose message includes the LuaTypes name, for example LUA_TTABLE.
			if(lua_type == LuaTypes.LUA_TNUMBER)
			{
			    // No range check is made, and C# accepts any integer in an enum cast, so a number
			    // that matches no member still yields a LeanTweenType holding that raw value
			    // instead of an error.
			    translator.PushLeanTweenType(L, (LeanTweenType)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
				// Names are tested one after another in registration order and the first match
				// ends the chain, so a late name such as animationCurve takes up to 39
				// comparisons.
				if (LuaAPI.xlua_is_eq_str(L, 1, "notUsed"))
				{
				    // The names are distinct, so the order of tests changes only how many
				    // comparisons are made, never which member a given string selects.
				    translator.PushLeanTweenType(L, LeanTweenType.notUsed);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "linear"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.linear);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutQuad"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeOutQuad);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInQuad"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInQuad);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutQuad"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInOutQuad);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInCubic"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInCubic);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutCubic"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeOutCubic);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutCubic"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInOutCubic);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInQuart"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInQuart);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutQuart"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeOutQuart);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutQuart"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInOutQuart);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInQuint"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInQuint);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutQuint"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeOutQuint);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutQuint"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInOutQuint);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInSine"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInSine);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutSine"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeOutSine);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutSine"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInOutSine);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInExpo"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInExpo);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutExpo"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeOutExpo);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutExpo"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInOutExpo);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInCirc"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInCirc);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutCirc"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeOutCirc);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutCirc"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInOutCirc);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInBounce"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInBounce);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutBounce"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeOutBounce);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutBounce"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInOutBounce);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInBack"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInBack);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutBack"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeOutBack);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutBack"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInOutBack);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInElastic"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInElastic);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeOutElastic"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeOutElastic);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeInOutElastic"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeInOutElastic);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeSpring"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeSpring);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "easeShake"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.easeShake);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "punch"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.punch);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "once"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.once);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "clamp"))
				{
				    translator.PushLeanTweenType(L, LeanTweenType.clamp);
				}
				
                else if (LuaAPI.xlua_is_eq_str(L, 1, "pingPong"))
				{
				    // pingPong is the second-to-last name; only animationCurve remains before the
				    // error branch.
				    translator.PushLeanTweenType(L, LeanTweenType.pingPong);
				}
				
			    else if (LuaAPI.xlua_is_eq_str(L, 1, "animationCurve"))
			    {
			        // A string matching none of the 39 names, for example "easeInOutLinear", falls
			        // through to the invalid-string error below.
			        translator.PushLeanTweenType(L, LeanTweenType.animationCurve);
			    }
			    else
			        return LuaAPI.luaL_error(L, "invalid string for LeanTweenType!");
			}
			else
			    return LuaAPI.luaL_error(L, "invalid lua type for LeanTweenType! Expect number or string, got + " + lua_type);
			
            // Both successful paths have pushed exactly one LeanTweenType, so one result is
            // reported; the error paths have already left through luaL_error.
            return 1;
        }
    }
}
