using System.Runtime.CompilerServices;
using XLua;

namespace XOLua
{
    /// <summary>
    /// The one Lua environment the behaviours' scripts share. The generated register adds the
    /// bindings when its static constructor runs, so that runs first.
    /// </summary>
    public class XOLuaEnvironment
    {
        static LuaEnv env;

        public static LuaEnv Env
        {
            get
            {
                if (env == null)
                {
                    RuntimeHelpers.RunClassConstructor(typeof(XLua.CSObjectWrap.XLua_Gen_Initer_Register__).TypeHandle);
                    env = new LuaEnv();
                }
                return env;
            }
        }
    }
}
