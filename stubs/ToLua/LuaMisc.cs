// Stand-in for ToLua's runtime (LuaInterface): the small shared types (callback delegate, Lua types, events, errors, attribute).
using System;
using System.Runtime.InteropServices;

namespace LuaInterface
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr luaState);

    public enum LuaTypes { LUA_TNONE = -1, LUA_TNIL, LUA_TBOOLEAN, LUA_TLIGHTUSERDATA, LUA_TNUMBER, LUA_TSTRING, LUA_TTABLE, LUA_TFUNCTION, LUA_TUSERDATA, LUA_TTHREAD }

    public enum EventOp { None, Add, Sub }

    /// <summary>What `event + fn` / `event - fn` gives in Lua: the function and whether to add or remove it.</summary>
    public class EventObject
    {
        public EventOp op;
        public LuaFunction func;
    }

    /// <summary>Type whose metatable stands for out parameters on the Lua side.</summary>
    public class LuaOutMetatable { }

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    /// <summary>Marks a method that native Lua calls back (needed by ahead-of-time compilers; only a marker here).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }
}
