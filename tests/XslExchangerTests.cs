using System.Collections.Generic;
using XslExchanger;
using Xunit;

public class XslExchangerTests
{
    [Fact]
    public void SetThenGetAndMissingKeyThrows()
    {
        SharedData.Set("k", "1");
        SharedData.Set("k", "2");
        Assert.Equal("2", SharedData.Get("k"));
        Assert.Throws<KeyNotFoundException>(() => SharedData.Get("absent"));
    }
}
