using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Reflection;
using Microsoft.CSharp;
using System.Linq;
using ZenmeNix.Extensions;

namespace ZenmeNix
{
    /// <summary>
    /// Provide wrappers methods for compilation of functions.
    /// </summary>
    public static class DynCS
    {

        /// <summary>
        /// The globally used source codes to use in future C# compilation.
        /// Can be used to add some reference libraries, namespace declarations,
        /// function or variable definitions, etc.
        /// </summary>
        /// <remarks>
        /// This variable is thread-static. It may be set in one thread and used (by compile methods)
        /// in the same thread. You can, however, use it's value in other threads
        /// after you remember it's value in one thread and store it somewhere.
        /// </remarks>
        [ThreadStatic]
        public static string GeneratedAssemblyExtraDeclarations = "";

        /// <summary>
        /// The globally used additional reference libraries to use in future C# compilation.
        /// Can be used to add some libraries, which the compiled code depends on.
        /// For example: "System.Windows.dll".
        /// </summary>
        /// <remarks>
        /// This variable is thread-static. It may be set in one thread and used (by compile methods)
        /// in the same thread. You can, however, use it's value in other threads
        /// after you remember it's value in one thread and store it somewhere.
        /// </remarks>
        [ThreadStatic]
        public static string[] GeneratedAssemblyExtraReferences = null;


        /// <summary>
        /// These shortcuts discard the error text. A failed compile just yields default(R).
        /// </summary>
        public static R CompileAndEvaluate<R>(string func) {
            string errors;
            return CompileAndEvaluate<R>(func, new Type[] {}, new string[] {}, new object[] {}, out errors);
        }

        public static R CompileAndEvaluate<R,A>(string func, string param, A p_value) {
            string errors;
            return CompileAndEvaluate<R>(func, new Type[] {typeof(A)}, new string[] {param}, new object[] {p_value}, out errors);
        }

        public static R CompileAndEvaluate<R, A, B>(string func, string param1, A p_value1, string param2, B p_value2)
        {
            string errors;
            return CompileAndEvaluate<R>(func, new Type[] { typeof(A), typeof(B) }, new string[] { param1, param2 }, new object[] { p_value1, p_value2 }, out errors);
        }

        /// <summary>
        /// Compiles one function and evaluates it with the given arguments.
        /// Returns the default value when compilation fails.
        /// </summary>
        public static T CompileAndEvaluate<T>(string func, Type[] a_types, string[] f_params, object[] a_params, out string errors, T def_value = default(T))
        {
            // CompileFunction resets errors to "" before collecting, so an empty string means
            // success and a null assembly never reaches InvokeFunction.
            var assembly = CompileFunction(func, out errors, typeof(T), a_types, f_params);
            if (errors != "")
            {
                return def_value;
            }
            return InvokeFunction<T>(assembly, a_params);
        }

        /// <summary>
        /// Compiles one void function.
        /// </summary>
        public static Assembly CompileSub(string func, out string errors, params string[] f_params)
        {
            // Null entries in a_types become "dynamic" parameters in the generated source, so new
            // Type[n] gives n dynamic parameters.
            return CompileFunction(func, out errors, null, new Type[f_params.Length], f_params);
        }

        public static Assembly CompileSub(string func, out string errors, Type[] a_types, params string[] f_params)
        {
            return CompileFunction(func, out errors, null, a_types, f_params);
        }

        /// <summary>
        /// Compiles one function.
        /// </summary>
        public static Assembly CompileFunction<T>(string func, out string errors, params string[] f_params)
        {
            return CompileFunction(func, out errors, typeof(T), new Type[f_params.Length], f_params);
        }

        public static Assembly CompileFunction<T>(string func, out string errors, Type[] a_types, params string[] f_params)
        {
            return CompileFunction(func, out errors, typeof(T), a_types, f_params);
        }

        /// <summary>
        /// Wraps func in the static method __MainClass.UserFunc. With a non-null T, func must be a
        /// single expression, emitted as "return (func);". With T null it is emitted as statements.
        /// f_params is indexed by a_types, so it must be at least as long. Every call builds a new
        /// in-memory assembly.
        /// </summary>
        public static Assembly CompileFunction(string func, out string errors, Type T, Type []a_types, string []f_params)
        {
            var cs = new CSharpCodeProvider();
            var par = new CompilerParameters();
            par.GenerateExecutable = false;
            par.GenerateInMemory = true;

            par.ReferencedAssemblies.Add("System.Core.dll");
            par.ReferencedAssemblies.Add("Microsoft.CSharp.dll");
            // The field is thread-static and starts as null, so threads that never set it compile
            // with no extra references.
            par.ReferencedAssemblies.AddRange(GeneratedAssemblyExtraReferences ?? new string[0]);

            // The thread-static initializer runs on one thread only. Elsewhere the declarations
            // are null, which the concatenation treats as empty. They are placed after the usings
            // and before the class, so they may add using directives or namespace-level types.
            string main = @"using System;
                            using System.Collections.Generic;
                            using System.Linq;
                            using Microsoft.CSharp;
                           " + GeneratedAssemblyExtraDeclarations +
                            @"
                            public static class __MainClass { 
                                public static " + (T == null ? "void" : T.GetCSharpName()) + @" UserFunc("
                                       + string.Join(", ", a_types.Select((x, i) => (x == null ? "dynamic" : x.GetCSharpName()) + " " + f_params[i]).ToArray())
                                       + @") {
                                    " + (T == null ? func : @"return (" + func + ")") + @"; } }";

            var res = cs.CompileAssemblyFromSource(par, new string[] {main});
            errors = "";
            if (res.Errors.Count != 0)
            {
                foreach (CompilerError err in res.Errors)
                {
                    // Every compiler message, warnings included, is appended. A non-empty result
                    // therefore rejects the assembly.
                    errors += "Line number " + err.Line + ", Error Number: " + err.ErrorNumber + ", '" + err.ErrorText + ";" + Environment.NewLine + Environment.NewLine;
                }
                // On failure, callers get null and must check errors first.
                return null;
            }
            return res.CompiledAssembly;
        }


        public static T InvokeFunction<T>(Assembly asm, params object[] a_params)
        {
            // Calls the static generated method with no target. a_params must match the compiled
            // parameter list in count and order.
            return (T)asm.GetType("__MainClass").InvokeMember("UserFunc", BindingFlags.InvokeMethod, null, null, a_params);
        }

        public static object InvokeFunction(Assembly asm, params object[] a_params)
        {
            return asm.GetType("__MainClass").InvokeMember("UserFunc", BindingFlags.InvokeMethod, null, null, a_params);
        }

        public static void InvokeSub(Assembly asm, params object[] a_params)
        {
            asm.GetType("__MainClass").InvokeMember("UserFunc", BindingFlags.InvokeMethod, null, null, a_params);
        }
    }
}
