/*
 * Builds LINQ expression-tree nodes that carry out late-bound work through the C# runtime binder:
 * one invokes a method by name and one reads a member by name. Each node is typed as object, so
 * the member is resolved only when the compiled tree runs.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using System.Reflection;

namespace ZenmeNix.Dynamic
{
    class DynamicUtils
    {
        public static Expression DynamicCall(string func_name, params Expression[] parameters)
        {
            var argTypes = new Type[parameters.Length];
            var argInfos = new CSharpArgumentInfo[parameters.Length + 1];
            for (int j = 0; j < parameters.Length; ++j)
            {
                argTypes[j] = typeof(object);
                argInfos[j] = CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null);
            }
            argInfos[parameters.Length] = CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null);

            // The binder looks up func_name against the runtime types of the arguments at
            // execution time, with object as the accessibility context type.
            CallSiteBinder binder = Microsoft.CSharp.RuntimeBinder.Binder.InvokeMember(CSharpBinderFlags.None, func_name, null, typeof(object), argInfos);
            return Expression.Dynamic(binder, typeof(object), parameters);
        }

        public static Expression DynamicProperty(string prop_name, Expression base_expr)
        {
            // GetMember reads prop_name from whatever object base_expr evaluates to, with no
            // static type check.
            CallSiteBinder binder = Microsoft.CSharp.RuntimeBinder.Binder.GetMember(CSharpBinderFlags.None, prop_name, typeof(object), new CSharpArgumentInfo[] {
                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),

            });
            return Expression.Dynamic(binder, typeof(object), base_expr);
        }
    }
}
