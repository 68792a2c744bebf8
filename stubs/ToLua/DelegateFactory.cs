// Stand-in for ToLua's runtime (LuaInterface): DelegateFactory, C# delegates of any type that call a Lua function.
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LuaInterface;

public static class DelegateFactory
{
    static readonly MethodInfo call = typeof(LuaFunction).GetMethod(nameof(LuaFunction.Call));
    static readonly MethodInfo result = typeof(DelegateFactory).GetMethod(nameof(Result), BindingFlags.NonPublic | BindingFlags.Static);

    /// <summary>A delegate of type t whose invocation calls func with its arguments and converts the first result to t's return type.</summary>
    public static Delegate CreateDelegate(Type t, LuaFunction func)
    {
        if (func == null) return null;
        MethodInfo invoke = t.GetMethod("Invoke");
        ParameterExpression[] ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
        Expression body = Expression.Call(Expression.Constant(func), call, Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))));
        if (invoke.ReturnType != typeof(void)) body = Expression.Call(result.MakeGenericMethod(invoke.ReturnType), body);
        return Expression.Lambda(t, body, ps).Compile();
    }

    static T Result<T>(object[] r) => r.Length == 0 || r[0] == null ? default : (T)ToLua.ChangeType(r[0], typeof(T), 1);
}
