/*
 * Tests that Url.getUrlPort splits "host:port" into a host and a numeric port, and otherwise
 * returns null.
 */
using Jalvevan.Util;
using Xunit;

public class UrlTests
{
    [Fact]
    public void HostAndPortSplitOnlyOnOneColonAndANumber()
    {
        var pair = Url.getUrlPort("speed.example:8080");
        Assert.Equal("speed.example", pair.First());
        Assert.Equal(8080, pair.Second());
        Assert.Null(Url.getUrlPort("speed.example"));
        Assert.Null(Url.getUrlPort("speed.example:http"));
        // A bracketed IPv6 host has several colons, so no pair comes back.
        Assert.Null(Url.getUrlPort("[::1]:8080"));
    }
}
