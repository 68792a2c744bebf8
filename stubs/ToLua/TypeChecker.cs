// Stand-in for ToLua's runtime (LuaInterface): TypeChecker, which overload the Lua arguments fit.
using System;

namespace LuaInterface
{
    /// <summary>
    /// Reports whether the Lua values from begin onward fit the given types, one by one, judged by
    /// each value's Lua type.
    /// </summary>
    public static class TypeChecker
    {
        public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
        {
            for (int i = 0; i < types.Length; i++)
                if (!CheckType(L, begin + i, types[i])) return false;
            return true;
        }

        static bool CheckType(IntPtr L, int pos, Type t)
        {
            if (t == typeof(object)) return true;
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            switch (LuaDLL.lua_type(L, pos))
            {
                case LuaTypes.LUA_TNONE:
                case LuaTypes.LUA_TNIL: return !t.IsValueType || u != t;
                case LuaTypes.LUA_TNUMBER: return u.IsEnum || (u.IsPrimitive && u != typeof(bool) && u != typeof(char));
                case LuaTypes.LUA_TSTRING: return t == typeof(string) || t == typeof(byte[]);
                case LuaTypes.LUA_TBOOLEAN: return u == typeof(bool);
                case LuaTypes.LUA_TFUNCTION: return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
                case LuaTypes.LUA_TTABLE: return t == typeof(LuaTable) || t.IsArray;
                case LuaTypes.LUA_TUSERDATA: return t.IsInstanceOfType(ToLua.ToObject(L, pos));
                default: return false;
            }
        }
    }
}
