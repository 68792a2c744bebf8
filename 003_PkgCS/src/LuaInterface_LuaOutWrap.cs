/*
 * Registers LuaOutMetatable with tolua as a Lua class with no base type and no members.
 */
using LuaInterface;

public class LuaInterface_LuaOutWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(LuaOutMetatable), null, null);
        L.EndClass();
    }
}
