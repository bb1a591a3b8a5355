// Stands in for Microsoft.JScript (the JScript .NET runtime), which Mono lacks. Holds only the
// types and members that the compiled script assemblies (PRIVALIN.Script, XEP.Script) call, with
// JScript's semantics for them: ToString/ToNumber conversions, + as concatenation or addition,
// relational comparison, parseInt, String.fromCharCode, array literals with expando keys, for-in,
// and late binding to script objects and .NET objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.JScript.Vsa;

namespace Microsoft.JScript {
  public interface INeedEngine {
    VsaEngine GetEngine();
    void SetEngine(VsaEngine engine);
  }

  public interface IActivationObject {
    object GetDefaultThisObject();
  }

  // Token numbers as JScript .NET numbers them.
  public enum JSToken {
    GreaterThan = 57,
    LessThan = 58,
    Multiply = 64,
    Divide = 65,
  }

  /// <summary>A script object: named (expando) properties kept in insertion order.</summary>
  public abstract class ScriptObject {
    public VsaEngine engine;
    private readonly List<string> names = new List<string>();
    private readonly Dictionary<string, object> values = new Dictionary<string, object>();

    internal virtual object GetMember(string name) {
      object v;
      return values.TryGetValue(name, out v) ? v : Missing.Value;
    }

    internal virtual void SetMember(string name, object value) {
      if (!values.ContainsKey(name)) names.Add(name);
      values[name] = value;
    }

    /// <summary>The property names a for-in visits.</summary>
    internal virtual IEnumerable<string> Keys() {
      return names;
    }
  }

  public class GlobalScope : ScriptObject, IActivationObject {
    private readonly GlobalScope parent;

    public GlobalScope(GlobalScope parent, VsaEngine engine) {
      this.parent = parent;
      this.engine = engine;
    }

    public object GetDefaultThisObject() {
      return parent != null ? parent.GetDefaultThisObject() : this;
    }
  }

  /// <summary>A script array: elements under array-index keys (0 .. 2^32-2), any other key is an expando property.</summary>
  public class ArrayObject : ScriptObject {
    private readonly SortedDictionary<uint, object> elements = new SortedDictionary<uint, object>();
    private uint length;

    internal ArrayObject(object[] items) {
      for (int i = 0; i < items.Length; i++) elements[(uint)i] = items[i];
      length = (uint)items.Length;
    }

    private static bool IsIndex(string name, out uint index) {
      return uint.TryParse(name, NumberStyles.None, CultureInfo.InvariantCulture, out index)
        && index != uint.MaxValue && index.ToString(CultureInfo.InvariantCulture) == name;
    }

    internal override object GetMember(string name) {
      uint i;
      if (IsIndex(name, out i)) {
        object v;
        return elements.TryGetValue(i, out v) ? v : Missing.Value;
      }
      return base.GetMember(name);
    }

    internal override void SetMember(string name, object value) {
      uint i;
      if (IsIndex(name, out i)) {
        elements[i] = value;
        if (i >= length) length = i + 1;
      } else {
        base.SetMember(name, value);
      }
    }

    internal override IEnumerable<string> Keys() {
      return elements.Keys.Select(k => k.ToString(CultureInfo.InvariantCulture)).Concat(base.Keys());
    }

    /// <summary>Elements 0 .. length-1 as strings, undefined and null as empty; expando properties are not elements.</summary>
    internal string join(string separator) {
      StringBuilder sb = new StringBuilder();
      for (uint i = 0; i < length; i++) {
        if (i > 0) sb.Append(separator);
        object v;
        if (elements.TryGetValue(i, out v) && v != null && !(v is Missing) && !(v is DBNull))
          sb.Append(Convert.ToString(v, true));
      }
      return sb.ToString();
    }

    internal object[] ToArray() {
      object[] a = new object[length];
      foreach (KeyValuePair<uint, object> e in elements) a[e.Key] = e.Value is Missing ? null : e.Value;
      return a;
    }
  }

