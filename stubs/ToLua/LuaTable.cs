// Stand-in for ToLua's runtime (LuaInterface): LuaTable, a handle on a Lua table.
namespace LuaInterface
{
    public class LuaTable : LuaBaseRef
    {
        public LuaTable(LuaState state, int reference) : base(state, reference) { }
    }
}
