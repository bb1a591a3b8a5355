/*
 * Identifies a compiled lambda by its expression text, target type and the runtime types of its
 * parameter and value, so matching keys can share one cached delegate. Equality, hashing and
 * ToString all walk the same four-item list; the parameter and value objects are stored but never
 * compared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZenmeNix.Lambda
{
    public class ExpressionKey
    {

        public string Expression { get; private set; }
        public object Parameter { get; private set; }

        public object Value { get; private set; }


        public Type TargetType { get; private set; }
        public Type ParameterType { get; private set; }

        public Type ValueType { get; private set; }


        /// <summary>
        /// Null maps to typeof(object), so a null argument keys the same as a plain object
        /// instance.
        /// </summary>
        static Type GetObjectType(object o)
        {
            return o == null ? typeof(object) : o.GetType();
        }

        public ExpressionKey(string expression, Type targetType, object parameter, object value)
        {
            // Rejects null or empty text before any property is set.
            if (string.IsNullOrEmpty(expression)) throw new ArgumentException("'expression' must be a non-empty string");

            Parameter = parameter;
            Value = value;

            Expression = expression;
            TargetType = targetType;
            ParameterType = GetObjectType(parameter);
            ValueType = GetObjectType(value);
        }

        IEnumerable<object> GetList()
        {
            yield return Expression;
            yield return TargetType;
            yield return ParameterType;
            yield return ValueType;
        }

        public override string ToString()
        {
            return GetList().Aggregate(new StringBuilder(), (sb, item) => sb.Append(item).Append(';')).ToString();
        }

        public override bool Equals(object obj)
        {
            return obj is ExpressionKey && GetList().SequenceEqual((obj as ExpressionKey).GetList());
        }

        public override int GetHashCode()
        {
            // XOR combines the four item hashes, so keys that are equal under Equals also hash
            // alike.
            return GetList().Aggregate(0, (hash, o) => hash^o.GetHashCode());
        }
    }
}
