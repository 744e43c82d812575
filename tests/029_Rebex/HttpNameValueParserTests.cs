using System.Collections.Generic;
using Rebex.Net;
using Xunit;

namespace Tests.Part029;

public class HttpNameValueParserTests
{
	// ',' closes a group and ';' a pair; a quoted value keeps its comma; a name without '=' has no
	// value, one with '=' and nothing after it an empty one
	[Fact]
	public void HeaderIsSplitIntoGroupsOfNameValuePairs()
	{
		var groups = HttpNameValueParser.Parse("text/html; charset=\"utf-8\", realm=\"a, b\";q=");

		Assert.Equal(2, groups.Count);
		Assert.Equal(new[] { Pair("text/html", null), Pair("charset", "utf-8") }, groups[0]);
		Assert.Equal(new[] { Pair("realm", "a, b"), Pair("q", "") }, groups[1]);
	}

	[Fact]
	public void UnfinishedQuotedValueIsReportedUnparsable()
	{
		Assert.False(HttpNameValueParser.Parse("realm=\"a, b", out IList<HttpHeaderValues> _));
	}

	private static KeyValuePair<string, string> Pair(string name, string value) => new(name, value);
}

public class HeaderErrorParserTests
{
	// an error header's reason (quoted, holding a ';') and category are read; without a reason the
	// header is no error
	[Fact]
	public void ErrorHeaderGivesItsReasonAndCategory()
	{
		Assert.True(Rebex.Networking.HeaderValueParser.TryParseError("reason=\"Access; denied\"; error_category=auth", out string reason, out string category));
		Assert.Equal("Access; denied", reason);
		Assert.Equal("auth", category);

		Assert.False(Rebex.Networking.HeaderValueParser.TryParseError("error_category=auth", out _, out _));
	}
}