  /// <summary>The wrapper object a string becomes under Convert.ToObject.</summary>
  internal sealed class StringObject : ScriptObject {
    internal readonly string value;

    internal StringObject(string value) {
      this.value = value;
    }

    internal override object GetMember(string name) {
      if (name == "length") return value.Length;
      return base.GetMember(name);
    }

    internal string substr(object start, object length) {
      int len = value.Length;
      double st = Convert.ToInteger(start);
      if (st < 0) st = Math.Max(len + st, 0);
      double n = (length == null || length is Missing) ? double.PositiveInfinity : Convert.ToInteger(length);
      n = Math.Min(Math.Max(n, 0), len - st);
      if (n <= 0) return "";
      return value.Substring((int)st, (int)n);
    }
  }

  public static class Globals {
    public static ArrayObject ConstructArrayLiteral(object[] args) {
      return new ArrayObject(args);
    }
  }

  public static class Convert {
    /// <summary>JScript ToObject: a string becomes a String object; undefined and null have no properties.</summary>
    public static object ToObject(object value, VsaEngine engine) {
      if (value == null || value is Missing || value is DBNull)
        throw new NullReferenceException("Object required");
      string s = value as string;
      if (s != null) return new StringObject(s);
      return value;
    }

    public static object ToForInObject(object value, VsaEngine engine) {
      if (value == null || value is Missing || value is DBNull) return null;
      string s = value as string;
      return s != null ? new StringObject(s) : value;
    }

    /// <summary>JScript ToString: undefined, null, booleans, numbers in script form, arrays joined by commas.</summary>
    public static string ToString(object value, bool explicitOK) {
      if (value == null || value is Missing) return "undefined";
      if (value is DBNull) return "null";
      if (value is string) return (string)value;
      if (value is bool) return (bool)value ? "true" : "false";
      ArrayObject a = value as ArrayObject;
      if (a != null) return a.join(",");
      StringObject so = value as StringObject;
      if (so != null) return so.value;
      if (value is ScriptObject) return "[object Object]";
      if (IsNumber(value)) return NumberToString(((IConvertible)value).ToDouble(CultureInfo.InvariantCulture));
      return value.ToString();
    }

    internal static bool IsNumber(object value) {
      switch (System.Convert.GetTypeCode(value)) {
        case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
        case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
        case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
          return true;
      }
      return false;
    }

    internal static bool IsPrimitive(object value) {
      return value == null || value is Missing || value is DBNull || value is string || value is bool || IsNumber(value);
    }

    /// <summary>Shortest digits that read back as the same double, laid out as JScript prints numbers.</summary>
    internal static string NumberToString(double d) {
      if (double.IsNaN(d)) return "NaN";
      if (double.IsPositiveInfinity(d)) return "Infinity";
      if (double.IsNegativeInfinity(d)) return "-Infinity";
      if (d == 0) return "0";
      string sign = d < 0 ? "-" : "";
      d = Math.Abs(d);
      string e = null;
      for (int p = 15; p <= 17; p++) {
        e = d.ToString("E" + (p - 1), CultureInfo.InvariantCulture);
        if (double.Parse(e, CultureInfo.InvariantCulture) == d) break;
      }
      int ePos = e.IndexOf('E');
      string digits = e.Substring(0, ePos).Replace(".", "").TrimEnd('0');
      int n = int.Parse(e.Substring(ePos + 1), CultureInfo.InvariantCulture) + 1;
      int k = digits.Length;
      if (k <= n && n <= 21) return sign + digits + new string('0', n - k);
      if (0 < n && n <= 21) return sign + digits.Substring(0, n) + "." + digits.Substring(n);
      if (-6 < n && n <= 0) return sign + "0." + new string('0', -n) + digits;
      return sign + digits.Substring(0, 1) + (k > 1 ? "." + digits.Substring(1) : "") + "e" + (n - 1 >= 0 ? "+" : "-") + Math.Abs(n - 1);
    }

