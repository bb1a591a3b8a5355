/*
 * Tests the helper methods of two stylesheet assemblies: PRIVALIN's key-value store, progress
 * reporting and element list, and XEP's hex conversions. Both classes have the same full name,
 * System.Xml.Xsl.CompiledQuery.Script1, so extern aliases are what tell them apart. The
 * updateProgress tests change the process-wide current directory, which decides whether
 * XslExchanger.dll can be loaded, and they restore it in finally so that later tests are not
 * affected.
 */
extern alias privalinscript;
extern alias xepscript;

using System;
using System.IO;
using System.Linq;
using System.Xml.XPath;
using Xunit;
using PrivalinScript = privalinscript::System.Xml.Xsl.CompiledQuery.Script1;
using XepScript = xepscript::System.Xml.Xsl.CompiledQuery.Script1;

public class ScriptTests
{
    [Fact]
    public void StoreIncrementAndLoadallJoinEveryValue()
    {
        var s = new PrivalinScript();
        s.store(0.0, 1.0);
        s.store("1", "x");
        s.increment(0.0);
        s.increment("0");
        s.store("named", "v");
        s.store(2.0, "9");
        s.increment(2.0);
        // Numeric and string keys reach the same entry: 0.0 and "0" both refer to key 0, so 1 + 1
        // + 1 = 3.
        Assert.Equal(3.0, s.load("0"));
        // "9" is incremented as a number, not concatenated.
        Assert.Equal(10.0, s.load(2.0));
        // loadall carries every stored value, the one under "named" too.
        Assert.Equal("3,x,10,v", s.loadall());
        // Incrementing a key never stored gives NaN.
        s.increment("absent");
        Assert.Equal(double.NaN, s.load("absent"));
    }

    [Fact]
    public void UpdateProgressPassesEveryKeyAndPercentToSharedData()
    {
        var s = new PrivalinScript();
        // A count stored as text and one stored as a number both come back from SharedData as
        // plain strings, "7" and "1".
        s.store("elements", "7");
        s.store("processed-elements", 1.0);
        string old = Environment.CurrentDirectory;
        try
        {
            // As the program runs it: the current directory is the folder that holds XslExchanger.dll.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(XslExchanger.SharedData).Assembly.Location);
            s.updateProgress();
        }
        finally
        {
            Environment.CurrentDirectory = old;
        }
        // 40 + 60 * 1 / 7, printed as the script prints numbers.
        Assert.Equal("48.57142857142857", XslExchanger.SharedData.Get("percent"));
        Assert.Equal("7", XslExchanger.SharedData.Get("elements"));
        Assert.Equal("1", XslExchanger.SharedData.Get("processed-elements"));
    }

    [Fact]
    public void UpdateProgressWithoutCountsOrExchangerWritesNoPercentAndDoesNotThrow()
    {
        var s = new PrivalinScript();
        // With 10 elements and 0 processed a percent would be 40, but it is never written.
        s.store("elements", 10.0);
        s.store("processed-elements", 0.0);
        string old = Environment.CurrentDirectory;
        try
        {
            // No XslExchanger.dll here: loading fails and every Set is skipped.
            Environment.CurrentDirectory = Path.GetTempPath();
            s.updateProgress();
        }
        finally
        {
            Environment.CurrentDirectory = old;
        }
        // Loading a key that was never stored gives null, while incrementing one gives NaN.
        Assert.Null(s.load("percent"));
    }

    [Fact]
    public void AppendedElementsReadBackThroughNavigator()
    {
        var s = new PrivalinScript();
        // Before anything is appended, the navigator sits on an empty root element.
        Assert.Equal("root", s.getElementsPathNavigator().Name);
        Assert.False(s.getElementsPathNavigator().HasChildren);
        s.appendElement(5.0);
        s.appendElement("b");
        XPathNavigator nav = s.getElementsPathNavigator();
        // Each appended value becomes an item child with an n attribute, and numbers are written
        // without a decimal part.
        Assert.Equal(new[] { "5", "b" }, nav.Select("item/@n").Cast<XPathNavigator>().Select(n => n.Value).ToArray());
        Assert.Equal(2, s.getElementCount());
    }

    [Fact]
    public void HexToStringReadsPairsUntilZero()
    {
        var s = new XepScript();
        Assert.Equal("AB", s.hexToString("4142"));
        // "00" ends the text, so the 42 after it is ignored. A lone trailing digit is read on its
        // own, so "4" gives the character with code 4.
        Assert.Equal("A", s.hexToString("410042"));
        Assert.Equal("A\u0004", s.hexToString("414"));
    }

    [Fact]
    public void HexToDecReadsLeadingHexDigits()
    {
        var s = new XepScript();
        Assert.Equal(255.0, s.hexToDec("ff"));
        // Only the leading hex digits are read, so "1g" gives 1. With no leading hex digit the
        // result is NaN.
        Assert.Equal(1.0, s.hexToDec("1g"));
        Assert.Equal(double.NaN, s.hexToDec("zz"));
    }
}
