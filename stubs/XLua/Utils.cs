// Working replacement for XLua's registration helpers, written from the wraps' calls: the register
// protocol (a type's metatable, method, getter and setter tables, then its class table) and a
// reflection registration that binds any type's public members the same way.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using XLua.LuaDLL;
using K = KeraLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public static class Utils
    {
        public const int OBJ_META_IDX = -4, METHOD_IDX = -3, GETTER_IDX = -2, SETTER_IDX = -1;
        public const int CLS_IDX = -4, CLS_META_IDX = -3, CLS_GETTER_IDX = -2, CLS_SETTER_IDX = -1;
        const int REG = LuaAPI.REG;

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count, int setter_count, int type_id = -1)
        {
            // The type_id argument is not used, and the new metatable is always keyed by type; in
            // XLua, a null type with a type_id selects the metatable stored in the registry under
            // that id.
            K.Lua l = LuaAPI.S(L);
            l.CheckStack(12);
            l.CreateTable(0, meta_count + 5);
            l.PushCopy(-1);
            translator.SetMeta(type, l.Ref(K.LuaRegistry.Index));
            l.CreateTable(0, method_count);
            l.CreateTable(0, getter_count);
            l.CreateTable(0, setter_count);
        }

        // Members not found fall to the array indexers for number keys, then to the base type's
        // metatable; an interface's, to the object's own type.
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer, lua_CSFunction csNewIndexer, Type base_type, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer)
        {
            // The csIndexer, csNewIndexer and base_type arguments go unused, and the base type is
            // worked out from type itself. XLua passes the given indexers and base_type into the
            // lookups it builds for __index and __newindex, so a wrap's own C# indexer takes no
            // part in lookups made through this version.
            K.Lua l = LuaAPI.S(L);
            Type b = type.IsInterface ? null : type.BaseType;
            while (b != null && !b.IsVisible)
                b = b.BaseType;
            if (b != null)
                translator.GetTypeId(L, b);
            LuaAPI.PushHelper(L, "mkobj");
            for (int i = 0; i < 4; i++)
                l.PushCopy(-5);
            if (b != null)
                translator.PushMeta(L, b);
            else
                l.PushBoolean(type.IsInterface);
            foreach (lua_CSFunction f in new[] { arrayIndexer, arrayNewIndexer })
            {
                if (f != null)
                    LuaAPI.PushFunction(L, f);
                else
                    l.PushNil();
            }
            LuaAPI.Call(L, 7, 0);
            l.Pop(4);
        }

        public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int class_field_count, int static_getter_count, int static_setter_count)
        {
            K.Lua l = LuaAPI.S(L);
            l.CheckStack(12);
            l.CreateTable(0, class_field_count);
            l.CreateTable(0, 4);
            if (creator != null)
                RegisterFunc(L, -1, "__call", creator);
            l.CreateTable(0, static_getter_count);
            l.CreateTable(0, static_setter_count);
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            K.Lua l = LuaAPI.S(L);
            l.PushCopy(-4);
            translator.SetClass(type, l.Ref(K.LuaRegistry.Index));
            LuaAPI.PushHelper(L, "mkcls");
            for (int i = 0; i < 4; i++)
                l.PushCopy(-5);
            l.PushInteger(translator.GetTypeId(L, type));
            LuaAPI.Call(L, 5, 0);
            l.Pop(4);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
        {
            LuaAPI.lua_pushstring(L, name);
            LuaAPI.PushFunction(L, func);
            LuaAPI.S(L).RawSet(idx - 2);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            LuaAPI.lua_pushstring(L, name);
            translator.PushAny(L, obj);
            LuaAPI.S(L).RawSet(idx - 2);
        }

        // Registers the type's public members: instance ones declared by the type (overloads from
        // its bases included), static ones with those of its bases, constructors, enum values.
        public static void ReflectionWrap(IntPtr L, Type type)
        {
            ObjectTranslator tr = ObjectTranslatorPool.Instance.Find(L);
            const BindingFlags inst = BindingFlags.Public | BindingFlags.Instance;
            const BindingFlags stat = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            BeginObjectRegister(type, L, tr, 0, 0, 0, 0);
            foreach (string name in type.GetMethods(inst | BindingFlags.DeclaredOnly).Select(m => m.Name).Distinct())
                RegisterFunc(L, METHOD_IDX, name, Invoker(tr, type, name, type.GetMethods(inst).Where(m => m.Name == name), 2));
            RegisterMembers(L, tr, false, type.GetProperties(inst | BindingFlags.DeclaredOnly), type.GetFields(inst | BindingFlags.DeclaredOnly));
            foreach (EventInfo e in type.GetEvents(inst | BindingFlags.DeclaredOnly))
                RegisterFunc(L, METHOD_IDX, e.Name, Event(tr, type, e));
            if (typeof(Delegate).IsAssignableFrom(type) && type.GetMethod("Invoke") != null)
                RegisterFunc(L, OBJ_META_IDX, "__call", Invoker(tr, type, "Invoke", new[] { type.GetMethod("Invoke") }, 2));
            Type element = type.IsArray ? type.GetElementType()
                : typeof(IList).IsAssignableFrom(type) ? type.GetProperty("Item", new[] { typeof(int) })?.PropertyType : null;
            EndObjectRegister(type, L, tr, null, null, null, element != null ? ArrayIndexer(tr) : null, element != null ? ArrayNewIndexer(tr, element) : null);

            ConstructorInfo[] ctors = type.GetConstructors();
            bool creatable = !type.IsAbstract && (ctors.Length > 0 || type.IsValueType);
            BeginClassRegister(type, L, creatable ? Invoker(tr, type, ".ctor", ctors, 2) : null, 0, 0, 0);
            foreach (string name in type.GetMethods(stat).Select(m => m.Name).Distinct())
                RegisterFunc(L, CLS_IDX, name, Invoker(tr, type, name, type.GetMethods(stat).Where(m => m.Name == name), 1));
            if (type.IsEnum)
            {
                foreach (string name in Enum.GetNames(type))
                    RegisterObject(L, tr, CLS_IDX, name, Enum.Parse(type, name));
                RegisterFunc(L, CLS_IDX, "__CastFrom", l =>
                {
                    tr.PushAny(l, LuaAPI.lua_type(l, 1) == LuaTypes.LUA_TNUMBER ? Enum.ToObject(type, LuaAPI.lua_toint64(l, 1)) : Enum.Parse(type, LuaAPI.lua_tostring(l, 1)));
                    return 1;
                });
            }
            else
                RegisterMembers(L, tr, true, type.GetProperties(stat), type.GetFields(stat));
            EndClassRegister(type, L, tr);
        }

        static void RegisterMembers(IntPtr L, ObjectTranslator tr, bool isStatic, PropertyInfo[] properties, FieldInfo[] fields)
        {
            foreach (PropertyInfo p in properties.Where(p => p.GetIndexParameters().Length == 0))
            {
                if (p.GetMethod != null && p.GetMethod.IsPublic)
                    RegisterFunc(L, GETTER_IDX, p.Name, Getter(tr, isStatic, p.GetValue));
                if (p.SetMethod != null && p.SetMethod.IsPublic)
                    RegisterFunc(L, SETTER_IDX, p.Name, Setter(tr, isStatic, p.PropertyType, p.SetValue));
            }
            foreach (FieldInfo f in fields)
            {
                RegisterFunc(L, GETTER_IDX, f.Name, Getter(tr, isStatic, f.GetValue));
                if (!f.IsInitOnly && !f.IsLiteral)
                    RegisterFunc(L, SETTER_IDX, f.Name, Setter(tr, isStatic, f.FieldType, f.SetValue));
            }
        }

        // Elements of an array or list, counting from 0.
        static lua_CSFunction ArrayIndexer(ObjectTranslator tr)
        {
            return L =>
            {
                tr.PushAny(L, ((IList)tr.FastGetCSObj(L, 1))[LuaAPI.xlua_tointeger(L, 2)]);
                return 1;
            };
        }

        static lua_CSFunction ArrayNewIndexer(ObjectTranslator tr, Type element)
        {
            return L =>
            {
                ((IList)tr.FastGetCSObj(L, 1))[LuaAPI.xlua_tointeger(L, 2)] = tr.GetObject(L, 3, element);
                return 0;
            };
        }

        // obj:Event("+", f) adds the handler, obj:Event("-", f) removes it.
        static lua_CSFunction Event(ObjectTranslator tr, Type type, EventInfo e)
        {
            return L =>
            {
                object self = tr.FastGetCSObj(L, 1);
                Delegate handler = (Delegate)tr.GetObject(L, 3, e.EventHandlerType);
                if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    e.AddEventHandler(self, handler);
                else if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    e.RemoveEventHandler(self, handler);
                else
                    return LuaAPI.luaL_error(L, "invalid arguments to " + type.FullName + "." + e.Name + "!");
                return 0;
            };
        }

        static lua_CSFunction Getter(ObjectTranslator tr, bool isStatic, Func<object, object> get)
        {
            return L =>
            {
                tr.PushAny(L, get(isStatic ? null : tr.FastGetCSObj(L, 1)));
                return 1;
            };
        }

        static lua_CSFunction Setter(ObjectTranslator tr, bool isStatic, Type type, Action<object, object> set)
        {
            return L =>
            {
                set(isStatic ? null : tr.FastGetCSObj(L, 1), tr.GetObject(L, isStatic ? 1 : 2, type));
                return 0;
            };
        }

        // Calls the first overload (fewest parameters first) the Lua arguments from slot `first` fit.
        static lua_CSFunction Invoker(ObjectTranslator tr, Type type, string name, IEnumerable<MethodBase> methods, int first)
        {
            MethodBase[] candidates = methods.Where(m => !m.ContainsGenericParameters).OrderBy(m => m.GetParameters().Length).ToArray();
            bool ctor = name == ".ctor";
            return L =>
            {
                int top = LuaAPI.lua_gettop(L);
                object self = first == 2 && !ctor ? tr.FastGetCSObj(L, 1) : null;
                foreach (MethodBase m in candidates)
                {
                    ParameterInfo[] ps = m.GetParameters();
                    object[] args = Match(tr, L, ps, first, top);
                    if (args == null)
                        continue;
                    object result = ctor ? ((ConstructorInfo)m).Invoke(args) : m.Invoke(self, args);
                    int n = 0;
                    if (ctor || ((MethodInfo)m).ReturnType != typeof(void))
                    {
                        tr.PushAny(L, result);
                        n++;
                    }
                    for (int i = 0; i < ps.Length; i++)
                    {
                        if (ps[i].ParameterType.IsByRef)
                        {
                            tr.PushAny(L, args[i]);
                            n++;
                        }
                    }
                    return n;
                }
                if (ctor && type.IsValueType && top == 1)
                {
                    tr.PushAny(L, Activator.CreateInstance(type));
                    return 1;
                }
                return LuaAPI.luaL_error(L, "invalid arguments to " + type.FullName + "." + name + "!");
            };
        }

        static object[] Match(ObjectTranslator tr, IntPtr L, ParameterInfo[] ps, int first, int top)
        {
            object[] args = new object[ps.Length];
            int j = first;
            for (int i = 0; i < ps.Length; i++)
            {
                ParameterInfo p = ps[i];
                Type t = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                if (p.IsOut)
                    continue;
                if (i == ps.Length - 1 && p.IsDefined(typeof(ParamArrayAttribute), false) && !(j == top && tr.Assignable(L, j, t)))
                {
                    Type e = t.GetElementType();
                    Array values = Array.CreateInstance(e, Math.Max(0, top - j + 1));
                    for (int k = 0; j <= top; j++, k++)
                    {
                        if (!tr.Assignable(L, j, e))
                            return null;
                        values.SetValue(tr.GetObject(L, j, e), k);
                    }
                    args[i] = values;
                }
                else if (j > top)
                {
                    if (!p.HasDefaultValue)
                        return null;
                    args[i] = p.DefaultValue;
                }
                else if (tr.Assignable(L, j, t))
                    args[i] = tr.GetObject(L, j++, t);
                else
                    return null;
            }
            return j > top ? args : null;
        }
    }
}
