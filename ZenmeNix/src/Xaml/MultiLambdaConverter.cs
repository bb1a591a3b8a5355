using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Data;
using ZenmeNix.Dynamic;
using System.Windows.Markup;
using ZenmeNix.Lambda;

using Expr = System.Linq.Expressions.Expression;
using System.Linq.Dynamic.Core;

namespace ZenmeNix.Xaml
{
    /// <summary>
    /// Lets the lambda text be written as the element content in XAML.
    /// </summary>
    [ContentProperty("Lambda")]
    public class MultiLambdaConverter : IMultiValueConverter
    {
        /// <summary>
        /// Cached compiled expressions.
        /// </summary>
        private static readonly Dictionary<ExpressionKey, Delegate> CompiledCache = new Dictionary<ExpressionKey, Delegate>();

        private string _lambda;

        public string Lambda
        {
            get
            {
                return _lambda;
            }
            set
            {
                _lambda = value;
            }
        }

        /// <summary>
        /// Parses the lambda described by the key into a C# expression, compiles 
        /// and caches it, then invokes it with the key's parameter and values.
        /// </summary>
        /// <param name="key">Lambda text together with the target, parameter and value types.</param>
        /// <returns>Result of the compiled lambda</returns>
        private static object ConvertValue(ExpressionKey key)
        {
            // Compiled expression taken from a cache, if it is present.
            Delegate compiled;
            // The key compares the text and the types only, not the values. A delegate compiled
            // once is reused for any later values with the same runtime types.
            if (!CompiledCache.TryGetValue(key, out compiled))
            {
                // Lambda takes the converter parameter and the bound values.
                var plist = new ParameterExpression[]
					{
						Expr.Parameter(key.ParameterType, "parameter"),
                        Expr.Parameter(key.ValueType, "values"),
					};
                // A value of a different runtime type, including null, which is treated as object,
                // compiles a separate cache entry.
                var lambda = DynamicExpressionParser.ParseLambda(plist, key.TargetType, key.Expression, key.Parameter, key.Value);
                compiled = lambda.Compile();
                CompiledCache.Add(key, compiled);
            }

            // Arguments go in plist order: the converter parameter first, then the bound values.
            return compiled.DynamicInvoke(key.Parameter, key.Value);
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Lambda must be non-empty, or ExpressionKey throws on every conversion. values is
            // object[], so ValueType is always object[] here.
            return ConvertValue(new ExpressionKey(Lambda, targetType, parameter, values));
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {

            throw new NotSupportedException();
        }
    }
}
