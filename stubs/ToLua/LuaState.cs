// Stand-in for ToLua's runtime (LuaInterface): LuaState, a real Lua 5.4 (KeraLua) with the wrap registry and the C# object table.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        // The Lua half of the class system. A class is a table that is both the metatable of its
        // instances (userdata) and the static table that scripts index; functions and constants are
        // plain fields, properties live in '.get'/'.set', and lookups climb '.base'. C# functions are
        // called through wrap(): a failed one returns (E, message) and the wrapper raises it in Lua,
        // so a Lua error never unwinds C# frames.
        const string Boot = @"
local E, rawget, rawset, rawequal, error, tostring, setmetatable, getmetatable = {}, rawget, rawset, rawequal, error, tostring, setmetatable, getmetatable
local function check(a, ...) if rawequal(a, E) then error((...), 2) end return a, ... end
local function wrap(f) return function(...) return check(f(...)) end end
local function find(mt, part, k)
  repeat local f = rawget(mt, part)[k] if f then return f end mt = rawget(mt, '.base') until not mt
end
local function get(self, mt, k)
  repeat
    local v = rawget(mt, k) if v ~= nil then return v end
    v = rawget(mt, '.get')[k] if v then return v(self) end
    mt = rawget(mt, '.base')
  until not mt
end
local function set(self, mt, k, v, static)
  local f = find(mt, '.set', k)
  if f then return f(self, v) end
  if static and not find(mt, '.get', k) then return rawset(self, k, v) end
  error('field or property ' .. tostring(k) .. ' of ' .. rawget(mt, '.name') .. ' is read-only or does not exist', 3)
end
local static = {__index = function(t, k) return get(t, t, k) end, __newindex = function(t, k, v) set(t, t, k, v, true) end}
local function index(self, k) return get(self, getmetatable(self), k) end
local function newindex(self, k, v) set(self, getmetatable(self), k, v) end
local function newclass(name, gc, eq, str)
  return setmetatable({__index = index, __newindex = newindex, __gc = gc, __eq = eq, __tostring = str, ['.name'] = name, ['.get'] = {}, ['.set'] = {}}, static)
end
local function bindthis(obj, g, s)
  return setmetatable({}, {__index = function(_, k) return g(obj, k) end, __newindex = function(_, k, v) s(obj, k, v) end})
