/*
 * Exposes EventObject to Lua through tolua. Register declares the class and maps the Lua
 * metamethods __add, __sub and __tostring to the static callbacks below, so `event + fn` or `event
 * - fn` in Lua records the function and the operation on the EventObject.
 */
using System;
using LuaInterface;

public class LuaInterface_EventObjectWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(EventObject), typeof(System.Object), null);
        L.RegFunction("__add", op_Addition);
        L.RegFunction("__sub", op_Subtraction);
        L.RegFunction("__tostring", Lua_ToString);
        L.EndClass();
    }
    
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Subtraction(IntPtr L)
    {
        try
        {
            EventObject a = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
            a.func = ToLua.CheckLuaFunction(L, 2);
            a.op = EventOp.Sub;
            ToLua.Push(L, a);
            return 1;            
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
    
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Addition(IntPtr L)
    {
        try
        {
            EventObject a = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
            a.func = ToLua.CheckLuaFunction(L, 2);
            a.op = EventOp.Add;
            ToLua.Push(L, a);
            return 1;            
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Lua_ToString(IntPtr L)
    {
        // Pushes nil when slot 1 holds no object.
        object obj = ToLua.ToObject(L, 1);

        if (obj != null)
        {
            LuaDLL.lua_pushstring(L, obj.ToString());
        }
        else
        {
            LuaDLL.lua_pushnil(L);
        }

        return 1;
    }
}
