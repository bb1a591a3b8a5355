/*
 * Builds, compiles and returns a delegate that decides whether two objects of type T are equal by
 * comparing their public properties one by one. Each property becomes a boolean expression: == for
 * properties with op_Equality or of non-class type, a recursively built comparer for other
 * classes, and Enumerable2.SequenceEqual with a recursive element comparer for sequences. The
 * predicates are chained with AndAlso, so evaluation stops at the first unequal property, and a
 * failing property writes its type, name and property type to Debug output.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Zenbeto.KNXApp.XMLGenerator
{
    public static class MemberWiseEqual
    {
        /// <summary>
        /// propertyFilter receives T and the property name and returns false to skip that property;
        /// it is passed unchanged to every nested comparer, which always gets ignoreEnumerableTypes
        /// false.
        /// </summary>
        public static Func<T, T, bool> MakeAllPropertiesEqualsMethod<T>(bool ignoreEnumerableTypes = false, Func<Type, string, bool> propertyFilter = null)
        {
            // Formal parameters x and y.
            Type t = typeof( T );
            ParameterExpression x = Expression.Parameter( typeof( T ), "x" );
            ParameterExpression y = Expression.Parameter( typeof( T ), "y" );

            // The instance methods/properties require non-null instance in the first parameter.
            // Use typed expessions.
            UnaryExpression xT = Expression.Convert( x, t );
            UnaryExpression yT = Expression.Convert( y, t );

            Expression total = null;

            foreach (PropertyInfo p in t.GetProperties())
            {
                if (propertyFilter != null && !propertyFilter(t, p.Name)) continue; 

                Expression pred;
                bool isEnumerableType = false;
                // A string implements IEnumerable<char> but defines op_Equality, so the check
                // below sends it to plain == rather than to element-wise comparison.
                Type enumerableType = p.PropertyType.GetInterface( "IEnumerable`1" ); 
                MethodInfo equalityOp = p.PropertyType.GetMethod( "op_Equality" ); 
                if (equalityOp == null && enumerableType != null)
                {
                    if (ignoreEnumerableTypes)
                    {
                        System.Diagnostics.Debug.Print("{0}: {1} [{2}] - sequence ignore", t.Name, p.Name, p.PropertyType.Name);
                        continue;
                    }
                    System.Diagnostics.Debug.Print("{0}: {1} [{2}] - sequence", t.Name, p.Name, p.PropertyType.Name);
                    isEnumerableType = true;
                }
                if (isEnumerableType)
                {
                    Type enumeratedType = enumerableType.GetGenericArguments()[0];
                    MethodInfo recursiveHelper = typeof( MemberWiseEqual ).GetMethod( "MakeAllPropertiesEqualsMethod" ).MakeGenericMethod( enumeratedType );
                    MethodInfo seqMethod = typeof( Enumerable2 ).GetMethod( "SequenceEqual" ).MakeGenericMethod( enumeratedType );
                    // The element comparer comes from a call inside the expression tree, so a
                    // nested comparer is built and compiled each time this predicate runs, not
                    // once here.
                    pred = Expression.Call( seqMethod, Expression.Property( xT, p ), Expression.Property( yT, p ), Expression.Call( recursiveHelper, Expression.Constant(false), Expression.Constant( propertyFilter) ) );
                }
                else if (p.PropertyType.IsClass && equalityOp == null)
                {
                    // With ignoreEnumerableTypes set, a class property without op_Equality stops
                    // the build with an exception instead of recursing.
                    if (ignoreEnumerableTypes)
                    {
                        throw new InvalidOperationException( "Unable to compare objects with properties without equality comparer defined: " + p.PropertyType );
                    }
                    else
                    {
                        System.Diagnostics.Debug.Print("{0}: {1} [{2}] - recursive call", t.Name, p.Name, p.PropertyType.Name);
                        MethodInfo recursiveHelper = typeof( MemberWiseEqual ).GetMethod( "MakeAllPropertiesEqualsMethod" ).MakeGenericMethod( p.PropertyType );
                        pred = Expression.Invoke( Expression.Call( recursiveHelper, Expression.Constant(false), Expression.Constant( propertyFilter) ), Expression.Property( xT, p ), Expression.Property( yT, p ) );
                    }
                }
                else
                {
                    pred = Expression.Equal( Expression.Property( xT, p ), Expression.Property( yT, p ) );
                }

                MethodInfo debugPrint = typeof(System.Diagnostics.Debug).GetMethod("Print", new Type[] { typeof(string) } );
                // pred appears twice in the block, so the comparison runs once for the test and
                // once more for the result.
                pred = Expression.Block(typeof(bool), 
                    Expression.IfThen( Expression.IsFalse(pred), Expression.Call( debugPrint, Expression.Constant( "#= " + t.Name + "." + p.Name + " [" + p.PropertyType.Name + "]" ) ) ), 
                    pred );

                // The first predicate starts the chain; the rest are appended left to right in
                // property order.
                if (total == null) total = pred;
                else total = Expression.AndAlso( total, pred );
            }

            // When x or y is not a T, for example null, the result falls back to x == y, a reference
            // check; a type with no properties (a group address) is compared by value.
            total = Expression.Condition( Expression.AndAlso( Expression.TypeIs( x, t ), Expression.TypeIs( y, t ) ), total ?? Expression.Equal( x, y ), Expression.Equal( x, y ) );

            return Expression.Lambda<Func<T, T, bool>>( total, x, y ).Compile();
        }
    }
}
