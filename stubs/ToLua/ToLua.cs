// Stand-in for ToLua's runtime (LuaInterface): ToLua, reading C# values off the Lua stack and pushing them on.
using System;
using System.Runtime.InteropServices;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public static class ToLua
    {
        // A C# object in Lua is an 8-byte userdata: this tag, then its id in the LuaState's object table.
        const int Tag = 0x746F6C75;

        internal static bool UserDataId(IntPtr L, int pos, out int id)
        {
            Lua l = Lua.FromIntPtr(L);
            id = -1;
            if (l.Type(pos) != LuaType.UserData || l.RawLen(pos) != 8) return false;
            IntPtr p = l.ToUserData(pos);
            if (Marshal.ReadInt32(p) != Tag) return false;
            id = Marshal.ReadInt32(p, 4);
            return true;
        }

        /// <summary>The C# object of a userdata, else null.</summary>
        public static object ToObject(IntPtr L, int pos) => UserDataId(L, pos, out int id) ? LuaState.Get(L).GetObject(id) : null;

        /// <summary>Any Lua value as C#: double, string, bool, LuaFunction, LuaTable, the userdata's object, or null.</summary>
        public static object ToVarObject(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            switch (l.Type(pos))
            {
                case LuaType.Number: return l.ToNumber(pos);
                case LuaType.String: return l.ToString(pos, false);
                case LuaType.Boolean: return l.ToBoolean(pos);
                case LuaType.Function: return ToLuaFunction(L, pos);
                case LuaType.Table: return new LuaTable(LuaState.Get(L), Ref(l, pos));
                case LuaType.UserData: return ToObject(L, pos);
                default: return null;
            }
        }

        static int Ref(Lua l, int pos)
        {
            LuaState.Get(l.Handle).DropDeadRefs(l);
            l.PushCopy(pos);
            return l.Ref(LuaRegistry.Index);
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            return l.Type(pos) == LuaType.Function ? new LuaFunction(LuaState.Get(L), Ref(l, pos)) : null;
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(pos) > LuaType.Nil && l.Type(pos) != LuaType.Function) throw LuaDLL.BadArgument(l, pos, "function");
            return ToLuaFunction(L, pos);
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count) throw new LuaException($"no overload for method takes '{n}' arguments");
        }

        /// <summary>The value at pos as type t (numbers become the numeric type or enum, functions delegates); a mismatch throws.</summary>
        public static object CheckObject(IntPtr L, int pos, Type t) => ChangeType(ToVarObject(L, pos), t, pos);

        public static object CheckUnityObject(IntPtr L, int pos, Type t) => CheckObject(L, pos, t);

        internal static object ChangeType(object v, Type t, int pos)
        {
            if (v == null || t.IsInstanceOfType(v)) return v;
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            if (v is double d && u.IsEnum) return Enum.ToObject(u, (long)d);
            if (v is double n && u.IsPrimitive) return Convert.ChangeType(u == typeof(float) || u == typeof(double) ? n : Math.Truncate(n), u);
            if (v is LuaFunction f && typeof(Delegate).IsAssignableFrom(t)) return DelegateFactory.CreateDelegate(t, f);
            throw new LuaException($"bad argument #{pos} ({t.FullName} expected, got {v.GetType().FullName})");
        }

        public static string CheckString(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.IsStringOrNumber(pos)) return l.ToString(pos, false);
            if (l.Type(pos) <= LuaType.Nil) return null;
            throw LuaDLL.BadArgument(l, pos, "string");
        }

        public static string ToString(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            return l.IsStringOrNumber(pos) ? l.ToString(pos, false) : null;
        }

        /// <summary>The bytes of a Lua string (or a byte[] userdata).</summary>
        public static byte[] CheckByteBuffer(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            return l.Type(pos) == LuaType.String ? l.ToBuffer(pos, false) : (byte[])CheckObject(L, pos, typeof(byte[]));
        }

        public static object[] CheckObjectArray(IntPtr L, int pos) => CheckObjectArray<object>(L, pos);

        public static T[] CheckNumberArray<T>(IntPtr L, int pos) => CheckObjectArray<T>(L, pos);

        /// <summary>A Lua array table (1..n) converted element by element, or an array userdata.</summary>
        public static T[] CheckObjectArray<T>(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(pos) != LuaType.Table) return (T[])CheckObject(L, pos, typeof(T[]));
            pos = l.AbsIndex(pos);
            T[] a = new T[l.RawLen(pos)];
            for (int i = 0; i < a.Length; i++)
            {
                l.RawGetInteger(pos, i + 1);
                a[i] = (T)ChangeType(ToVarObject(L, -1), typeof(T), pos);
                l.Pop(1);
            }
            return a;
        }

        public static Vector3 ToVector3(IntPtr L, int pos)
        {
            if (ToObject(L, pos) is Vector3 v) return v;
            return new Vector3(Field(L, pos, "x"), Field(L, pos, "y"), Field(L, pos, "z"));
        }

        public static Vector2 ToVector2(IntPtr L, int pos)
        {
            if (ToObject(L, pos) is Vector2 v) return v;
            return new Vector2(Field(L, pos, "x"), Field(L, pos, "y"));
        }

        // A number field of a table ({x = 1, y = 2}); 0 when missing.
        static float Field(IntPtr L, int pos, string key)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(pos) != LuaType.Table) return 0f;
            pos = l.AbsIndex(pos);
            l.PushString(key);
            l.RawGet(pos);
            float f = (float)l.ToNumber(-1);
            l.Pop(1);
            return f;
        }

        /// <summary>Writes a changed copy of a struct back into the userdata at pos.</summary>
        public static void SetBack(IntPtr L, int pos, object o)
        {
            if (UserDataId(L, pos, out int id)) LuaState.Get(L).SetObject(id, o);
        }

        /// <summary>Pushes a C# value: nil, string, boolean and numbers as Lua values, a LuaFunction/LuaTable as itself, anything else (enums too) as a userdata of its class.</summary>
        public static void Push(IntPtr L, object o)
        {
            Lua l = Lua.FromIntPtr(L);
            switch (o)
            {
                case null: l.PushNil(); return;
                case string s: l.PushString(s); return;
                case bool b: l.PushBoolean(b); return;
                case LuaBaseRef r: l.RawGetInteger(LuaRegistry.Index, r.reference); return;
                case Enum _: break;
                case IConvertible c when c.GetTypeCode() >= TypeCode.SByte && c.GetTypeCode() <= TypeCode.Double: LuaDLL.lua_pushnumber(L, c.ToDouble(null)); return;
            }
            PushUserData(l, LuaState.Get(L), o);
        }

        public static void PushObject(IntPtr L, object o) => Push(L, o);

        public static void PushValue(IntPtr L, object o) => Push(L, o);

        // A reference object keeps one userdata while Lua holds it (so == and table keys work); a struct is pushed as a new copy.
        static void PushUserData(Lua l, LuaState state, object o)
        {
            bool byRef = !o.GetType().IsValueType;
            l.RawGetInteger(LuaRegistry.Index, state.uboxRef);
            if (byRef && state.TryGetId(o, out int id))
            {
                if (l.RawGetInteger(-1, id) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(1);
            }
            id = state.AddObject(o);
            IntPtr p = l.NewUserData(8);
            Marshal.WriteInt32(p, Tag);
            Marshal.WriteInt32(p, 4, id);
            l.RawGetInteger(LuaRegistry.Index, state.MetaRef(o.GetType()));
            l.SetMetaTable(-2);
            if (byRef)
            {
                l.PushCopy(-1);
                l.RawSetInteger(-3, id);
            }
            l.Remove(-2);
        }
    }
}