end
return E, wrap, newclass, bindthis, debug.traceback, setmetatable({}, {__mode = 'v'})";

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        static IntPtr closing;
        // Default metamethods of every class: release the object slot, compare and print with the C# object's own Equals/ToString.
        static readonly KeraLua.LuaFunction gcFn = p => { if (p != closing && ToLua.UserDataId(p, 1, out int id)) Get(p).RemoveObject(id); return 0; };
        static readonly KeraLua.LuaFunction eqFn = p => { Lua.FromIntPtr(p).PushBoolean(Equals(ToLua.ToObject(p, 1), ToLua.ToObject(p, 2))); return 1; };
        static readonly KeraLua.LuaFunction strFn = p => { Lua.FromIntPtr(p).PushString(ToLua.ToObject(p, 1)?.ToString() ?? "null"); return 1; };

        internal readonly Lua lua;
        internal readonly int errRef, wrapRef, newclassRef, bindthisRef, tracebackRef, uboxRef;
        internal readonly Dictionary<LuaCSFunction, KeraLua.LuaFunction> cfuncs = new Dictionary<LuaCSFunction, KeraLua.LuaFunction>(); // keeps the native thunks alive
        internal readonly ConcurrentQueue<int> deadRefs = new ConcurrentQueue<int>();
        readonly Dictionary<object, int> classes = new Dictionary<object, int>();
        readonly Stack<int> tops = new Stack<int>();
        readonly List<string> searchPaths = new List<string>();
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeIds = new Stack<int>();
        readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);

        public IntPtr L { get; }

        public LuaState()
        {
            lua = new Lua { Encoding = Encoding.UTF8 };
            L = lua.Handle;
            states[L] = this;
            if (lua.LoadString(Boot, "tolua") != LuaStatus.OK || lua.PCall(0, 6, 0) != LuaStatus.OK)
                throw new LuaException(lua.ToString(-1, false));
            uboxRef = Ref(); tracebackRef = Ref(); bindthisRef = Ref(); newclassRef = Ref(); wrapRef = Ref(); errRef = Ref();
            OpenBaseLibs();
        }

        // ToLua registers System.Collections.IEnumerator itself: a wrap's GetEnumerator hands scripts one to step with MoveNext and Current.
        static readonly LuaCSFunction moveNextFn = p => Enumerator(p, e => LuaDLL.lua_pushboolean(p, e.MoveNext()));
        static readonly LuaCSFunction currentFn = p => Enumerator(p, e => ToLua.Push(p, e.Current));

        static int Enumerator(IntPtr L, Action<IEnumerator> push)
        {
            try { push((IEnumerator)ToLua.CheckObject(L, 1, typeof(IEnumerator))); return 1; }
            catch (Exception e) { return LuaDLL.toluaL_exception(L, e); }
        }

        void OpenBaseLibs()
        {
            BeginModule(null);
            BeginModule("System");
            BeginModule("Collections");
            BeginClass(typeof(IEnumerator), null);
            RegFunction("MoveNext", moveNextFn);
            RegVar("Current", currentFn, null);
            EndClass();
            EndModule();
            EndModule();
            EndModule();
        }

        int Ref() => lua.Ref(LuaRegistry.Index);

        internal static LuaState Get(IntPtr L) => states.TryGetValue(L, out LuaState s) ? s : states[Lua.FromIntPtr(L).MainThread.Handle];

        internal object GetObject(int id) => objects[id];

        internal void SetObject(int id, object o) => objects[id] = o;

        internal int AddObject(object o)
        {
            int id;
            if (freeIds.Count > 0) objects[id = freeIds.Pop()] = o;
            else { id = objects.Count; objects.Add(o); }
            if (!o.GetType().IsValueType) ids[o] = id;
            return id;
        }

        // The id a reference object already has in Lua (its userdata may have been collected meanwhile).
        internal bool TryGetId(object o, out int id) => ids.TryGetValue(o, out id);

        void RemoveObject(int id)
        {
            object o = objects[id];
            if (o != null && ids.TryGetValue(o, out int i) && i == id) ids.Remove(o);
            objects[id] = null;
            freeIds.Push(id);
        }

        internal void DropDeadRefs(Lua l)
        {
            while (deadRefs.TryDequeue(out int r)) l.Unref(LuaRegistry.Index, r);
        }

        /// <summary>Registry reference of the class table for a type (or a static lib name), made on first use.</summary>
        internal int ClassRef(object key)
        {
            if (classes.TryGetValue(key, out int r)) return r;
            lua.RawGetInteger(LuaRegistry.Index, newclassRef);
            lua.PushString(key is Type t ? t.Name : (string)key);
            lua.PushCFunction(gcFn);
            lua.PushCFunction(eqFn);
            lua.PushCFunction(strFn);
            lua.Call(4, 1);
            return classes[key] = Ref();
        }

        /// <summary>The class table for an object: its own type's, else the nearest registered base type's, else IEnumerator's for an enumerator.</summary>
        internal int MetaRef(Type type)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                if (classes.TryGetValue(t, out int r)) return r;
            if (typeof(IEnumerator).IsAssignableFrom(type) && classes.TryGetValue(typeof(IEnumerator), out int e)) return e;
            return ClassRef(typeof(object));
        }

        void Begin()
        {
            tops.Push(lua.GetTop());
            if (tops.Count == 1) lua.PushGlobalTable();
        }

        void End() => lua.SetTop(tops.Pop());

        /// <summary>Opens a module table (null: the global table) inside the one open now.</summary>
        public void BeginModule(string name)
        {
            Begin();
            LuaDLL.tolua_beginmodule(L, name);
        }

        public void EndModule() => End();

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            int baseRef = baseType == null ? 0 : ClassRef(baseType);
            Begin();
            LuaDLL.tolua_beginclass(L, name ?? t.Name, baseRef, ClassRef(t));
        }

        public void EndClass() => End();

        public void BeginEnum(Type t) => BeginClass(t, null);

        public void EndEnum() => End();

        public void BeginStaticLibs(string name)
        {
            Begin();
            LuaDLL.tolua_beginclass(L, name, 0, ClassRef(name));
        }

        public void EndStaticLibs() => End();

        public void RegFunction(string name, LuaCSFunction func) => LuaDLL.tolua_function(L, name, func);

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set) => LuaDLL.tolua_variable(L, name, get, set);

        public void RegConstant(string name, double d) => LuaDLL.tolua_constant(L, name, d);

        /// <summary>Runs a chunk and returns what it returns (numbers as double, userdata as their C# objects).</summary>
        public object[] DoString(string chunk, string chunkName = "LuaState.DoString")
        {
            int top = lua.GetTop();
            lua.RawGetInteger(LuaRegistry.Index, tracebackRef);
            if (lua.LoadString(chunk, chunkName) != LuaStatus.OK)
            {
                string e = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(e);
            }
            return PCall(top, 0);
        }

        /// <summary>Runs a script file, found as given or under a search path; ".lua" may be left off.</summary>
        public object[] DoFile(string fileName)
        {
            if (Path.GetExtension(fileName) != ".lua") fileName += ".lua";
            string path = new[] { fileName }.Concat(searchPaths.Select(d => Path.Combine(d, fileName))).FirstOrDefault(File.Exists);
            if (path == null) throw new LuaException("cannot open " + fileName);
            return DoString(File.ReadAllText(path), "@" + path);
        }

        /// <summary>Adds a folder that DoFile and require look in.</summary>
        public void AddSearchPath(string dir)
        {
            searchPaths.Add(dir);
            lua.GetGlobal("package");
            lua.PushString(Path.Combine(dir, "?.lua") + ";" + (lua.GetField(-1, "path") == LuaType.String ? lua.ToString(-1, false) : ""));
            lua.SetField(-3, "path");
            lua.Pop(2);
        }

        /// <summary>The function at a dotted global path ("Mgr.Func"), or null.</summary>
        public LuaFunction GetFunction(string name)
        {
            int top = lua.GetTop();
            lua.PushGlobalTable();
            foreach (string part in name.Split('.'))
            {
                if (lua.Type(-1) != LuaType.Table) break;
                lua.PushString(part);
                lua.RawGet(-2);
                lua.Remove(-2);
            }
            LuaFunction f = lua.Type(-1) == LuaType.Function ? ToLua.ToLuaFunction(L, -1) : null;
            lua.SetTop(top);
            return f;
        }

        // Stack from top + 1: traceback, function, nargs arguments. Returns the results and restores the top.
        internal object[] PCall(int top, int nargs)
        {
            if (lua.PCall(nargs, -1, top + 1) != LuaStatus.OK)
            {
                string e = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(e);
            }
            object[] r = new object[lua.GetTop() - top - 1];
            for (int i = 0; i < r.Length; i++) r[i] = ToLua.ToVarObject(L, top + 2 + i);
            lua.SetTop(top);
            return r;
        }

        public void Dispose()
        {
            if (!states.Remove(L)) return;
            closing = L;
            lua.Close();
            closing = IntPtr.Zero;
        }
    }
}
