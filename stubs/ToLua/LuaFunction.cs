// Stand-in for ToLua's runtime (LuaInterface): LuaFunction, a handle on a Lua function that C# can call.
namespace LuaInterface
{
    public class LuaFunction : LuaBaseRef
    {
        public LuaFunction(LuaState state, int reference) : base(state, reference) { }

        /// <summary>Calls the function in protected mode; a Lua error becomes a LuaException with its traceback.</summary>
        public object[] Call(params object[] args)
        {
            KeraLua.Lua l = state.lua;
            int top = l.GetTop();
            l.RawGetInteger(KeraLua.LuaRegistry.Index, state.tracebackRef);
            l.RawGetInteger(KeraLua.LuaRegistry.Index, reference);
            if (args != null) foreach (object a in args) ToLua.Push(state.L, a);
            return state.PCall(top, args?.Length ?? 0);
        }
    }
}
