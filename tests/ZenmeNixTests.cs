/*
 * Exercises the ZenmeNix helper library through its public surface. The tests cover C# expressions
 * compiled and run at run time, integer parsing that takes hex, sequence and bitwise extensions, a
 * linear fit, XML round trips of key-value pairs, ExpressionKey equality, and late-bound
 * expression builders. Each test builds its own inputs, so none of them depends on another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using Xunit;
using ZenmeNix;
using ZenmeNix.Extensions;
using ZenmeNix.Lambda;
using ZenmeNix.Serialization;

public class ZenmeNixTests
{
    [Fact]
    public void DynCSCompilesAndEvaluatesGenericTypedParameters()
    {
        // The text is compiled with p typed as List<int[]>, so LINQ works on it: lengths 2 and 4
        // give 6, plus 1 gives 7.
        Assert.Equal(7, DynCS.CompileAndEvaluate<int, List<int[]>>("p.Sum(a => a.Length) + 1", "p", new List<int[]> { new int[2], new int[4] }));
        Assert.Equal(new[] { "b" }, DynCS.CompileAndEvaluate<string[], Dictionary<string, int>>("p.Where(k => k.Value > 1).Select(k => k.Key).ToArray()", "p", new Dictionary<string, int> { { "a", 1 }, { "b", 2 } }));
    }

    [Fact]
    public void DynCSCompileErrorGivesDefaultAndErrorText()
    {
        string errors;
        // An undefined name makes compilation fail. The call then returns the given default, -1,
        // and puts the compiler messages in errors instead of throwing.
        Assert.Equal(-1, DynCS.CompileAndEvaluate<int>("undefinedName + 1", new Type[0], new string[0], new object[0], out errors, -1));
        Assert.Contains("undefinedName", errors);
    }

    [Fact]
    public void ParseUtilitiesReadHexAndDecimal()
    {
        // Surrounding spaces are ignored, and a hex value is taken as a bit pattern: all 32 bits
        // set read as Int32 give -1.
        Assert.Equal(-1, Int32Utils.Parse(" 0xFFFFFFFF "));
        Assert.Equal(26u, UInt32Utils.Parse("0x1a"));
        Assert.Equal((ushort)500, UInt16Utils.Parse("500"));
        // 0x100 is 256, one past the byte range, and "-1" cannot be unsigned, so both overflow. An
        // upper-case "0X" prefix is not read as hex.
        Assert.Throws<OverflowException>(() => ByteUtils.Parse("0x100"));
        Assert.Throws<OverflowException>(() => UInt32Utils.Parse("-1"));
        Assert.Throws<FormatException>(() => Int32Utils.Parse("0X10"));
    }

    [Fact]
    public void SequenceExtensionsPairInterleaveAndFind()
    {
        // Pairs are (1,2) and (3,4); the unpaired trailing 5 is dropped.
        Assert.Equal(new[] { 3, 7 }, new[] { 1, 2, 3, 4, 5 }.SelectCouples((a, b) => a + b));
        // Items alternate, and whatever is left of the longer sequence follows at the end.
        Assert.Equal(new[] { 1, 10, 2, 20, 3 }, new[] { 1, 2, 3 }.InterleaveWith(new[] { 10, 20 }));
        var s = new[] { 1, 2, 3, 4 };
        Assert.Equal(new[] { 1, 2, 3, 4 }, s.InterleaveWith(s));
        Assert.Equal(new[] { 1, 3 }, new[] { 5, 6, 7, 8 }.FindIndexes(x => x % 2 == 0));
        // Gives the source position of each searched value that is found, in the searched order: 7
        // at 2, then 5 at 0. The 9 is not found and is skipped.
        Assert.Equal(new[] { 2, 0 }, new[] { 5, 6, 7 }.FindIndexes(new[] { 7, 9, 5 }));
    }

    [Fact]
    public void RegLinFitsALine()
    {
        double m, q, r2;
        // The points lie exactly on y = 2x + 1, so the slope is 2, the intercept 1 and r² is 1,
        // each checked to 9 digits.
        new double[] { 1, 2, 3, 4 }.RegLin(new double[] { 3, 5, 7, 9 }, out m, out q, out r2);
        Assert.Equal(2, m, 9);
        Assert.Equal(1, q, 9);
        Assert.Equal(1, r2, 9);
    }

    [Fact]
    public void BitwiseFolds()
    {
        Assert.Equal((byte)0x07, new byte[] { 1, 2, 4 }.Or());
        // 3 & 6 = 0b011 & 0b110 = 2.
        Assert.Equal((byte)0x02, new byte[] { 3, 6 }.And(0xFF));
        // Without a start value, And starts from all bits set.
        Assert.Equal((byte)0x02, new byte[] { 3, 6 }.And());
        // The generic forms return ulong whatever the element type is.
        Assert.Equal(0x2UL, new[] { 3, 6 }.And<int>());
        Assert.Equal(0x5u, new uint[] { 0xF, 0xA }.Xor());
        Assert.Equal(0x30UL, new[] { 0x10, 0x20 }.Or<int>());
    }

    [Fact]
    public void SerializationWrappersRoundTrip()
    {
        // The wrapper types are passed as extra types so that the serializer accepts them inside
        // KVP. A Color, an int array and a boxed int each come back with their value and key.
        var ser = new XmlSerializer(typeof(KVP[]), new[] { typeof(ConvertibleTypeWrapper), typeof(ObjectWrapper) });
        var sw = new StringWriter();
        ser.Serialize(sw, new[] { new KVP(new KeyValuePair<string, object>("c", Color.Red)), new KVP(new KeyValuePair<string, object>("a", new[] { 1, 2 })), new KVP(new KeyValuePair<string, object>("n", 5)) });
        var back = (KVP[])ser.Deserialize(new StringReader(sw.ToString()));
        Assert.Equal(Color.Red, back[0].WrappedValue);
        Assert.Equal(new[] { 1, 2 }, back[1].WrappedValue);
        Assert.Equal(5, back[2].WrappedValue);
        Assert.Equal("n", back[2].Key);
    }

    [Fact]
    public void ExpressionKeyComparesTextAndTypesNotValues()
    {
        // Keys are equal when the text and type match, even if the values (1 and 5, 2 and 9)
        // differ. An int 1 and a string "1" differ, so the value's type counts.
        Assert.Equal(new ExpressionKey("values[0]", typeof(int), 1, new object[] { 2 }), new ExpressionKey("values[0]", typeof(int), 5, new object[] { 9 }));
        Assert.NotEqual(new ExpressionKey("values[0]", typeof(int), 1, null), new ExpressionKey("values[0]", typeof(int), "1", null));
    }

    [Fact]
    public void DynamicUtilsBindLateAtRunTime()
    {
        // DynamicUtils is reached by reflection through its full name, and its static methods are
        // invoked with a null target. The member is resolved only when the lambda runs on an
        // object: Substring(1) on "abc" gives "bc", and Length gives a boxed 3.
        var utils = typeof(DynCS).Assembly.GetType("ZenmeNix.Dynamic.DynamicUtils");
        var p = Expression.Parameter(typeof(object), "o");
        var call = (Expression)utils.GetMethod("DynamicCall").Invoke(null, new object[] { "Substring", new Expression[] { p, Expression.Constant(1, typeof(object)) } });
        var prop = (Expression)utils.GetMethod("DynamicProperty").Invoke(null, new object[] { "Length", p });
        Assert.Equal("bc", Expression.Lambda<Func<object, object>>(call, p).Compile()("abc"));
        Assert.Equal(3, Expression.Lambda<Func<object, object>>(prop, p).Compile()("abc"));
    }
}
