/*
 * Parses integer strings for each width, signed and unsigned, in decimal or in hexadecimal with a
 * lowercase 0x prefix. Each method trims surrounding whitespace first, then picks the number style
 * from the prefix.
 */
using System.Globalization;

namespace ZenmeNix  
{

    public static class Int32Utils
    {
        public static int Parse(string s)
        {
            // A null string throws NullReferenceException here rather than ArgumentNullException.
            s = s.Trim();
            // Hex digits are read as raw bits, so "0xFFFFFFFF" gives -1 instead of overflowing;
            // "0X1F" and "-0x10" fall to decimal parsing and throw FormatException.
            if (s.StartsWith("0x"))
                return int.Parse(s.Substring(2), NumberStyles.HexNumber);
            else 
                return int.Parse(s);
        }
    }


    public static class UInt32Utils
    {
        public static uint Parse(string s)
        {
            s = s.Trim();
            if (s.StartsWith("0x"))
                return uint.Parse(s.Substring(2), NumberStyles.HexNumber);
            else
                return uint.Parse(s);
        }
    }

    public static class ByteUtils
    {
        public static byte Parse(string s)
        {
            s = s.Trim();
            // Values above 255 throw OverflowException in either branch, for example "0x100" or
            // "256".
            if (s.StartsWith("0x"))
                return byte.Parse(s.Substring(2), NumberStyles.HexNumber);
            else
                return byte.Parse(s);
        }
    }

    public static class Int16Utils
    {
        public static short Parse(string s)
        {
            s = s.Trim();
            // Hex input can set the sign bit: "0x8000" parses to -32768, while decimal "32768"
            // overflows.
            if (s.StartsWith("0x"))
                return short.Parse(s.Substring(2), NumberStyles.HexNumber);
            else
                return short.Parse(s);
        }
    }

    public static class UInt16Utils
    {
        public static ushort Parse(string s)
        {
            s = s.Trim();
            if (s.StartsWith("0x"))
                return ushort.Parse(s.Substring(2), NumberStyles.HexNumber);
            else
                return ushort.Parse(s);
        }
    }

    public static class Int64Utils
    {
        public static long Parse(string s)
        {
            s = s.Trim();
            if (s.StartsWith("0x"))
                return long.Parse(s.Substring(2), NumberStyles.HexNumber);
            else
                return long.Parse(s);
        }
    }

    public static class UInt64Utils
    {
        public static ulong Parse(string s)
        {
            s = s.Trim();
            // Full 64-bit hex is accepted: "0xFFFFFFFFFFFFFFFF" parses to ulong.MaxValue.
            if (s.StartsWith("0x"))
                return ulong.Parse(s.Substring(2), NumberStyles.HexNumber);
            else
                return ulong.Parse(s);
        }
    }
}
