// Stand-in for ToLua's runtime (LuaInterface): LuaDLL, the Lua C API calls and tolua_* helpers, handed on to KeraLua.
using System;
using KeraLua;

namespace LuaInterface
{
    public static class LuaDLL
    {
        static Lua S(IntPtr L) => Lua.FromIntPtr(L);

        /// <summary>Turns a C# exception into a Lua error; the callback returns what this returns.</summary>
        public static int toluaL_exception(IntPtr L, Exception e, string msg = null) => luaL_throw(L, msg ?? (e is LuaException ? e.Message : e.ToString()));

        /// <summary>Raises a Lua error from a callback: pushes the error marker and the message for the Lua-side wrapper to raise.</summary>
        public static int luaL_throw(IntPtr L, string msg)
        {
            Lua l = S(L);
            l.RawGetInteger(LuaRegistry.Index, LuaState.Get(L).errRef);
            l.PushString(msg);
            return 2;
        }

        // The checks throw LuaException (the wraps catch it and hand it to toluaL_exception).
        public static double luaL_checknumber(IntPtr L, int pos)
        {
            Lua l = S(L);
            if (!l.IsNumber(pos)) throw BadArgument(l, pos, "number");
            return l.ToNumber(pos);
        }

        public static bool luaL_checkboolean(IntPtr L, int pos)
        {
            Lua l = S(L);
            if (l.Type(pos) != LuaType.Boolean) throw BadArgument(l, pos, "boolean");
            return l.ToBoolean(pos);
        }

        internal static LuaException BadArgument(Lua l, int pos, string expected) => new LuaException($"bad argument #{pos} ({expected} expected, got {l.TypeName(l.Type(pos))})");

        // Whole numbers go in as Lua integers, so they print as "3" (not "3.0") as in the Lua the scripts were written for.
        public static void lua_pushnumber(IntPtr L, double n)
        {
            if (Math.Floor(n) == n && Math.Abs(n) < 9007199254740992d) S(L).PushInteger((long)n);
            else S(L).PushNumber(n);
        }

        public static void lua_pushinteger(IntPtr L, long n) => S(L).PushInteger(n);

        public static void lua_pushboolean(IntPtr L, bool b) => S(L).PushBoolean(b);

        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null) S(L).PushNil();
            else S(L).PushString(s);
        }

        public static void lua_pushnil(IntPtr L) => S(L).PushNil();

        public static void lua_pushvalue(IntPtr L, int idx) => S(L).PushCopy(idx);

        public static int lua_gettop(IntPtr L) => S(L).GetTop();

        public static LuaTypes lua_type(IntPtr L, int idx) => (LuaTypes)(int)S(L).Type(idx);

        public static double lua_tonumber(IntPtr L, int idx) => S(L).ToNumber(idx);

        public static bool lua_toboolean(IntPtr L, int idx) => S(L).ToBoolean(idx);

        /// <summary>Pushes a C# callback as a Lua function (through the error-raising wrapper); null pushes nil.</summary>
        internal static void tolua_pushcsfunction(IntPtr L, LuaCSFunction func)
        {
            Lua l = S(L);
            if (func == null) { l.PushNil(); return; }
            LuaState state = LuaState.Get(L);
            if (!state.cfuncs.TryGetValue(func, out KeraLua.LuaFunction f)) state.cfuncs[func] = f = func.Invoke;
            l.RawGetInteger(LuaRegistry.Index, state.wrapRef);
            l.PushCFunction(f);
            l.Call(1, 1);
        }

        /// <summary>Pushes the table of module `name` inside the table on top (null: the global table), creating it if missing.</summary>
        public static void tolua_beginmodule(IntPtr L, string name)
        {
            Lua l = S(L);
            if (name == null) { l.PushGlobalTable(); return; }
            l.PushString(name);
            if (l.RawGet(-2) == LuaType.Table) return;
            l.Pop(1);
            l.NewTable();
            l.PushString(name);
            l.PushCopy(-2);
            l.RawSet(-4);
        }

        /// <summary>Pushes the class table `reference`, names it, links its base and stores it as `name` in the table below.</summary>
        public static void tolua_beginclass(IntPtr L, string name, int baseRef, int reference)
        {
            Lua l = S(L);
            l.RawGetInteger(LuaRegistry.Index, reference);
            l.PushString(name);
            l.PushCopy(-2);
            l.RawSet(-4);
            l.PushString(".name");
            l.PushString(name);
            l.RawSet(-3);
            if (baseRef == 0) return;
            l.PushString(".base");
            l.RawGetInteger(LuaRegistry.Index, baseRef);
            l.RawSet(-3);
        }

        public static void tolua_function(IntPtr L, string name, LuaCSFunction func)
        {
            Lua l = S(L);
            l.PushString(name);
            tolua_pushcsfunction(L, func);
            l.RawSet(-3);
        }

        public static void tolua_variable(IntPtr L, string name, LuaCSFunction get, LuaCSFunction set)
        {
            Accessor(L, ".get", name, get);
            if (set != null) Accessor(L, ".set", name, set);
        }

        static void Accessor(IntPtr L, string part, string name, LuaCSFunction func)
        {
            Lua l = S(L);
            l.PushString(part);
            l.RawGet(-2);
            l.PushString(name);
            tolua_pushcsfunction(L, func);
            l.RawSet(-3);
            l.Pop(1);
        }

        public static void tolua_constant(IntPtr L, string name, double value)
        {
            S(L).PushString(name);
            lua_pushnumber(L, value);
            S(L).RawSet(-3);
        }

        /// <summary>Replaces the object on top with a proxy whose indexing calls get(obj, key) / set(obj, key, value).</summary>
        public static void tolua_bindthis(IntPtr L, LuaCSFunction get, LuaCSFunction set)
        {
            Lua l = S(L);
            l.RawGetInteger(LuaRegistry.Index, LuaState.Get(L).bindthisRef);
            l.PushCopy(-2);
            tolua_pushcsfunction(L, get);
            tolua_pushcsfunction(L, set);
            l.Call(3, 1);
            l.Remove(-2);
        }
    }
}
