/*
 * Exposes the C# class UserPlayingInfo to Lua through xLua, so that Lua scripts can construct it,
 * call six of its methods and read or write thirteen of its members. __Register runs first for a
 * given Lua state and binds every callback below by name. After that, each callback is entered
 * from Lua with its arguments on the Lua stack. Each callback takes the target object from stack
 * slot 1, converts the remaining slots to C# values and calls the member. It then pushes any
 * result and returns how many values it pushed. Every callback turns a thrown C# exception into a
 * Lua error, so failures reach the Lua caller instead of crossing the native boundary.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;
    using RealStatePtr = System.IntPtr;

    public class UserPlayingInfoWrap
    {
        /// <summary>
        /// Builds the instance metatable and the class table for UserPlayingInfo in state L. The
        /// Begin and End calls must bracket their RegisterFunc calls, because the End calls close
        /// the tables that the Begin calls opened. Lua code can only use this type after this
        /// method has run for that state.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            // The translator is looked up per Lua state and is handed to the register helpers so
            // they can map this C# type to its Lua tables.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(UserPlayingInfo);
            // The last three counts are 6 methods, 13 getters and 13 setters. They match the
            // RegisterFunc calls below, so adding or removing a bound member means changing the
            // matching count here as well.
            Utils.BeginObjectRegister(type, L, translator, 0, 6, 13, 13);
            // Entries under METHOD_IDX are what Lua reaches with colon syntax, for example
            // info:IncreaseMoney(10), which places info in slot 1 and 10 in slot 2.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetUserPlayingInfo", _m_SetUserPlayingInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "IncreaseMoney", _m_IncreaseMoney);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DecreaseMoney", _m_DecreaseMoney);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateMoney", _m_UpdateMoney);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateInfo", _m_UpdateInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsNewestUpdate", _m_IsNewestUpdate);
            // Entries under GETTER_IDX answer a read such as info.money. A name with no entry here
            // cannot be read from Lua, even if the C# member exists.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "displayName", _g_get_displayName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "userName", _g_get_userName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "avatar", _g_get_avatar);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "money", _g_get_money);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "coin", _g_get_coin);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cash", _g_get_cash);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "sex", _g_get_sex);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "device", _g_get_device);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "level", _g_get_level);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "vipPoint", _g_get_vipPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "vipIndex", _g_get_vipIndex);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isViewer", _g_get_isViewer);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "lastTimeUpdate", _g_get_lastTimeUpdate);
            // Entries under SETTER_IDX answer an assignment such as info.money = 5. Every getter
            // name above has a matching setter, so all thirteen members can be written from Lua.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "displayName", _s_set_displayName);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "userName", _s_set_userName);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "avatar", _s_set_avatar);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "money", _s_set_money);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "coin", _s_set_coin);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cash", _s_set_cash);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "sex", _s_set_sex);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "device", _s_set_device);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "level", _s_set_level);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "vipPoint", _s_set_vipPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "vipIndex", _s_set_vipIndex);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isViewer", _s_set_isViewer);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "lastTimeUpdate", _s_set_lastTimeUpdate);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // __CreateInstance becomes the constructor behind calling the class table from Lua.
            // The two zeros mean no static getters or setters are registered for this type.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// The MonoPInvokeCallback attribute lets this static method be handed to native Lua as a
        /// callback under ahead-of-time compilation. Every callback below carries the same
        /// attribute for the same reason.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the class table that was called, so a stack top of 1 means Lua
                // passed no arguments, as in UserPlayingInfo(). The branches are tried in order
                // and the first match wins, so reordering them changes which constructor an
                // argument reaches when it passes more than one check.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    translator.Push(L, new UserPlayingInfo());
                    return 1;
                }
                else if ((LuaAPI.lua_gettop(L) == 2) && (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)))
                {
                    // Only a real Lua number reaches this branch, because the type is tested
                    // before conversion. For example, UserPlayingInfo(250) calls the double
                    // constructor with 250.0.
                    translator.Push(L, new UserPlayingInfo(LuaAPI.lua_tonumber(L, 2)));
                    return 1;
                }
                else if ((LuaAPI.lua_gettop(L) == 2) && translator.Assignable(L, 2, typeof(Sfs2X.Entities.SFSUser)))
                {
                    // Reached only when slot 2 is not a number but is assignable to SFSUser. The
                    // object is then fetched as that type and passed to the user-based
                    // constructor.
                    Sfs2X.Entities.SFSUser user = (Sfs2X.Entities.SFSUser) translator.GetObject(L, 2, typeof(Sfs2X.Entities.SFSUser));
                    translator.Push(L, new UserPlayingInfo(user));
                    return 1;
                }
                else if ((LuaAPI.lua_gettop(L) == 2) && translator.Assignable(L, 2, typeof(Sfs2X.Entities.Data.SFSObject)))
                {
                    // Tested after SFSUser, so an argument that passes both checks goes to the
                    // SFSUser constructor instead of this one.
                    Sfs2X.Entities.Data.SFSObject data = (Sfs2X.Entities.Data.SFSObject) translator.GetObject(L, 2, typeof(Sfs2X.Entities.Data.SFSObject));
                    translator.Push(L, new UserPlayingInfo(data));
                    return 1;
                }
                else
                {
                    // luaL_error raises a Lua error and does not return normally, so the
                    // return only satisfies the compiler.
                    return LuaAPI.luaL_error(L, "invalid arguments to UserPlayingInfo constructor!");
                }
            }
            catch (Exception exception)
            {
                // Any exception thrown by a constructor is re-raised as a Lua error. Its message
                // text contains the exception's full ToString output.
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Binds info:DecreaseMoney(amount) and pushes nothing, so it returns 0. The stack top is
        /// not checked, so extra arguments are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DecreaseMoney(RealStatePtr L)
        {
            try
            {
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                // lua_tonumber converts a numeric string such as "12" to 12.0. It yields 0 for a
                // missing or non-numeric argument, so in that case DecreaseMoney receives 0 and no
                // Lua error is raised here.
                double money = LuaAPI.lua_tonumber(L, 2);
                gen_to_be_invoked.DecreaseMoney(money);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Same conversion rules as DecreaseMoney: the amount in slot 2 becomes a double, and a
        /// missing or non-numeric value arrives as 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_IncreaseMoney(RealStatePtr L)
        {
            try
            {
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                double money = LuaAPI.lua_tonumber(L, 2);
                gen_to_be_invoked.IncreaseMoney(money);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Binds info:IsNewestUpdate(time), which is the only method here that returns a value to
        /// Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_IsNewestUpdate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) translator.FastGetCSObj(L, 1);
                System.DateTime lastTime;
                // The generic Get reads slot 2 as a DateTime struct, which a Lua script would
                // normally obtain from the lastTimeUpdate getter or from another C# call.
                translator.Get<System.DateTime>(L, 2, out lastTime);
                bool gen_ret = gen_to_be_invoked.IsNewestUpdate(lastTime);
                // Pushes the C# bool as a Lua boolean, and returns 1 so that Lua sees exactly one
                // result.
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Binds info:SetUserPlayingInfo(data) with a single signature, so unlike UpdateInfo there
        /// is no overload selection.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetUserPlayingInfo(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) translator.FastGetCSObj(L, 1);
                // Slot 2 is fetched as SFSObject with no prior Assignable test. What happens for
                // other argument types depends on GetObject and on SetUserPlayingInfo, not on this
                // wrapper.
                Sfs2X.Entities.Data.SFSObject data = (Sfs2X.Entities.Data.SFSObject) translator.GetObject(L, 2, typeof(Sfs2X.Entities.Data.SFSObject));
                gen_to_be_invoked.SetUserPlayingInfo(data);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Binds info:UpdateInfo(source), which has two C# overloads chosen at run time from the
        /// type of slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UpdateInfo(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) translator.FastGetCSObj(L, 1);
                // Both branches require a stack top of exactly 2, meaning self plus one argument.
                // The UserPlayingInfo check runs first, so an object that is assignable to both
                // types takes this overload.
                if ((LuaAPI.lua_gettop(L) == 2) && translator.Assignable(L, 2, typeof(UserPlayingInfo)))
                {
                    UserPlayingInfo playingInfo = (UserPlayingInfo) translator.GetObject(L, 2, typeof(UserPlayingInfo));
                    gen_to_be_invoked.UpdateInfo(playingInfo);
                    return 0;
                }
                else if ((LuaAPI.lua_gettop(L) == 2) && translator.Assignable(L, 2, typeof(Sfs2X.Entities.Data.SFSObject)))
                {
                    Sfs2X.Entities.Data.SFSObject data = (Sfs2X.Entities.Data.SFSObject) translator.GetObject(L, 2, typeof(Sfs2X.Entities.Data.SFSObject));
                    gen_to_be_invoked.UpdateInfo(data);
                    return 0;
                }
                else
                {
                    // Reached for any other argument count or type, for example info:UpdateInfo()
                    // with no argument, or info:UpdateInfo(1).
                    return LuaAPI.luaL_error(L, "invalid arguments to UserPlayingInfo.UpdateInfo!");
                }
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Binds info:UpdateMoney(amount), with the same numeric conversion as the other money
        /// methods: numeric strings convert, and other values arrive as 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UpdateMoney(RealStatePtr L)
        {
            try
            {
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                double money = LuaAPI.lua_tonumber(L, 2);
                gen_to_be_invoked.UpdateMoney(money);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Each getter below reads one member from the object in slot 1 and pushes it with a push
        /// call that matches the member's C# type. Each returns 1 because it pushes exactly one
        /// value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_avatar(RealStatePtr L)
        {
            try
            {
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                // Pushed as a Lua string. displayName, userName, level, sex and vipPoint use the
                // same call.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.avatar);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_cash(RealStatePtr L)
        {
            try
            {
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                // Pushed as a Lua number, as money and coin are too, so Lua sees these values as
                // floating point.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.cash);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_coin(RealStatePtr L)
        {
            try
            {
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.coin);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_device(RealStatePtr L)
        {
            try
            {
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                // xlua_pushinteger is used here and for vipIndex, so these members reach Lua as
                // integers, not floats.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.device);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_displayName(RealStatePtr L)
        {
            try
            {
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.displayName);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isViewer(RealStatePtr L)
        {
            try
            {
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                // Pushed as a true Lua boolean, so Lua tests on this value behave as they do for
                // C# true and false.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isViewer);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// The only getter that needs the translator beyond the object lookup, because a DateTime
        /// has no direct Lua equivalent.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_lastTimeUpdate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) translator.FastGetCSObj(L, 1);
                // The DateTime struct goes through the translator's generic Push, so Lua receives
                // an object it can hand back to IsNewestUpdate or to the lastTimeUpdate setter.
                translator.Push(L, gen_to_be_invoked.lastTimeUpdate);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_level(RealStatePtr L)
        {
            try
            {
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                // level is read with lua_pushstring, so Lua receives a string even when its
                // content looks numeric.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.level);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_money(RealStatePtr L)
        {
            try
            {
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.money);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_sex(RealStatePtr L)
        {
            try
            {
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.sex);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_userName(RealStatePtr L)
        {
            try
            {
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.userName);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_vipIndex(RealStatePtr L)
        {
            try
            {
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.vipIndex);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_vipPoint(RealStatePtr L)
        {
            try
            {
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
                // vipPoint is pushed as a string while vipIndex above is pushed as an integer. Lua
                // code comparing the two must convert one of them first.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.vipPoint);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Each setter below fetches the object in slot 1 and assigns the value in slot 2 converted
        /// to the member's type. Each returns 0 because it pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_avatar(RealStatePtr L)
        {
            try
            {
                ((UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1)).avatar = LuaAPI.lua_tostring(L, 2);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// lua_tonumber gives 0 for a value that is not a number and cannot be converted, so
        /// info.cash = "abc" stores 0.0 and raises no error. money and coin behave the same way.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_cash(RealStatePtr L)
        {
            try
            {
                ((UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1)).cash = LuaAPI.lua_tonumber(L, 2);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_coin(RealStatePtr L)
        {
            try
            {
                ((UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1)).coin = LuaAPI.lua_tonumber(L, 2);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// The value in slot 2 goes through xlua_tointeger, the integer counterpart of the getter's
        /// push call.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_device(RealStatePtr L)
        {
            try
            {
                ((UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1)).device = LuaAPI.xlua_tointeger(L, 2);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_displayName(RealStatePtr L)
        {
            try
            {
                ((UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1)).displayName = LuaAPI.lua_tostring(L, 2);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// lua_toboolean follows Lua truth rules: only nil and false become false. So info.isViewer
        /// = 0 stores true.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_isViewer(RealStatePtr L)
        {
            try
            {
                ((UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1)).isViewer = LuaAPI.lua_toboolean(L, 2);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// The only setter that reads its value through the translator instead of a direct LuaAPI
        /// conversion.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_lastTimeUpdate(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UserPlayingInfo gen_to_be_invoked = (UserPlayingInfo) translator.FastGetCSObj(L, 1);
                System.DateTime datetime;
                // The generic Get fills the DateTime from slot 2 before the assignment, so the
                // object is not touched if that read throws.
                translator.Get<System.DateTime>(L, 2, out datetime);
                gen_to_be_invoked.lastTimeUpdate = datetime;
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// lua_tostring converts a Lua number to its string form, so info.level = 5 stores "5".
        /// sex, userName, avatar, displayName and vipPoint follow the same rule.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_level(RealStatePtr L)
        {
            try
            {
                ((UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1)).level = LuaAPI.lua_tostring(L, 2);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Writes money directly, without going through the IncreaseMoney, DecreaseMoney or
        /// UpdateMoney methods bound above.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_money(RealStatePtr L)
        {
            try
            {
                ((UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1)).money = LuaAPI.lua_tonumber(L, 2);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_sex(RealStatePtr L)
        {
            try
            {
                ((UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1)).sex = LuaAPI.lua_tostring(L, 2);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_userName(RealStatePtr L)
        {
            try
            {
                ((UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1)).userName = LuaAPI.lua_tostring(L, 2);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// vipIndex is written through xlua_tointeger, which keeps it in step with the integer push
        /// used by its getter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_vipIndex(RealStatePtr L)
        {
            try
            {
                ((UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1)).vipIndex = LuaAPI.xlua_tointeger(L, 2);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// vipPoint is stored as whatever string lua_tostring returns, so a Lua number assigned
        /// here is read back as a string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_vipPoint(RealStatePtr L)
        {
            try
            {
                ((UserPlayingInfo) ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1)).vipPoint = LuaAPI.lua_tostring(L, 2);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }
    }
}
