// Stand-in for ToLua's runtime (LuaInterface): LuaBaseRef, a C# handle on a Lua value kept in the registry.
using System;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        protected readonly LuaState state;
        internal readonly int reference;
        bool disposed;

        protected LuaBaseRef(LuaState state, int reference)
        {
            this.state = state;
            this.reference = reference;
        }

        // Lua is not thread-safe, so a finalized handle is only queued; the state frees it on its next new handle.
        ~LuaBaseRef() => state.deadRefs.Enqueue(reference);

        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            GC.SuppressFinalize(this);
            state.deadRefs.Enqueue(reference);
        }
    }
}
