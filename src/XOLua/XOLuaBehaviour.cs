using UnityEngine;
using XLua;

namespace XOLua
{
    /// <summary>
    /// Runs its Lua script once, in a table of its own that falls back to the globals, with `self`
    /// set to this behaviour; InvokeLua calls the script's function of that name, if it has one.
    /// </summary>
    public class XOLuaBehaviour : MonoBehaviour
    {
        public TextAsset luaScript;
        LuaTable scriptEnv;

        void Awake()
        {
            this.RunScript();
        }

        void RunScript()
        {
            if (this.scriptEnv != null || this.luaScript == null)
                return;
            LuaEnv env = XOLuaEnvironment.Env;
            this.scriptEnv = (LuaTable)env.DoString("return setmetatable({}, { __index = _G })")[0];
            this.scriptEnv.Set("self", this);
            env.DoString(this.luaScript.text, this.luaScript.name ?? "chunk", this.scriptEnv);
        }

        public void InvokeLua(string functionName, params object[] args)
        {
            this.RunScript();
            if (this.scriptEnv == null)
                return;
            LuaFunction function = this.scriptEnv.Get<LuaFunction>(functionName);
            if (function == null)
                return;
            using (function)
                function.Call(args);
        }
    }
}