    private static readonly Regex decimalLiteral = new Regex(@"^[+-]?(\d+\.?\d*|\.\d+)([eE][+-]?\d+)?$");

    /// <summary>JScript ToNumber: undefined is NaN, null is 0, strings are read as numeric literals.</summary>
    internal static double ToNumber(object value) {
      if (value == null || value is Missing) return double.NaN;
      if (value is DBNull) return 0;
      if (value is bool) return (bool)value ? 1 : 0;
      if (IsNumber(value)) return ((IConvertible)value).ToDouble(CultureInfo.InvariantCulture);
      string s = ToString(value, true).Trim();
      if (s.Length == 0) return 0;
      if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) {
        double h = 0;
        for (int i = 2; i < s.Length; i++) {
          int digit = DigitValue(s[i]);
          if (digit < 0 || digit >= 16) return double.NaN;
          h = h * 16 + digit;
        }
        return s.Length > 2 ? h : double.NaN;
      }
      if (s == "Infinity" || s == "+Infinity") return double.PositiveInfinity;
      if (s == "-Infinity") return double.NegativeInfinity;
      if (!decimalLiteral.IsMatch(s)) return double.NaN;
      return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
    }

    internal static double ToInteger(object value) {
      double d = ToNumber(value);
      if (double.IsNaN(d)) return 0;
      return Math.Sign(d) * Math.Floor(Math.Abs(d));
    }

    internal static int ToInt32(object value) {
      double d = ToInteger(value);
      if (double.IsInfinity(d)) return 0;
      return unchecked((int)(uint)(long)(d % 4294967296.0));
    }

    internal static int DigitValue(char c) {
      if (c >= '0' && c <= '9') return c - '0';
      if (c >= 'a' && c <= 'z') return c - 'a' + 10;
      if (c >= 'A' && c <= 'Z') return c - 'A' + 10;
      return -1;
    }
  }

  public sealed class Plus {
    public Plus() {
    }

    public object EvaluatePlus(object v1, object v2) {
      return DoOp(v1, v2);
    }

    /// <summary>Concatenates when either side is (or turns into) a string, else adds numerically.</summary>
    public static object DoOp(object v1, object v2) {
      if (v1 is int && v2 is int) {
        long sum = (long)(int)v1 + (int)v2;
        if (sum >= int.MinValue && sum <= int.MaxValue) return (int)sum;
        return (double)sum;
      }
      if (!Convert.IsPrimitive(v1) || !Convert.IsPrimitive(v2) || v1 is string || v2 is string)
        return Convert.ToString(v1, true) + Convert.ToString(v2, true);
      return Convert.ToNumber(v1) + Convert.ToNumber(v2);
    }
  }

  public sealed class Relational {
    private readonly int operatorTok;

    public Relational(int operatorTok) {
      this.operatorTok = operatorTok;
    }

    /// <summary>Negative, zero or positive as v1 is below, equal to or above v2; NaN when either is not a number
    /// (so every comparison of the result with 0 is false). Two strings compare by character codes.</summary>
    public double EvaluateRelational(object v1, object v2) {
      bool s1 = v1 is string || !Convert.IsPrimitive(v1);
      bool s2 = v2 is string || !Convert.IsPrimitive(v2);
      if (s1 && s2)
        return Math.Sign(string.CompareOrdinal(Convert.ToString(v1, true), Convert.ToString(v2, true)));
      double d1 = Convert.ToNumber(v1), d2 = Convert.ToNumber(v2);
      if (double.IsNaN(d1) || double.IsNaN(d2)) return double.NaN;
      return d1 < d2 ? -1 : d1 > d2 ? 1 : 0;
    }
  }

  public sealed class NumericBinary {
    private readonly JSToken operatorTok;

    public NumericBinary(int operatorTok) {
      this.operatorTok = (JSToken)operatorTok;
    }

    public object EvaluateNumericBinary(object v1, object v2) {
      double d1 = Convert.ToNumber(v1), d2 = Convert.ToNumber(v2);
      switch (operatorTok) {
        case JSToken.Multiply: return d1 * d2;
        case JSToken.Divide: return d1 / d2;
      }
      throw new NotSupportedException("operator " + operatorTok);
    }
  }

  public sealed class PostOrPrefixOperator {
    // JScript numbers the forms PostfixDecrement 0, PostfixIncrement 1, PrefixDecrement 2, PrefixIncrement 3.
    private readonly int operatorTok;

    public PostOrPrefixOperator(int operatorTok) {
      this.operatorTok = operatorTok;
    }

    /// <summary>Turns v into its number (the old value) and returns the new value; an int stays an int while it fits.</summary>
    public object EvaluatePostOrPrefix(ref object v) {
      int delta = (operatorTok == 1 || operatorTok == 3) ? 1 : -1;
      switch (System.Convert.GetTypeCode(v)) {
        case TypeCode.Boolean: case TypeCode.SByte: case TypeCode.Byte:
        case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32:
          int i = ((IConvertible)v).ToInt32(CultureInfo.InvariantCulture);
          v = i;
          long r = (long)i + delta;
          if (r >= int.MinValue && r <= int.MaxValue) return (int)r;
          return (double)r;
      }
      double d = Convert.ToNumber(v);
      v = d;
      return d + delta;
    }
  }

  public static class GlobalObject {
    /// <summary>Reads the leading digits of the string in the radix (0 or undefined: 16 after 0x, 8 after a
    /// leading 0, else 10);
    /// NaN when no digit leads or the radix is outside 2..36.</summary>
    public static double parseInt(object @string, object radix) {
      string s = Convert.ToString(@string, true);
      int i = 0;
      while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
      int sign = 1;
      if (i < s.Length && (s[i] == '+' || s[i] == '-')) {
        if (s[i] == '-') sign = -1;
        i++;
      }
      int r = Convert.ToInt32(radix);
      if (r != 0 && (r < 2 || r > 36)) return double.NaN;
      if ((r == 0 || r == 16) && i + 1 < s.Length && s[i] == '0' && (s[i + 1] == 'x' || s[i + 1] == 'X')) {
        i += 2;
        r = 16;
      }
      if (r == 0) r = (i + 1 < s.Length && s[i] == '0') ? 8 : 10;
      double result = 0;
      int start = i;
      for (; i < s.Length; i++) {
        int digit = Convert.DigitValue(s[i]);
        if (digit < 0 || digit >= r) break;
        result = result * r + digit;
      }
      if (i == start) return double.NaN;
      return sign * result;
    }
  }

  public static class StringConstructor {
    public static string fromCharCode(params object[] args) {
      StringBuilder sb = new StringBuilder();
      foreach (object a in args) {
        double d = Convert.ToInteger(a);
        sb.Append(double.IsInfinity(d) ? '\0' : (char)(ushort)(long)(d % 65536.0));
      }
      return sb.ToString();
    }
  }

  public static class ForIn {
    /// <summary>Property names of a script object; the items of a .NET collection; nothing for undefined or null.</summary>
    public static IEnumerator JScriptGetEnumerator(object coll) {
      ScriptObject so = coll as ScriptObject;
      if (so != null) return so.Keys().ToList().GetEnumerator();
      IEnumerable e = coll as IEnumerable;
      if (e != null) return e.GetEnumerator();
      return new object[0].GetEnumerator();
    }
  }

  public static class Try {
    /// <summary>The value a script catch clause binds: the exception itself, unwrapped from a reflection call.</summary>
    public static object JScriptExceptionValue(object e, VsaEngine engine) {
      TargetInvocationException tie = e as TargetInvocationException;
      if (tie != null && tie.InnerException != null) return tie.InnerException;
      return e;
    }
  }

  public static class Import {
    /// <summary>Nothing to record: the compiled scripts name their types in full, and no name is looked up through the engine.</summary>
    public static void JScriptImport(string name, VsaEngine engine) {
    }
  }

  public static class Package {
    /// <summary>As Import.</summary>
    public static void JScriptPackage(string rootName, VsaEngine engine) {
      Import.JScriptImport(rootName, engine);
    }
  }

  /// <summary>Member access by name at run time, on script objects and on .NET objects.</summary>
  public sealed class LateBinding {
    public object obj;
    private readonly string name;

    public LateBinding(string name) {
      this.name = name;
    }

    /// <summary>The member's value, undefined (null) when the object has no such member.</summary>
    public object GetNonMissingValue() {
      object v = GetMember(obj, name);
      return v is Missing ? null : v;
    }

    public object Call(object[] arguments, bool construct, bool brackets, VsaEngine engine) {
      StringObject so = obj as StringObject;
      if (so != null && name == "substr")
        return so.substr(arguments.Length > 0 ? arguments[0] : null, arguments.Length > 1 ? arguments[1] : null);
      ArrayObject a = obj as ArrayObject;
      if (a != null && name == "join")
        return a.join(arguments.Length > 0 && arguments[0] != null && !(arguments[0] is Missing) ? Convert.ToString(arguments[0], true) : ",");
      return CallMethod(obj, name, arguments);
    }

    /// <summary>val[arguments[0]] (brackets): the indexed property under the key's string form, undefined when absent.</summary>
    public static object CallValue(object thisob, object val, object[] arguments, bool construct, bool brackets, VsaEngine engine) {
      object v = GetMember(val, Convert.ToString(arguments[0], true));
      return v is Missing ? null : v;
    }

    /// <summary>obj[arguments[0]] = value.</summary>
    public static void SetIndexedPropertyValueStatic(object obj, object[] arguments, object value) {
      ScriptObject so = obj as ScriptObject;
      if (so == null) throw new NotSupportedException("Cannot assign to an indexed property of " + obj);
      so.SetMember(Convert.ToString(arguments[0], true), value);
    }

    private static object GetMember(object obj, string name) {
      ScriptObject so = obj as ScriptObject;
      if (so != null) return so.GetMember(name);
      if (obj == null || obj is DBNull) throw new NullReferenceException("Object required");
      PropertyInfo p = obj.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
      if (p != null && p.GetIndexParameters().Length == 0) return p.GetValue(obj, null);
      FieldInfo f = obj.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
      return f != null ? f.GetValue(obj) : Missing.Value;
    }

    /// <summary>Calls a public instance method.
    /// Arguments are converted as JScript passes them (null as null, script arrays as .NET arrays).</summary>
    private static object CallMethod(object obj, string name, object[] arguments) {
      IEnumerable<MethodInfo> candidates = obj.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == name);
      foreach (MethodInfo m in candidates) {
        ParameterInfo[] ps = m.GetParameters();
        if (ps.Length != arguments.Length) continue;
        object[] converted = new object[ps.Length];
        bool ok = true;
        for (int i = 0; i < ps.Length && ok; i++) ok = TryCoerce(arguments[i], ps[i].ParameterType, out converted[i]);
        if (!ok) continue;
        try {
          return m.Invoke(obj, converted);
        } catch (TargetInvocationException e) {
          throw e.InnerException;
        }
      }
      throw new MissingMethodException(obj.GetType().FullName, name);
    }

    private static bool TryCoerce(object value, Type type, out object result) {
      result = null;
      if (value == null || value is Missing || value is DBNull) return !type.IsValueType || type == typeof(DBNull);
      if (type.IsInstanceOfType(value)) {
        result = value;
        return true;
      }
      ArrayObject a = value as ArrayObject;
      if (a != null && type.IsArray) {
        object[] items = a.ToArray();
        Array arr = Array.CreateInstance(type.GetElementType(), items.Length);
        for (int i = 0; i < items.Length; i++) {
          object item;
          if (!TryCoerce(items[i], type.GetElementType(), out item)) return false;
          arr.SetValue(item, i);
        }
        result = arr;
        return true;
      }
      return false;
    }
  }
}
